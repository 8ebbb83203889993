// Stand-in for Unity's engine, written for this project: Application, Time, Random and WaitForSeconds with
// the members that the game's scripts call; persistentDataPath and 已退出 are for host/.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath { get; set; }

        public static bool 已退出 { get; internal set; }

        public static void Quit() => 已退出 = true;

        // 这里没有浏览器:打印网址
        public static void OpenURL(string url) => Console.WriteLine(url);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        private static readonly System.Random 随机源 = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => 随机源.Next(minInclusive, maxExclusive);
    }

    public sealed class WaitForSeconds
    {
        internal readonly float 秒数;

        public WaitForSeconds(float seconds) => 秒数 = seconds;
    }
}
