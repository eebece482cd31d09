/*
 * Start activates PlayGamesPlatform as the Social backend. A click while signed out only
 * authenticates and shows progress on authenticateLabel, so a second click is needed. Once signed
 * in, a click reports the saved total1 and opens that leaderboard without waiting for the report's
 * callback.
 */
using UnityEngine;
using System;
using GooglePlayGames;

public class rank1 : MonoBehaviour
{
    public UILabel authenticateLabel;

    static Action<bool> someCallback;
    void Start()
    {
        gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
        PlayGamesPlatform.Activate();
    }

   

    void OnClick()
    {
        if (!Social.localUser.authenticated)
        {

            authenticateLabel.text = "Authenticating........";
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                    authenticateLabel.text = "Authenticated";
                else
                    authenticateLabel.text = "";
            });

        }
        else
        {
            Social.ReportScore(PlayerPrefs.GetInt("total1", 0), "LEADERBOARD_ID_MAP1", (bool success) =>
             {
                 if (success)
                 {
                 }
             });
            PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_MAP1");
        }
    }
}
