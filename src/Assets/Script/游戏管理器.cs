/*
 * Holds the state shared across scenes: the loaded save, the current character, the order pool and
 * the player's accepted orders. Awake keeps the first instance alive across scene loads and
 * destroys any later duplicate.
 */
using System.Collections.Generic;
using UnityEngine;
public class 游戏管理器 : MonoBehaviour
{
    public static 游戏管理器 单例;
    public 游戏数据空间.游戏数据 游戏=new 游戏数据空间.游戏数据();
    public 游戏数据空间.玩家数据 玩家;
    
    public List<游戏数据空间.外卖订单> 系统订单=new List<游戏数据空间.外卖订单>();
    public List<游戏数据空间.外卖订单> 玩家订单=new List<游戏数据空间.外卖订单>();

    void Awake()
    {

        if(单例==null)
        {

            单例=this;

            DontDestroyOnLoad(this.gameObject);

            return;

        }

        if(单例!=null)
        {

            Destroy(this.gameObject);

        }

        
    }

    // Start is called before the first frame update
    void Start()
    {
        玩家=new 游戏数据空间.玩家数据();
    }
}
