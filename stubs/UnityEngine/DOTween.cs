// Stand-in for Unity's engine, written for this project: 入职场景 imports the namespace of the DOTween
// plug-in and calls nothing from it, so it stays empty but for this placeholder type that makes it exist.
namespace DG.Tweening
{
    internal static class 命名空间占位
    {
    }
}
