/*
 * Character-select screen. Start builds one toggle card per used save slot, all in one
 * ToggleGroup. Each frame the selected card shows its child 1 and its slot number is remembered.
 * The start button stamps the last-played time, saves, makes that slot the current character and
 * loads the main scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class 选人场景 : MonoBehaviour
{
    public GameObject[] 模板组=new GameObject[5];
    public Toggle[] 选择角色组=new Toggle[5];
    public GameObject 选人模板;
    public GameObject 选人模板_父物体;
    public int 选择的序号;
    public GridLayoutGroup 网格布局组;
    // Start is called before the first frame update
    void Start()
    {
        生成模板_方法();

    }
    
    private void 生成模板_方法()
    {
        // A uid of a single space marks an empty slot; such slots leave null entries in both
        // arrays.
        for(int i=0;i<游戏管理器.单例.游戏.玩家.Length;i++)
        {
            if(游戏管理器.单例.游戏.玩家[i].玩家uid!=" ")
            {
                
                GameObject 玩家角色=Instantiate(选人模板);

                // Stored by slot index rather than card position, so 选择的序号 indexes 游戏.玩家 directly.
                模板组[i]=玩家角色;

                选择角色组[i]=玩家角色.GetComponent<Toggle>();

                玩家角色.transform.SetParent(选人模板_父物体.transform);

                玩家角色.GetComponent<Toggle>().group=选人模板_父物体.GetComponent<ToggleGroup>();
                
                玩家角色.transform.GetChild(0).GetComponent<Text>().text="玩家年龄:"+游戏管理器.单例.游戏.玩家[i].年龄+"\n"+
                "玩家存款:"+游戏管理器.单例.游戏.玩家[i].存款+"\n"+
                "玩家订单数量:"+游戏管理器.单例.游戏.玩家[i].订单数量+"\n"+
                "玩家创建时间:"+游戏管理器.单例.游戏.玩家[i].创建时间+"\n"+
                "玩家上次游戏时间:"+游戏管理器.单例.游戏.玩家[i].上次游戏时间;

              }
        }
    }
    
    private void 检测toggle_方法()
    {
        for(int i=0;i<选择角色组.Length;i++)
        {
            if(选择角色组[i]!=null&&选择角色组[i].isOn)
            {
             模板组[i].transform.GetChild(1).gameObject.SetActive(true);
             
             选择的序号=i;
            }
            else if(选择角色组[i]!=null&&(!选择角色组[i].isOn))
            {
             模板组[i].transform.GetChild(1).gameObject.SetActive(false); 
            }
            
        }
    }

    public void 开工按钮_方法()
    {
        // If no toggle has ever been on, 选择的序号 stays 0.
        游戏管理器.单例.游戏.玩家[选择的序号].上次游戏时间=System.DateTime.Now.ToString("yyyy-M-d h:m");

        游戏数据空间.数据处理.数据序列化_方法(Application.persistentDataPath+"/存档.ssssss",游戏管理器.单例.游戏);

        // The slot's own object becomes current, so gameplay changes land in the saved array.
        游戏管理器.单例.玩家=游戏管理器.单例.游戏.玩家[选择的序号];
        
        SceneManager.LoadScene("游戏主场景");
    }

    public void 返回按钮_方法()
    {
        SceneManager.LoadScene("开始场景");
    }

    // Update is called once per frame
    void Update()
    {
        检测toggle_方法();
    }
}
