/*
 * Listens for rewarded-ad success only while enabled. A click shows a ready rewarded ad, and each
 * success adds 1000 to the saved money and starts the Coin1000 effect on theLable.
 */
using UnityEngine;

public class WatchVideoAddCoin : MonoBehaviour
{

    public GameObject theLable;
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

    /// <summary>
    /// The button stays enabled after a reward, so each later successful ad pays again.
    /// </summary>
    void OnSuccessRewarded()
    {
        Debug.Log("The ad was successfully shown.");
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money", 0) + 1000);

        theLable.GetComponent<Coin1000>().theStart();

    }

}
