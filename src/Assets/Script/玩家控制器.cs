/*
 * Moves the player toward 玩家目标, which the delivery cards set. Each frame, while 玩家状态 is above
 * zero, energy is positive, at least one order is held and the target is not reached, it steps at
 * 速度 world units per second and turns the sprite to face the target.
 */
using UnityEngine;
using UnityEngine.UI;

public class 玩家控制器 : MonoBehaviour
{
    public static 玩家控制器 单例;
    public Vector2 玩家目标;
    public Transform 形象精灵;
    private float 距离;
    public int 玩家状态;

    void Start()
    {
        单例=this;
    }

    public void 前往目标(Vector2 玩家目标,float 距离)
    {
        transform.position=Vector3.MoveTowards(transform.position,玩家目标,Time.deltaTime*游戏管理器.单例.玩家.速度);

        if(玩家目标.x>transform.position.x)
        {
            形象精灵.rotation =Quaternion.Euler(0,0,0);
        }

        if(玩家目标.x<transform.position.x)
        {
            形象精灵.rotation =Quaternion.Euler(0,180,0);
        }
    }
    // Update is called once per frame
    void Update()
    {
        if(玩家状态>0&&游戏管理器.单例.玩家.精力>0)
        {
            距离=(玩家目标-((Vector2)transform.position)).magnitude;
            
            if(游戏管理器.单例.玩家订单.Count>0&&距离>0)
            {
            前往目标(玩家目标,距离);    
            }
            
        }
    }
}
