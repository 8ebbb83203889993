// Stand-in for Unity's engine, written for this project: the player loop that host/ drives. Each frame
// calls Start once and Update on the active objects in hierarchy order, resumes coroutines, then ends the
// frame: destroyed objects leave their parent, and a pending scene load replaces the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class 引擎
    {
        public static readonly List<GameObject> 根物体 = new List<GameObject>();
        internal static readonly List<GameObject> 待销毁 = new List<GameObject>();
        private static readonly List<协程> 协程组 = new List<协程>();
        private static double 时间;
        private static int 帧号;

        private sealed class 协程
        {
            public MonoBehaviour 所属;
            public IEnumerator 迭代器;
            public double 恢复时间;
            public int 起始帧;
        }

        // 清空每个对象与等待中的工作,如同重新启动游戏
        public static void 清空_方法()
        {
            foreach (GameObject 物体 in 根物体.ToArray()) 销毁_方法(物体);
            待销毁.Clear();
            协程组.Clear();
            SceneManager.待加载 = null;
            Application.已退出 = false;
        }

        // 层级顺序中激活的组件(Transform 除外)
        public static List<Component> 活动组件_方法()
        {
            List<Component> 结果 = new List<Component>();
            foreach (GameObject 物体 in 根物体) 收集_方法(物体, 结果);
            return 结果;
        }

        private static void 收集_方法(GameObject 物体, List<Component> 结果)
        {
            if (!物体.activeSelf) return;
            foreach (Component 组件 in 物体.组件组)
            {
                if (!(组件 is Transform)) 结果.Add(组件);
            }
            foreach (Transform 子物体 in 物体.transform.子物体组) 收集_方法(子物体.gameObject, 结果);
        }

        // 返回帧末是否加载了场景
        public static bool 运行一帧_方法(float 秒数)
        {
            Time.deltaTime = 秒数;
            时间 += 秒数;
            帧号++;
            // This loop sends only Start and Update. Unity also sends messages such as OnEnable,
            // LateUpdate, FixedUpdate and OnDestroy, which are never called here.
            List<Component> 组件组 = 活动组件_方法();
            foreach (Component 组件 in 组件组)
            {
                if (!组件.已启动 && 组件.gameObject.层级激活)
                {
                    组件.已启动 = true;
                    调用_方法(组件, "Start");
                }
            }
            foreach (Component 组件 in 组件组)
            {
                if (组件.gameObject.层级激活) 调用_方法(组件, "Update");
            }
            foreach (协程 当前 in 协程组.ToArray())
            {
                // Here a coroutine stops only when its owner is destroyed. Unity also stops
                // coroutines when their GameObject is deactivated, while here they keep running.
                if (当前.所属.已销毁) 协程组.Remove(当前);
                else if (帧号 > 当前.起始帧 && 时间 >= 当前.恢复时间) 推进_方法(当前);
            }
            return 帧末_方法();
        }

        public static bool 帧末_方法()
        {
            foreach (GameObject 物体 in 待销毁.ToArray()) 销毁_方法(物体);
            待销毁.Clear();
            string 场景 = SceneManager.待加载;
            if (场景 == null) return false;
            SceneManager.待加载 = null;
            foreach (GameObject 物体 in 根物体.ToArray())
            {
                if (!物体.跨场景保留) 销毁_方法(物体);
            }
            SceneManager.当前场景 = 场景;
            SceneManager.场景构建器[场景]();
            return true;
        }

        private static void 销毁_方法(GameObject 物体)
        {
            物体.transform.脱离_方法();
            标记销毁_方法(物体);
        }

        private static void 标记销毁_方法(GameObject 物体)
        {
            物体.已销毁 = true;
            foreach (Component 组件 in 物体.组件组) 组件.已销毁 = true;
            foreach (Transform 子物体 in 物体.transform.子物体组) 标记销毁_方法(子物体.gameObject);
        }

        internal static void 启动协程_方法(MonoBehaviour 所属, IEnumerator 迭代器)
        {
            协程 新协程 = new 协程 { 所属 = 所属, 迭代器 = 迭代器 };
            协程组.Add(新协程);
            推进_方法(新协程);
        }

        // 运行到下一个 yield: WaitForSeconds 等待帧时间,null 等到下一帧
        private static void 推进_方法(协程 当前)
        {
            try
            {
                if (当前.迭代器.MoveNext())
                {
                    当前.起始帧 = 帧号;
                    当前.恢复时间 = 时间 + ((当前.迭代器.Current as WaitForSeconds)?.秒数 ?? 0);
                    return;
                }
            }
            catch (Exception 异常)
            {
                打印异常_方法(异常);
            }
            协程组.Remove(当前);
        }

        private static readonly Dictionary<(Type, string), MethodInfo> 方法缓存 = new Dictionary<(Type, string), MethodInfo>();

        // 调用组件的消息方法(任何访问级别);异常如 Unity 的控制台一样打印,循环继续
        internal static void 调用_方法(Component 组件, string 名称)
        {
            (Type, string) 键 = (组件.GetType(), 名称);
            if (!方法缓存.TryGetValue(键, out MethodInfo 方法))
            {
                方法 = 方法缓存[键] = 键.Item1.GetMethod(名称, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            }
            try
            {
                方法?.Invoke(组件, null);
            }
            catch (TargetInvocationException 异常)
            {
                打印异常_方法(异常.InnerException);
            }
        }

        public static void 打印异常_方法(Exception 异常)
        {
            // Only the exception's type name and message are printed, without the stack trace that
            // Unity's console shows.
            Console.WriteLine(异常.GetType().Name + ": " + 异常.Message);
        }
    }
}
