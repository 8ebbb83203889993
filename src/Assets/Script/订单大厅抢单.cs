/*
 * Grab button on a lobby order card: while the player's list has room for one more order, moves
 * the pool order at this card's sibling index into it with state 1, re-sorts by pickup distance
 * and destroys the card; otherwise it shows the cap prompt.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class 订单大厅抢单 : MonoBehaviour
{
    

    // Start is called before the first frame update
    void Start()
    {
    }

    public void 抢单按钮功能()
    {
        if(游戏管理器.单例.玩家.接单上限>=游戏管理器.单例.玩家订单.Count+1)
        {
        
        int 序号=this.transform.GetSiblingIndex();

        print("我是第"+序号);

        游戏管理器.单例.玩家订单.Add(游戏管理器.单例.系统订单[序号]);

        游戏管理器.单例.玩家订单[游戏管理器.单例.玩家订单.Count-1].订单状态=1;

        游戏管理器.单例.系统订单.Remove(游戏管理器.单例.系统订单[序号]);

        游戏管理器.单例.玩家订单=游戏管理器.单例.玩家订单.OrderBy(t=>t.取餐距离).ToList();
        
        Destroy(this.transform.gameObject);  

        return;
        }

        if(游戏管理器.单例.玩家.接单上限<游戏管理器.单例.玩家订单.Count+1)
        {
            游戏主场景.单例.接单上限提醒_方法();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
