/*
 * 屏幕 holds only the text returned by the latest host call, so assertions see the screen after the
 * last command.
 */
using System.IO;

// 每个测试从干净的引擎和新的数据文件夹开始,像玩家一样输入命令
public abstract class 宿主测试
{
    protected readonly string 文件夹=Path.Combine(Path.GetTempPath(),Path.GetRandomFileName());
    protected string 屏幕;

    protected void 启动_方法()
    {
        屏幕=宿主.启动_方法(文件夹);
    }

    protected void 输入_方法(params string[] 命令组)
    {
        foreach(string 命令 in 命令组)
        {
            屏幕=宿主.执行命令_方法(命令);
        }
    }
}
