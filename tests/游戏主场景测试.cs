/*
 * Plays the main delivery scene through the host: listing hall orders, grabbing them up to the
 * rider's limit, pickup and delivery, reordering, abandoning and timeouts. The three shortcuts
 * read the live singleton on each use, so tests see the current lists and can set the player's
 * fields between commands.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class 游戏主场景测试 : 宿主测试
{
    List<游戏数据空间.外卖订单> 系统订单=>游戏管理器.单例.系统订单;
    List<游戏数据空间.外卖订单> 玩家订单=>游戏管理器.单例.玩家订单;
    游戏数据空间.玩家数据 玩家=>游戏管理器.单例.玩家;

    // 新骑手开工,等第一批订单,列出大厅;骑手加速,让路程只要几帧
    public 游戏主场景测试()
    {
        启动_方法();
        输入_方法("click 入职按钮_方法","click 入职按钮_方法","click 开工按钮_方法");
        玩家.速度=10000;
        输入_方法("wait 6","click 订单大厅生成_方法");
    }

    int 行数_方法(string 名称)
    {
        // Lines are trimmed, so indented child rows such as order clones are counted too.
        return 屏幕.Split('\n').Count(t=>t.Trim()==名称);
    }

    [Fact]
    public void 订单大厅每五秒生成订单()
    {
        Assert.InRange(系统订单.Count,4,8);
        Assert.All(系统订单,t=>{Assert.InRange(t.取餐距离,300,1000);Assert.Equal(0,t.订单状态);});
        // The hall must be sorted by pickup distance, nearest first.
        Assert.Equal(系统订单.OrderBy(t=>t.取餐距离),系统订单);
        Assert.Equal(系统订单.Count,行数_方法("订单大厅_模板(Clone)"));
        Assert.Contains("配送奖励 配送奖励:"+系统订单[0].配送奖励.ToString("0.00")+"元",屏幕);
        // Only the prefix of the work time is checked, so its last digit may vary.
        Assert.Contains("大厅订单数量_标签 "+系统订单.Count+"\n配送订单数量_标签 0\n玩家存款_标签 10.00\n当局游戏时间_标签 今天已工作 | 00:01:0",屏幕);
    }

    [Fact]
    public void 抢单_超过接单上限时提醒()
    {
        int 大厅数量=系统订单.Count;
        游戏数据空间.外卖订单 订单=系统订单[1];

        // Grabbing row 1 must move that same object, not a copy, into the player's list with state
        // 1.
        输入_方法("click 抢单按钮功能 1");

        Assert.Same(订单,Assert.Single(玩家订单));
        Assert.Equal(1,订单.订单状态);
        Assert.DoesNotContain(订单,系统订单);
        Assert.Equal(大厅数量-1,行数_方法("订单大厅_模板(Clone)"));
        玩家.接单上限=1;
        输入_方法("click 抢单按钮功能 0");
        Assert.Single(玩家订单);
        Assert.Contains("提示窗口_父物体\n  接单上限提醒_界面\n",屏幕);
    }

    [Fact]
    public void 取餐送达后得到奖励()
    {
        // Delivering before pickup is refused with a reminder.
        输入_方法("click 抢单按钮功能 0","click 刷新玩家订单_方法","click 我要送餐_按钮");
        Assert.Contains("  请先取餐提醒_界面\n",屏幕);
        游戏数据空间.外卖订单 订单=玩家订单[0];

        输入_方法("click 我要取餐_按钮","wait 0.2");
        Assert.Contains("  进行取餐提醒_界面\n",屏幕);
        输入_方法("click 进行取餐按钮_方法");
        Assert.Equal(2,订单.订单状态);
        输入_方法("click 我要送餐_按钮","wait 0.2");
        Assert.Contains("  进行送达提醒_界面\n",屏幕);
        输入_方法("click 进行送达按钮_方法","wait 0.02");

        Assert.Empty(玩家订单);
        Assert.Equal(10+订单.配送奖励,玩家.存款);
        Assert.Equal(1,玩家.订单数量);
    }

    [Fact]
    public void 先送这单_放弃订单_超时扣款()
    {
        输入_方法("click 抢单按钮功能 0","click 抢单按钮功能 0","click 抢单按钮功能 0","click 刷新玩家订单_方法","wait 0.02");
        游戏数据空间.外卖订单 第一单=玩家订单[0],第二单=玩家订单[1],第三单=玩家订单[2];

        输入_方法("click 先送这单_按钮 1");
        // 先送这单 on row 1 moves the second order to the front.
        Assert.Equal(new[]{第二单,第一单,第三单},玩家订单);
        输入_方法("click 放弃订单_按钮 0");
        Assert.Equal(new[]{第一单,第三单},玩家订单);
        // 前一行超时的那一帧,后一行仍读自己的订单,骑手不停
        输入_方法("wait 0.02","click 我要取餐_按钮 1");
        // Shortening 第一单's 配送时间 makes it time out during the next wait, which costs its reward.
        第一单.配送时间=1;
        输入_方法("wait 0.2");

        Assert.Same(第三单,Assert.Single(玩家订单));
        Assert.Equal(1,玩家控制器.单例.玩家状态);
        Assert.Equal(10-第一单.配送奖励,玩家.存款);
        Assert.Equal(1,玩家.超时订单);
        Assert.Equal(1,行数_方法("配送订单_模板(Clone)"));
    }
}
