/*
 * Drives the text host like a player through the menu scenes and checks the returned screen,
 * SceneManager.当前场景, the save file and the 游戏管理器 singleton. A second 启动_方法 on the same folder
 * reads back what the first run saved.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class 场景测试 : 宿主测试
{
    [Fact]
    public void 启动时创建存档_再次启动时读回()
    {
        启动_方法();

        Assert.StartsWith("== 开始场景\n",屏幕);
        Assert.True(File.Exists(Path.Combine(文件夹,"存档.ssssss")));
        Assert.Equal(1,游戏管理器.单例.游戏.游戏次数);
        游戏管理器 管理器=游戏管理器.单例;
        输入_方法("click 入职按钮_方法");
        // Changing scene must keep the same manager object.
        Assert.Same(管理器,游戏管理器.单例);
        Assert.Contains("\n游戏管理器\n",屏幕);

        启动_方法();

        Assert.Equal(2,游戏管理器.单例.游戏.游戏次数);
    }

    [Fact]
    public void 菜单打开各场景_休息退出()
    {
        启动_方法();
        输入_方法("click 开工按钮_方法");
        Assert.Equal("选人场景",SceneManager.当前场景);
        输入_方法("click 返回按钮_方法","click 入职按钮_方法");
        Assert.Equal("入职场景",SceneManager.当前场景);
        输入_方法("click 返回按钮_方法","click 简历按钮_方法");
        Assert.StartsWith("== 简历场景\n游戏管理器\n",屏幕);

        启动_方法();
        输入_方法("click 休息按钮_方法");

        Assert.True(Application.已退出);
    }

    [Fact]
    public void 入职填满五个格子()
    {
        启动_方法();
        输入_方法("click 入职按钮_方法");
        // Substring(6) drops the prefix "uid显示 " and keeps the shown id.
        string uid=屏幕.Split('\n').First(t=>t.StartsWith("uid显示 ")).Substring(6);
        Assert.True(Guid.TryParse(uid,out _));

        // The first click only opened the scene; these five fill the slots, so the sixth is
        // refused.
        for(int i=0;i<5;i++)
        {
            输入_方法("click 入职按钮_方法");
            Assert.Contains("角色创建成功!",屏幕);
        }
        输入_方法("click 入职按钮_方法");

        Assert.Contains("角色格子满了!",屏幕);
        启动_方法();
        Assert.All(游戏管理器.单例.游戏.玩家,t=>{Assert.Equal(uid,t.玩家uid);Assert.Equal(20,t.接单上限);});
    }

    [Fact]
    public void 选人后开工()
    {
        启动_方法();
        // One 入职 click opens the scene and two create characters, so two default entries are
        // listed.
        输入_方法("click 入职按钮_方法","click 入职按钮_方法","click 入职按钮_方法","click 返回按钮_方法","click 开工按钮_方法");
        Assert.Equal(2,屏幕.Split('\n').Count(t=>t.Contains("玩家年龄:22 | 玩家存款:10 | 玩家订单数量:0")));

        输入_方法("toggle 1","wait 0.02");

        Assert.EndsWith("玩家上次游戏时间:"+游戏管理器.单例.游戏.玩家[1].上次游戏时间+"\n    选中标记\n",屏幕);
        Assert.Single(屏幕.Split('\n'),"    选中标记");
        // The restart below then proves that 开工 stored a new time and saved it.
        游戏管理器.单例.游戏.玩家[1].上次游戏时间="以前";
        输入_方法("click 开工按钮_方法");
        Assert.Equal("游戏主场景",SceneManager.当前场景);
        Assert.Same(游戏管理器.单例.游戏.玩家[1],游戏管理器.单例.玩家);
        启动_方法();
        Assert.NotEqual("以前",游戏管理器.单例.游戏.玩家[1].上次游戏时间);
    }

    [Fact]
    public void 一键加群按钮打开网址()
    {
        启动_方法();
        TextWriter 原输出=Console.Out;
        StringWriter 输出=new StringWriter();
        Console.SetOut(输出);
        // The stub's OpenURL prints the link, so Console.Out is captured and then restored in
        // finally.
        try
        {
            输入_方法("click 一键加群按钮");
        }
        finally
        {
            Console.SetOut(原输出);
        }

        Assert.StartsWith("https://jq.qq.com/",输出.ToString());
    }
}
