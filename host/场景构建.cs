/*
 * Builds every scene in code: 注册场景_方法 stores a builder per scene name in SceneManager, and the
 * engine calls that builder when a scene load is applied at frame end. Each builder creates bare
 * GameObjects, adds the game's scripts and UI components, and fills the scripts' public fields
 * with them. Objects left inactive, or placed under the inactive 预制体 root, are skipped by the
 * update loop and by the printed screen until a script activates them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// 场景文件的内容:每个场景的物体,以名字对应脚本的字段,只有脚本用到的物体和字段
public static class 场景构建
{
    public static void 注册场景_方法()
    {
        SceneManager.场景构建器["数据读取场景"]=数据读取场景_方法;
        SceneManager.场景构建器["开始场景"]=开始场景_方法;
        SceneManager.场景构建器["入职场景"]=入职场景_方法;
        // The résumé scene needs no objects, but it still gets an empty builder, because the frame
        // end looks builders up by name and a missing key would throw.
        SceneManager.场景构建器["简历场景"]=()=>{};
        SceneManager.场景构建器["选人场景"]=选人场景_方法;
        SceneManager.场景构建器["游戏主场景"]=游戏主场景_方法;
    }

    static GameObject 物体_方法(string 名称,GameObject 父物体=null)
    {
        GameObject 物体=new GameObject(名称);
        // A null parent moves the object to the end of the roots. The GameObject constructor has
        // already added it there, and SetParent detaches it first, so it is not listed twice.
        物体.transform.SetParent(父物体?.transform);
        return 物体;
    }

    static Text 文本_方法(string 名称,GameObject 父物体=null)
    {
        return 物体_方法(名称,父物体).AddComponent<Text>();
    }

    // 预制体放在未激活的根物体“预制体”下,不运行也不显示;提醒界面等到脚本打开才显示
    static GameObject 未激活物体_方法(string 名称,GameObject 父物体=null)
    {
        GameObject 物体=物体_方法(名称,父物体);
        物体.SetActive(false);
        return 物体;
    }

    static void 数据读取场景_方法()
    {
        物体_方法("游戏管理器").AddComponent<游戏管理器>();
        物体_方法("数据读取场景").AddComponent<数据读取场景>();
    }

    static void 开始场景_方法()
    {
        物体_方法("开始场景").AddComponent<开始场景>();
        GameObject 按钮=物体_方法("一键加群按钮");
        按钮.AddComponent<Button>();
        按钮.AddComponent<一键加群按钮>();
    }

    static void 入职场景_方法()
    {
        入职场景 场景=物体_方法("入职场景").AddComponent<入职场景>();
        场景.uid显示=文本_方法("uid显示");
        场景.创建成功UI=物体_方法("创建成功UI");
        文本_方法("提示文本",场景.创建成功UI);
    }

    static void 选人场景_方法()
    {
        选人场景 场景=物体_方法("选人场景").AddComponent<选人场景>();
        场景.选人模板_父物体=物体_方法("选人模板_父物体");
        场景.选人模板_父物体.AddComponent<ToggleGroup>();
        // The template is built under the inactive 预制体 root, so it neither runs nor shows. Copies
        // made from it keep the template's own active flag, so they are active once they are
        // placed elsewhere.
        场景.选人模板=物体_方法("选人模板",未激活物体_方法("预制体"));
        场景.选人模板.AddComponent<Toggle>();
        文本_方法("玩家信息",场景.选人模板);
        未激活物体_方法("选中标记",场景.选人模板);
    }

    static void 游戏主场景_方法()
    {
        游戏主场景 场景=物体_方法("游戏主场景").AddComponent<游戏主场景>();
        场景.地图层_父对象=物体_方法("地图层_父对象");
        场景.订单大厅_父物体=物体_方法("订单大厅_父物体");
        场景.配送订单_父物体=物体_方法("配送订单_父物体");
        场景.玩家_物体=物体_方法("玩家_物体");
        场景.玩家_物体.AddComponent<玩家控制器>().形象精灵=物体_方法("形象精灵",场景.玩家_物体).transform;
        // This is set after the sprite child is attached. The child sits at local offset zero, so
        // it also reports world position (50, 50) on the printed screen.
        场景.玩家_物体.transform.position=new Vector2(50,50);
        场景.大厅订单数量_标签=文本_方法("大厅订单数量_标签");
        场景.配送订单数量_标签=文本_方法("配送订单数量_标签");
        场景.玩家存款_标签=文本_方法("玩家存款_标签");
        场景.当局游戏时间_标签=文本_方法("当局游戏时间_标签");
        场景.提示窗口_父物体=未激活物体_方法("提示窗口_父物体");
        场景.接单上限提醒_界面=未激活物体_方法("接单上限提醒_界面",场景.提示窗口_父物体);
        场景.请先取餐提醒_界面=未激活物体_方法("请先取餐提醒_界面",场景.提示窗口_父物体);
        场景.进行取餐提醒_界面=未激活物体_方法("进行取餐提醒_界面",场景.提示窗口_父物体);
        场景.进行送达提醒_界面=未激活物体_方法("进行送达提醒_界面",场景.提示窗口_父物体);
        GameObject 预制体=未激活物体_方法("预制体");
        场景.地图图标=物体_方法("地图图标",预制体);
        场景.订单大厅_模板=订单模板_方法<订单大厅抢单>("订单大厅_模板",预制体,"配送时间","送餐地址","取餐地址","配送奖励");
        场景.配送订单_模板=订单模板_方法<配送服务订单>("配送订单_模板",预制体,"配送时间","送餐地址","取餐地址","配送奖励","订单状态","序号");
    }

    // 带脚本的订单行,文本子物体依次是 0、1、2……
    static GameObject 订单模板_方法<T>(string 名称,GameObject 父物体,params string[] 文本组) where T:Component,new()
    {
        GameObject 模板=物体_方法(名称,父物体);
        // AddComponent runs the script's Awake at once, before the text children below exist.
        模板.AddComponent<T>();
        foreach(string 文本 in 文本组)
        {
            文本_方法(文本,模板);
        }
        return 模板;
    }
}
