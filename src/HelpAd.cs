/*
 * Listens for rewarded-ad success only while enabled. A click shows a rewarded ad if one is ready,
 * and success adds 50 blood and 40 time to the level and then hides this button.
 */
using UnityEngine;

public class HelpAd : MonoBehaviour
{
    // Use this for initialization
    void OnEnable()
    {
        Ads.OnSuccessRewarded += OnSuccessRewarded;
    }

    //卸载监听
    void OnDisable()
    {
        Ads.OnSuccessRewarded -= OnSuccessRewarded;
    }

    void OnClick()
    {
        if (Ads.instance.HasRewardedAD())
        {
            Ads.instance.ShowRewardedAD();
        }
    }

    void OnSuccessRewarded()
    {
        Debug.Log("The ad was successfully shown.");
        Level.theLevel.AddBlood(50);
        Level.theLevel.AddTime(40);
        // Deactivating runs OnDisable, which unsubscribes, so each activation grants the reward
        // once.
        gameObject.SetActive(false);
    }

}
