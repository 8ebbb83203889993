/*
 * Runs once at launch: loads the save into the game manager, or creates the file with a fresh
 * record, then increments the launch count, saves again and opens the start scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class 数据读取场景 : MonoBehaviour
{
    private string 地址="";
    // Start is called before the first frame update
    void Start()
    {
        try
        {

            地址=Application.persistentDataPath+"/存档.ssssss";

            本地存档检查_方法(地址);

            游戏管理器.单例.游戏.游戏次数++;
            
            游戏数据空间.数据处理.数据序列化_方法(地址,游戏管理器.单例.游戏);
            
            SceneManager.LoadScene("开始场景");

        }
        catch(System.Exception)
        {
            throw;
        }
    }
    
    private void 本地存档检查_方法(string 地址)
    {
        if(System.IO.File.Exists(地址))
        {
            
            游戏数据空间.数据处理.数据反序列化_方法(地址);

        }

        if(!System.IO.File.Exists(地址))
        {
            

            // The file must exist first because the save writer opens it with FileMode.Open.
            System.IO.File.Create(地址).Close();

            游戏管理器.单例.游戏 = new 游戏数据空间.游戏数据
            {

                游戏时间=0,

                游戏次数=0
                

            };


            游戏数据空间.数据处理.数据序列化_方法(地址,游戏管理器.单例.游戏);

        }
    }

}
