/*
 * Tests 数据处理 directly, without the host: a save round trip into the manager, rejection of a file
 * holding other types, and the time and order-state texts. Parallel runs are off for the assembly
 * because tests share static state such as 游戏管理器.单例.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization=true)]

public class 存档规则测试
{
    readonly string 地址=Path.Combine(Path.GetTempPath(),Path.GetRandomFileName());

    public 存档规则测试()
    {
        // 游戏管理器 is added so that 单例 exists to receive the loaded data.
        引擎.清空_方法();
        new GameObject("游戏管理器").AddComponent<游戏管理器>();
        File.Create(地址).Close();
    }

    [Fact]
    public void 存档写入后读回()
    {
        游戏数据空间.游戏数据 数据=new 游戏数据空间.游戏数据{游戏次数=7};
        数据.玩家[2].玩家uid="骑手";
        数据.玩家[2].用户评价.Add("准时");
        游戏数据空间.数据处理.数据序列化_方法(地址,数据);

        游戏数据空间.数据处理.数据反序列化_方法(地址);

        Assert.NotSame(数据,游戏管理器.单例.游戏);
        Assert.Equal(7,游戏管理器.单例.游戏.游戏次数);
        Assert.Equal("骑手",游戏管理器.单例.游戏.玩家[2].玩家uid);
        Assert.Equal(new List<string>{"准时"},游戏管理器.单例.游戏.玩家[2].用户评价);
    }

    [Fact]
    public void 含其他类型的存档被拒绝()
    {
        using(FileStream 文件=new FileStream(地址,FileMode.Open))
        {
            new BinaryFormatter().Serialize(文件,new List<int>{1});
        }

        SerializationException 异常=Assert.Throws<SerializationException>(()=>游戏数据空间.数据处理.数据反序列化_方法(地址));

        Assert.Contains("存档包含不允许的类型",异常.Message);
    }

    [Fact]
    public void 秒数与订单状态转文本()
    {
        // 3665.9 s is 1 h 1 min 5 s; the fraction is dropped.
        Assert.Equal("01:01:05",游戏数据空间.数据处理.秒数转时间文本(3665.9f));
        Assert.Equal("待抢单",游戏数据空间.数据处理.订单状态转文本(0));
        Assert.Equal("待取餐",游戏数据空间.数据处理.订单状态转文本(1));
        Assert.Equal("待送餐",游戏数据空间.数据处理.订单状态转文本(2));
        Assert.Equal("订单完成",游戏数据空间.数据处理.订单状态转文本(3));
        // An unknown state gives an empty string.
        Assert.Equal("",游戏数据空间.数据处理.订单状态转文本(9));
    }
}
