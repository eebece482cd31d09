// Stand-in for DOTween (DG.Tweening), which no registry serves: the scripts import its namespace
// and call nothing of it.
namespace DG.Tweening
{
}
