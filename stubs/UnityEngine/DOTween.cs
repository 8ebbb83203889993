// Stand-in for the DOTween plug-in, written for this project: 入职场景 imports the namespace and calls nothing
// from it, so it stays empty but for this placeholder type that makes the namespace exist.
namespace DG.Tweening
{
    internal static class 命名空间占位
    {
    }
}
