/*
 * Runs the game from the console in place of the Unity editor. 启动_方法 resets the engine, points
 * persistentDataPath at the data folder, loads the first scene and runs frames until no scene load
 * is pending, then returns a text dump of the active hierarchy. Each input line after that is one
 * command, and once it is done the same run-until-settled step and screen dump follow. All state
 * is the static engine and SceneManager, so one game runs at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// 宿主:代替 Unity 编辑器运行游戏。构建场景,运行帧,读取命令,把屏幕打印成文本
public static class 宿主
{
    const float 帧长=0.02f;

    static void Main(string[] 参数)
    {
        Console.OutputEncoding=new UTF8Encoding(false);
        Console.InputEncoding=new UTF8Encoding(false);
        Console.Write(启动_方法(参数.Length>0?参数[0]:"."));
        string 命令;
        while(!Application.已退出&&(命令=Console.ReadLine())!=null)
        {
            Console.Write(执行命令_方法(命令));
        }
    }

    public static string 启动_方法(string 数据文件夹)
    {
        引擎.清空_方法();
        Directory.CreateDirectory(数据文件夹);
        Application.persistentDataPath=Path.GetFullPath(数据文件夹);
        场景构建.注册场景_方法();
        SceneManager.LoadScene("数据读取场景");
        // LoadScene only records the name. This frame end builds the first scene before any frame
        // runs, so that scene's Start calls happen in the first frame.
        引擎.帧末_方法();
        运行到等待_方法();
        return 屏幕_方法();
    }

    // 运行帧,直到没有新场景加载
    static void 运行到等待_方法()
    {
        // A frame that ends in a scene load returns true, so frames repeat until one ends with no
        // load. A scene that requests a load every frame would keep this loop running.
        while(引擎.运行一帧_方法(帧长))
        {
        }
    }

    public static string 执行命令_方法(string 命令)
    {
        string[] 词=命令.Split(new[]{' '},StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch(词.FirstOrDefault())
            {
                case "click":
                    点击_方法(词[1],词.Length>2?int.Parse(词[2]):0);
                    break;
                case "toggle":
                    引擎.活动组件_方法().OfType<Toggle>().ElementAt(int.Parse(词[1])).isOn=true;
                    break;
                case "wait":
                    // For example, "wait 1" runs Math.Round(1 / 0.02) = 50 frames. A scene load
                    // requested inside is built by that frame's own frame end.
                    for(int i=0;i<Math.Round(double.Parse(词[1])/帧长);i++)
                    {
                        引擎.运行一帧_方法(帧长);
                    }
                    break;
                default:
                    Console.WriteLine("命令: click NAME [n] | toggle n | wait SECONDS");
                    break;
            }
        }
        catch(Exception 异常)
        {
            // Reflection wraps exceptions thrown inside the invoked method, so the inner one is
            // printed. A malformed command, such as a missing or non-numeric argument, is printed
            // here too, and the input loop goes on.
            引擎.打印异常_方法(异常 is TargetInvocationException?异常.InnerException:异常);
        }
        // This applies destroys and loads requested by a click or toggle, which ran outside any
        // frame.
        if(引擎.帧末_方法())
        {
            运行到等待_方法();
        }
        return 屏幕_方法();
    }

    // 第 n 个有此公开方法的激活组件;没有时,第 n 个同名并带 Button 的激活物体
    static void 点击_方法(string 名称,int 序号)
    {
        // Only public methods with no parameters are found this way, because GetMethod with a name
        // and types and no flags searches public members.
        List<Component> 组件组=引擎.活动组件_方法().Where(t=>t.GetType().GetMethod(名称,Type.EmptyTypes)!=null).ToList();
        if(组件组.Count>0)
        {
            // The index counts within the matches: with three matching components, "click NAME 2"
            // calls the third.
            组件组[序号].GetType().GetMethod(名称,Type.EmptyTypes).Invoke(组件组[序号],null);
            return;
        }
        引擎.活动组件_方法().OfType<Button>().Where(t=>t.gameObject.name==名称).ElementAt(序号).onClick.Invoke();
    }

    public static string 屏幕_方法()
    {
        StringBuilder 屏幕=new StringBuilder("== "+SceneManager.当前场景+"\n");
        写出_方法(屏幕,引擎.根物体,0);
        return 屏幕.ToString();
    }

    // 激活的物体按层级缩进;同名、无文本、无子物体的一串兄弟只写一次,带 ×N
    static void 写出_方法(StringBuilder 屏幕,List<GameObject> 物体组,int 深度)
    {
        for(int i=0;i<物体组.Count;i++)
        {
            GameObject 物体=物体组[i];
            if(!物体.activeSelf)
            {
                continue;
            }
            int 连续=1;
            // For example, three active, childless siblings with no text, all named Cell, print
            // once as "Cell ×3". An inactive sibling, a sibling with a different name, or one with
            // text or children ends the run.
            while(i+连续<物体组.Count&&可合并_方法(物体)&&可合并_方法(物体组[i+连续])&&物体组[i+连续].name==物体.name)
            {
                连续++;
            }
            屏幕.Append(' ',深度*2).Append(物体.name);
            if(连续>1)
            {
                屏幕.Append(" ×"+连续);
                // This skips the merged siblings. They have no children, so the recursive call
                // below adds nothing for them.
                i+=连续-1;
            }
            else
            {
                Vector2 位置=物体.transform.position;
                if(位置.x!=0||位置.y!=0)
                {
                    屏幕.Append(" "+位置);
                }
                Text 文本=物体.GetComponent<Text>();
                if(文本!=null)
                {
                    屏幕.Append(" "+文本.text.Replace("\n"," | "));
                }
            }
            屏幕.Append('\n');
            写出_方法(屏幕,Enumerable.Range(0,物体.transform.childCount).Select(t=>物体.transform.GetChild(t).gameObject).ToList(),深度+1);
        }
    }

    static bool 可合并_方法(GameObject 物体)
    {
        return 物体.activeSelf&&物体.GetComponent<Text>()==null&&物体.transform.childCount==0;
    }
}
