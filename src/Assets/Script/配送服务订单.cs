/*
 * Controls one card in the delivery list, whose sibling index is also its index into 玩家订单. Every
 * frame it redraws the labels and prompts at the pickup or drop-off point. On state 3 it pays the
 * reward and counts the order; when time runs out it deducts the reward and counts it overdue;
 * either way the order and card are removed. The buttons send the player toward a point, move the
 * order to the front or drop it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class 配送服务订单 : MonoBehaviour
{

    private int 序号;
    
    public void 我要取餐_按钮()
    {
        // Tests the index cached by the last refresh before reading the current position.
        if(游戏管理器.单例.玩家订单[序号].订单状态==1)
        {
            序号=this.transform.GetSiblingIndex();

        玩家控制器.单例.玩家目标=游戏管理器.单例.玩家订单[序号].取餐地址;

        玩家控制器.单例.玩家状态=1;
        }
        

    }

    public void 先送这单_按钮()
    {
        // Inserting at 0 shifts the original one place, so it is removed at 序号+1: with 序号 2,
        // [a,b,c] becomes [c,a,b,c] and then [c,a,b].
        if(序号>0)
        {
        游戏管理器.单例.玩家订单.Insert(0,游戏管理器.单例.玩家订单[序号]);
        游戏管理器.单例.玩家订单.RemoveAt(序号+1);
        游戏主场景.单例.刷新玩家订单_方法();
        }
        
    }

    public void 放弃订单_按钮()
    {
        序号=this.transform.GetSiblingIndex();
        游戏管理器.单例.玩家订单.Remove(游戏管理器.单例.玩家订单[序号]);
        玩家控制器.单例.玩家状态=0;
        // Detaching takes the card out of its siblings now, since Destroy waits until the end of
        // the frame, so the other cards read correct indices.
        this.transform.SetParent(null);
        Destroy(this.gameObject);
    }

    public void 我要送餐_按钮()
    {
        if(游戏管理器.单例.玩家订单[序号].订单状态==2)
        {
            序号=this.transform.GetSiblingIndex();
        玩家控制器.单例.玩家目标=游戏管理器.单例.玩家订单[序号].送餐地址;

        玩家控制器.单例.玩家状态=2;
        }
        else
        {
            游戏主场景.单例.请先取餐提醒_方法();
        }

    }
    
    public void 配送信息刷新_方法()
    {
        
        序号=this.transform.GetSiblingIndex();

        

        try
        {
            this.transform.GetChild(0).GetComponent<Text>().text="配送时间:"+游戏数据空间.数据处理.秒数转时间文本(游戏管理器.单例.玩家订单[序号].配送时间);

            this.transform.GetChild(1).GetComponent<Text>().text="送餐地址:"+游戏管理器.单例.玩家订单[序号].送餐地址+(游戏管理器.单例.玩家订单[序号].配送距离).ToString("0.0")+"米";

            this.transform.GetChild(2).GetComponent<Text>().text="取餐地址:"+游戏管理器.单例.玩家订单[序号].取餐地址+(游戏管理器.单例.玩家订单[序号].取餐距离).ToString("0.0")+"米";

            this.transform.GetChild(4).GetComponent<Text>().text=游戏数据空间.数据处理.订单状态转文本(游戏管理器.单例.玩家订单[序号].订单状态);

            this.transform.GetChild(5).GetComponent<Text>().text=(序号+1).ToString();

            if(游戏管理器.单例.玩家订单[序号].取餐距离<=0&&游戏管理器.单例.玩家订单[序号].订单状态==1)
            {
                游戏主场景.单例.进行取餐提醒_方法();
            }

            if(游戏管理器.单例.玩家订单[序号].配送距离<=0&&游戏管理器.单例.玩家订单[序号].订单状态==2)
            {
                游戏主场景.单例.进行送达提醒_方法();
            }

            if(游戏管理器.单例.玩家订单[序号].订单状态==3)
            {
                游戏管理器.单例.玩家.存款+=游戏管理器.单例.玩家订单[序号].配送奖励;

                游戏管理器.单例.玩家订单.Remove(游戏管理器.单例.玩家订单[序号]);

                游戏管理器.单例.玩家.订单数量++;

                this.transform.SetParent(null);

                Destroy(this.gameObject);

                return;
            }
            

        }
        catch
        {
            // Any exception in the block above, such as an out-of-range index, stops the player's
            // movement.
            玩家控制器.单例.玩家状态=0;
        }


        if(游戏管理器.单例.玩家订单[序号].配送时间<=0)
        {
            游戏管理器.单例.玩家.存款-=游戏管理器.单例.玩家订单[序号].配送奖励;

            游戏管理器.单例.玩家订单.Remove(游戏管理器.单例.玩家订单[序号]);

            游戏管理器.单例.玩家.超时订单++;

            this.transform.SetParent(null);

            Destroy(this.gameObject);
            
        }
        
    }

    public void Update()
    {
        配送信息刷新_方法();
    }
}
