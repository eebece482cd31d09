/*
 * Runs the welcome screen. While MyAds.instance.hasShowLoading is false, it shows a loading panel
 * for two seconds and then requests banner, Admob and custom ads; otherwise it shows the banner
 * and custom ads at once. Button handlers play a click clip and open panels, links or scenes. The
 * custom video ad is hidden while a panel covers the screen and shown again when that panel
 * closes. The L and R sliders save to PlayerPrefs and show their value cut to three characters.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Net.NetworkInformation;
using UnityEngine.UI;

public class WelcomUI : MonoBehaviour
{
    public GameObject exitPanel;
    public GameObject settingPanel;


    public GameObject loadingPanel;


    public UnityEngine.UI.Slider LSlider;
    public UnityEngine.UI.Slider RSlider;

    public Text LValue;
    public Text RValue;

    public AudioSource audioSource;
    public AudioClip buttonClip;



    void Awake()
    {

        // hasShowLoading is set at the end of ShowLoadingUI, so later visits skip the loading
        // panel and the Admob requests.
        if (!MyAds.instance.hasShowLoading)
        {
            StartCoroutine(ShowLoadingUI());

        }
        else
        {
            Ads.instance.ShowBanner();
            MyAds.instance.RequestAD1Images();
            MyAds.instance.RequestAD2Images();
            MyAds.instance.RequestVideoAD1();
            MyAds.instance.RequestVideoAD2();
            MyAds.instance.ShowAD();

            MyAds.instance.ShowVideoAD();

        }

    }


    IEnumerator ShowLoadingUI()
    {
        loadingPanel.SetActive(true);


        // Ad requests wait until the loading panel has been shown for two seconds of scaled time.
        yield return new WaitForSeconds(2);

        loadingPanel.SetActive(false);


        MyAds.instance.hasShowLoading = true;
        Ads.instance.RequestAdmobBanner();
        // The Admob interstitial and rewarded ads are requested only when ShowAdmobADValue is
        // nonzero.
        if (Ads.instance.ShowAdmobADValue != 0f)
        {
            Ads.instance.RequestAdmobGameOverAD();
            Ads.instance.RequestAdmobRewardedAD();
        }
        MyAds.instance.RequestAD1Images();
        MyAds.instance.RequestAD2Images();

        MyAds.instance.RequestVideoAD1();
        MyAds.instance.RequestVideoAD2();
        MyAds.instance.ShowAD();
        MyAds.instance.ShowVideoAD();

    }


    // Use this for initialization
    void Start()
    {

        // Replaces the assigned audioSource with this object's own and loads the click clip at the
        // shared volume; the click handlers rely on this having run.
        audioSource = gameObject.GetComponent<AudioSource>();
        audioSource.clip = buttonClip;
        audioSource.volume = MyDefine.volumn;

        // Keeps three characters when the text is at least three long, otherwise one; for example,
        // 0.5 stays "0.5", 0.75 becomes "0.7" and 1 stays "1".
        LValue.text = PlayerPrefs.GetFloat("LValue", 0.5f).ToString().Substring(0, PlayerPrefs.GetFloat("LValue", 0.5f).ToString().Length >= 3 ? 3 : 1);
        RValue.text = PlayerPrefs.GetFloat("RValue", 0.5f).ToString().Substring(0, PlayerPrefs.GetFloat("RValue", 0.5f).ToString().Length >= 3 ? 3 : 1);


        // WaitForSeconds uses scaled time, so the loading and exit delays depend on this reset to
        // 1.
        Time.timeScale = 1;
    }
    public void OnClickExitBtn()
    {
        audioSource.Play();
        // The video ad is hidden right away, while the exit panel opens only after any ad chosen
        // in ShowExit.
        StartCoroutine(ShowExit());
        MyAds.instance.HideVideoAD();
    }
    IEnumerator ShowExit()
    {
        // Custom ads take priority over the Admob exit interstitial, and the 0.2 s wait applies
        // only on the Admob path.
        if (MyAds.instance.ShouldShowAD())
        {
            MyAds.instance.ShowAD();
        }
        else if (Ads.instance.HasAD())
        {
            //展示谷歌的退出插屏;
            Ads.instance.ShowExitAD();
            yield return new WaitForSeconds(0.2f);



        }

        // The exit panel opens on every path, even when no ad is available.
        exitPanel.SetActive(true);

    }
    public void OnCliceSettingBtn()
    {
        audioSource.Play();
        settingPanel.SetActive(true);
        MyAds.instance.HideVideoAD();



    }
    public void OnClickRateBtn()
    {
        audioSource.Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dallevex.snipershootwar");

    }

    public void OnClickMoreBtn()
    {
        audioSource.Play();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=DALLEVEX+Studio");

    }

    public void OnClickPrivacyBtn()
    {
        audioSource.Play();
        Application.OpenURL("https://sites.google.com/view/wawoostudio/home");
    }
    public void OnClickPlayBtn()
    {
        audioSource.Play();
        // Sets panelID to 0 before loading SniperMenu, as BPlay does.
        MyDefine.panelID = 0;
        SceneManager.LoadScene("SniperMenu");
        // LoadScene completes on a later frame, so this call still runs before the scene changes.
        MyAds.instance.HideVideoAD();
    }
    public void OnClickExitYesBtn()
    {
        audioSource.Play();
        Application.Quit();
    }
    public void OnClickExitNoBtn()
    {
        audioSource.Play();
        exitPanel.SetActive(false);
        // Closing the exit panel brings back the video ad that OnClickExitBtn hid.
        MyAds.instance.ShowVideoAD();
    }
    public void OnClickSettingCloseBtn()
    {
        audioSource.Play();
        settingPanel.SetActive(false);
        // Closing the settings panel brings back the video ad that OnCliceSettingBtn hid.
        MyAds.instance.ShowVideoAD();
    }
    public void OnClickLValue()
    {
        // Saved on every change under the same key Start reads, so the label and stored value stay
        // in step.
        PlayerPrefs.SetFloat("LValue", LSlider.value);
        LValue.text = LSlider.value.ToString().Substring(0, LSlider.value.ToString().Length >= 3 ? 3 : 1);


    }
    public void OnClickRValue()
    {
        PlayerPrefs.SetFloat("RValue", RSlider.value);
        RValue.text = RSlider.value.ToString().Substring(0, RSlider.value.ToString().Length >= 3 ? 3 : 1);

    }

    public void OnClickGunShootWar()
    {
        audioSource.Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dallevex.gunshootwar");

    }
    public void OnClickProStrike()
    {
        audioSource.Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dallevex.professionalstriker3d");

    }

    // Update is called once per frame
    void Update()
    {
    }
}
