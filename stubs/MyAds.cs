// Stand-in for MyAds, the studio's own ads served from its server, which is not here: its
// requests find nothing, so it has no ad to show; it remembers whether its video ad is shown.
public class MyAds
{
    public static MyAds instance = new MyAds();

    public bool hasShowLoading;
    public bool isVideoADShown;

    public void RequestAD1Images()
    {
    }

    public void RequestAD2Images()
    {
    }

    public void RequestVideoAD1()
    {
    }

    public void RequestVideoAD2()
    {
    }

    public bool ShouldShowAD()
    {
        return false;
    }

    public void ShowAD()
    {
    }

    public void ShowVideoAD()
    {
        isVideoADShown = true;
    }

    public void HideVideoAD()
    {
        isVideoADShown = false;
    }
}
