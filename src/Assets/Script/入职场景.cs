/*
 * Runs the character-creation screen. Start hides the result panel and shows a new GUID that
 * becomes the character's id. The join button puts a fresh character record into the first save
 * slot whose id is a single space, writes the whole save to disk and reports success, or reports
 * that every slot is taken. The other buttons load scenes.
 */
using DG.Tweening;


using UnityEngine;

using UnityEngine.SceneManagement;

using UnityEngine.UI;
public class 入职场景 : MonoBehaviour
{
    
    public GameObject 创建成功UI;
    string 玩家UID = "";
    
    public Text uid显示;
    void Start()
    {   

        uid显示.text = 游戏管理器.单例.游戏.玩家[0].健康度.ToString();

        创建成功UI.SetActive(false);

        玩家UID = System.Guid.NewGuid().ToString();

        uid显示.text = 玩家UID;

    }
    
    
    public void 返回按钮_方法()
    {
        SceneManager.LoadScene("开始场景");
    }
    
    public void 入职按钮_方法()
    {   
        
        for(int i=0;i<游戏管理器.单例.游戏.玩家.Length;i++)
        {
            if(游戏管理器.单例.游戏.玩家[i].玩家uid==" ")
            {

                // The same object is stored as the current character and in the slot, so later
                // changes through either reference reach the saved array.
                游戏管理器.单例.玩家=new 游戏数据空间.玩家数据();

                初始化玩家属性_方法(游戏管理器.单例.玩家);

                游戏管理器.单例.游戏.玩家[i]=游戏管理器.单例.玩家;

                游戏数据空间.数据处理.数据序列化_方法(
                
                    Application.persistentDataPath+"/存档.ssssss",
                
                    游戏管理器.单例.游戏
                
                );

                创建成功UI.SetActive(true);

                创建成功UI.transform.GetChild(0).GetComponent<Text>().text="角色创建成功!";
                
                return;
                
            }

            // Reached only when no earlier slot was free; a free last slot already returned above.
            if(i==游戏管理器.单例.游戏.玩家.Length-1)
            {
                
                print("角色格子满了");
                
                创建成功UI.SetActive(true);

                创建成功UI.transform.GetChild(0).GetComponent<Text>().text="角色格子满了!";

            }
        }
        
        
    }
    
    public void 开工按钮_方法()
    {
        SceneManager.LoadScene("游戏主场景");
    }

    private void 初始化玩家属性_方法(游戏数据空间.玩家数据 玩家)
    {
        玩家.玩家uid=玩家UID;
        玩家.创建时间=System.DateTime.Now.ToString("yyyy-M-d h:m");
        玩家.上次游戏时间=System.DateTime.Now.ToString("yyyy-M-d h:m");
        玩家.年龄=22;
        玩家.存款=10;
        玩家.准时率=1;
        玩家.订单数量=0;
        玩家.耐力=10;
        玩家.速度=1;
        玩家.精力=10;
        玩家.健康度=100;
        玩家.等级=0;
        玩家.接单上限=20;
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
}
