// Stand-in for Unity's engine, written for this project: SceneManager.LoadScene takes effect at the end of
// the frame (引擎.帧末_方法); host/ registers a builder for each scene in 场景构建器.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly Dictionary<string, Action> 场景构建器 = new Dictionary<string, Action>();

        public static string 当前场景 { get; internal set; }

        internal static string 待加载;

        public static void LoadScene(string sceneName) => 待加载 = sceneName;
    }
}
