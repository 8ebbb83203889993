/*
 * Drives the main delivery screen. Start fills a 100 by 100 tile map and clears the order pool.
 * Each frame, Update refreshes the labels, advances the clock and the accepted orders, and every
 * five seconds regenerates the pool through a coroutine. Orders live in lists on 游戏管理器, which the
 * lobby and delivery cards read and change by position; those cards reach this scene through 单例.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
public class 游戏主场景 : MonoBehaviour
{

    public static 游戏主场景 单例;
    public List<Vector2> 游戏地图坐标=new List<Vector2>();
    
    public GameObject 订单大厅_父物体;
    public GameObject 订单大厅_模板;
    public GameObject 配送订单_模板;
    public GameObject 配送订单_父物体;
    public GameObject 地图层_父对象;
    
    public GameObject 玩家_物体;
    public GameObject 地图图标;
    public GameObject 房子图标;
    public GameObject 树木图标;
    
    
    public GameObject 提示窗口_父物体;
    public GameObject 接单上限提醒_界面;
    public GameObject 请先取餐提醒_界面;
    public GameObject 进行取餐提醒_界面;
    public GameObject 进行送达提醒_界面;

    
    public GridLayoutGroup 配送中订单_布局;
    public GridLayoutGroup 订单大厅_布局;

    public Text 大厅订单数量_标签;
    public Text 配送订单数量_标签;
    public Text 玩家存款_标签;
    
    public float 订单刷新计时器;
    public float 订单生成计时器;
    public Text 当局游戏时间_标签;
    public float 当局游戏时间记录;
    public int 完成订单统计;
    
    public int 随机生成单数;
    

    // Start is called before the first frame update
    void Start()
    {
        单例=this;
        
        int 计数=0;
        // Creates 10,000 tiles at integer positions; 计数 always equals the index of the coordinate
        // just added, so each tile sits on its own point.
        for(int x1=0;x1<100;x1++)
        {
            for(int x2=0;x2<100;x2++)
            {
                游戏地图坐标.Add(new Vector2(x1,x2));
                GameObject 地图图标_ = Instantiate(地图图标);
                地图图标_.transform.SetParent(地图层_父对象.transform);
                地图图标_.transform.position=游戏地图坐标[计数];
                计数++;
            }
        }

        // The manager outlives scene loads, so orders from an earlier visit are dropped here.
        游戏管理器.单例.系统订单.Clear();
        
        
        
    }

    private IEnumerator 生成订单_方法()
    {
        随机生成单数=Random.Range(3,8);

        // Random.Range with ints excludes the upper bound, so the count is 3 to 7, and looping
        // while it is zero or more adds one extra: 4 to 8 orders.
        while(随机生成单数>=0)
        {
            // Each pass tests one random pair; rejected pairs do not decrement the count, so the
            // loop runs until enough pairs pass.
            yield return new WaitForSeconds(0.01f);

            int 取餐ID = Random.Range(0, 游戏地图坐标.Count);

            int 送餐ID = Random.Range(0, 游戏地图坐标.Count);

            float 配送距离=(游戏地图坐标[取餐ID]-游戏地图坐标[送餐ID]).magnitude*10;

            float 取餐距离=(((Vector2)玩家_物体.transform.position)-游戏地图坐标[取餐ID]).magnitude*10;
            
            // Distances are tile distance times 10, so this keeps pickups 30 to 100 tiles from the
            // player.
            if(取餐距离<1000&&取餐距离>300)
            {

                // Time is in seconds; for a delivery distance of 500, time is (30 + 5) × 60 = 2100
                // and the reward is 5 + 1 = 6.
                游戏管理器.单例.系统订单.Add(
                    new 游戏数据空间.外卖订单
                    {

                        订单状态=0,

                        取餐地址=游戏地图坐标[取餐ID],

                        取餐距离=取餐距离,

                        送餐地址=游戏地图坐标[送餐ID],

                        配送距离=配送距离,

                        配送时间=(30+(配送距离/1000*10))*60,

                        配送奖励=5+(配送距离/1000*2)

                    }
                );
                随机生成单数--;
                
            }
            
            
        }
        游戏管理器.单例.系统订单 = 游戏管理器.单例.系统订单.OrderBy(t => t.取餐距离).ToList();
    }
    
    /// <summary>
    /// Clears the lobby cards and builds one per pool order whose pickup point lies within 500
    /// world units of the player. 订单大厅抢单 treats a card's sibling index as its index in 系统订单.
    /// </summary>
    public void 订单大厅生成_方法()
    {
        for (int i = 0; i < 订单大厅_父物体.transform.childCount; i++)
        {
            Destroy(订单大厅_父物体.transform.GetChild(i).gameObject);
        }
        
        for(int i=0;i<游戏管理器.单例.系统订单.Count;i++)
        {
            if((游戏管理器.单例.系统订单[i].取餐地址-((Vector2)玩家_物体.transform.position)).magnitude<=500)
            {
                游戏管理器.单例.系统订单=游戏管理器.单例.系统订单.OrderBy(t=>t.取餐距离).ToList();

                GameObject 配送单=Instantiate(订单大厅_模板);

                配送单.transform.SetParent(订单大厅_父物体.transform);

                配送单.transform.GetChild(0).GetComponent<Text>().text="配送时间:"+游戏数据空间.数据处理.秒数转时间文本(游戏管理器.单例.系统订单[i].配送时间);

                配送单.transform.GetChild(1).GetComponent<Text>().text="送餐地址:"+游戏管理器.单例.系统订单[i].送餐地址+ (游戏管理器.单例.系统订单[i].配送距离).ToString("0.0")+"米";

                配送单.transform.GetChild(2).GetComponent<Text>().text="取餐地址:"+游戏管理器.单例.系统订单[i].取餐地址+ (游戏管理器.单例.系统订单[i].取餐距离).ToString("0.0")+"米";

                配送单.transform.GetChild(3).GetComponent<Text>().text="配送奖励:"+游戏管理器.单例.系统订单[i].配送奖励.ToString("0.00") +"元";
                
            }
        } 
        
    }
    
    /// <summary>
    /// Rebuilds the delivery cards in 玩家订单 order; 配送服务订单 relies on card position matching list
    /// position.
    /// </summary>
    public void 刷新玩家订单_方法()
    {
        for(int i=0;i<配送订单_父物体.transform.childCount;i++)
        {
            Destroy(配送订单_父物体.transform.GetChild(i).gameObject);
        }

        for(int i=0;i<游戏管理器.单例.玩家订单.Count;i++)
        {
            GameObject 玩家订单=Instantiate(配送订单_模板);

            玩家订单.transform.SetParent(配送订单_父物体.transform);

            玩家订单.transform.GetChild(0).GetComponent<Text>().text="配送时间:"+游戏数据空间.数据处理.秒数转时间文本(游戏管理器.单例.玩家订单[i].配送时间);

            玩家订单.transform.GetChild(1).GetComponent<Text>().text="送餐地址:"+游戏管理器.单例.玩家订单[i].送餐地址+ (游戏管理器.单例.玩家订单[i].配送距离).ToString("0.0")+"米";

            玩家订单.transform.GetChild(2).GetComponent<Text>().text="取餐地址:"+游戏管理器.单例.玩家订单[i].取餐地址+ (游戏管理器.单例.玩家订单[i].取餐距离).ToString("0.0")+"米";

            玩家订单.transform.GetChild(3).GetComponent<Text>().text="配送奖励:"+游戏管理器.单例.玩家订单[i].配送奖励.ToString("0.00")+"元";
        }
    }

    public void 界面UI刷新_方法()
    {
        大厅订单数量_标签.text=(游戏管理器.单例.系统订单.Count).ToString();

        配送订单数量_标签.text=游戏管理器.单例.玩家订单.Count.ToString();
        
        // The ".00" format drops a zero integer part, so 0.5 shows as ".50".
        玩家存款_标签.text=游戏管理器.单例.玩家.存款.ToString(".00");

        当局游戏时间_标签.text="今天已工作"+"\n"+游戏数据空间.数据处理.秒数转时间文本(当局游戏时间记录);
        
        
    }

    public void 接单上限提醒_方法()
    {
        提示窗口_父物体.SetActive(true);

        接单上限提醒_界面.SetActive(true);
    }

    public void 请先取餐提醒_方法()
    {
        提示窗口_父物体.SetActive(true);

        请先取餐提醒_界面.SetActive(true);
    }

    public void 进行取餐提醒_方法()
    {
        提示窗口_父物体.SetActive(true);

        进行取餐提醒_界面.SetActive(true);
    }
    
    public void 进行送达提醒_方法()
    {
        提示窗口_父物体.SetActive(true);

        进行送达提醒_界面.SetActive(true);
    }
    
        
    /// <summary>
    /// Marks the first order whose pickup distance is exactly 0 as picked up; if none matches,
    /// FindIndex gives -1, the indexer throws and the empty catch leaves everything unchanged.
    /// </summary>
    public void 进行取餐按钮_方法()
    {
        try
        {
            int 序号=游戏管理器.单例.玩家订单.FindIndex(t=>t.取餐距离==0);

            游戏管理器.单例.玩家订单[序号].订单状态=2;
            
        }
        catch
        {
             
        }
        
    }

    /// <summary>
    /// Sets the first order with zero delivery distance to state 3; its card pays the reward and
    /// removes it on its next refresh.
    /// </summary>
    public void 进行送达按钮_方法()
    {
        int 序号=游戏管理器.单例.玩家订单.FindIndex(t=>t.配送距离==0);

        
        游戏管理器.单例.玩家订单[序号].订单状态=3;

        完成订单统计+=1;

        // Equality makes the energy drop once, when the completed count reaches the cap.
        if(完成订单统计==游戏管理器.单例.玩家.接单上限)
        {
            游戏管理器.单例.玩家.精力-=1;
        }
    }
    
    public void 玩家订单刷新_方法()
    {

        订单刷新计时器+=Time.deltaTime;
        // The shown work time runs ten times faster than real time: one real second adds 10.
        当局游戏时间记录+=Time.deltaTime*10;
        订单生成计时器+=Time.deltaTime;

        // About every 0.1 real seconds each accepted order loses one second of delivery time,
        // roughly ten per real second, and its distances are recomputed from the player's
        // position.
        if(订单刷新计时器>=0.1f)
        {
            
            try
            {
                
                for(int i=0;i<游戏管理器.单例.玩家订单.Count;i++)
                {
                    游戏管理器.单例.玩家订单[i].配送时间-=1;

                    游戏管理器.单例.玩家订单[i].取餐距离=((Vector2)玩家_物体.transform.position-游戏管理器.单例.玩家订单[i].取餐地址).magnitude*10;

                    游戏管理器.单例.玩家订单[i].配送距离=((Vector2)玩家_物体.transform.position-游戏管理器.单例.玩家订单[i].送餐地址).magnitude*10;
                }
            }
            catch(System.Exception)
            {
               throw;
            }
            订单刷新计时器=0;
        }

        // Every five seconds the pool is emptied and the coroutine refills it; the name string
        // must match the private method's name.
        if(订单生成计时器>=5)
        {
            游戏管理器.单例.系统订单.Clear();

            StartCoroutine("生成订单_方法");

            订单生成计时器=0;

        }

        
    }
    
    void Update()
    {

        界面UI刷新_方法();

        玩家订单刷新_方法();
        
    }
}
