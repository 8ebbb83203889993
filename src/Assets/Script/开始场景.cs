/*
 * Wires the start screen's buttons: three load scenes by name and the fourth quits the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class 开始场景 : MonoBehaviour
{

    public void 开工按钮_方法()
    {
        SceneManager.LoadScene("选人场景");
    }
    
    public void 入职按钮_方法()
    {

        SceneManager.LoadScene("入职场景");

    }
    
    public void 简历按钮_方法()
    {
        SceneManager.LoadScene("简历场景");
        
    }
    
    public void 休息按钮_方法()
    {

        Application.Quit();
    }
}
