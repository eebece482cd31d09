// Stand-in for the AdMob ad service (Ads), which is not rebuilt here: no ad is shown; a requested
// ad is ready, and showing a rewarded ad plays it to the end and uses it up.
using System;

public class Ads
{
    public static Ads instance = new Ads();

    /// <summary>Raised once for each rewarded ad played to the end.</summary>
    public static event Action OnSuccessRewarded;

    public float ShowAdmobADValue = 1;
    public bool bannerShown;
    bool exitADReady;
    bool rewardedADReady;

    public void RequestAdmobBanner()
    {
        bannerShown = true;
    }

    public void ShowBanner()
    {
        bannerShown = true;
    }

    public void RequestAdmobGameOverAD()
    {
        exitADReady = true;
    }

    public bool HasAD()
    {
        return exitADReady;
    }

    public void ShowExitAD()
    {
        exitADReady = false;
    }

    public void RequestAdmobRewardedAD()
    {
        rewardedADReady = true;
    }

    public bool HasRewardedAD()
    {
        return rewardedADReady;
    }

    public void ShowRewardedAD()
    {
        if (!rewardedADReady)
            return;
        rewardedADReady = false;
        if (OnSuccessRewarded != null)
            OnSuccessRewarded();
    }
}
