using UnityEngine;
using UnityEngine.UI;
public class 一键加群按钮 : MonoBehaviour
{
    public Button 按钮;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any Button assigned in the inspector with the one on this GameObject.
        按钮 = transform.GetComponent<Button>();

        按钮.onClick.AddListener(一键加群方法);
    }
    
    private void 一键加群方法()
    {
        Application.OpenURL("https://jq.qq.com/?_wv=1027&k=GROUP_KEY_PLACEHOLDER");
    }
}
