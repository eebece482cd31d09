/*
 * Checks the welcome and splash scripts: launch setup, music that outlives scene loads, the play,
 * exit, settings, prompt and link buttons, the sensitivity and volume sliders, and WelcomUI's ad
 * flow. Each test builds only the objects its script looks up and runs a first frame so the
 * scripts start. It then sends clicks or calls WelcomUI's handlers and checks MyDefine, Ads,
 * MyAds, PlayerPrefs and the loaded scene name. Setting MyAds.instance.hasShowLoading first makes
 * WelcomUI skip its two-second loading screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class WelcomeTests : Scene
{
    /// <summary>
    /// A WelcomUI with its three panels hidden and the uGUI sliders and texts it reads.
    /// </summary>
    static WelcomUI MakeWelcomUI()
    {
        WelcomUI ui = Make("WelcomUI", null, typeof(AudioSource), typeof(WelcomUI)).GetComponent<WelcomUI>();
        ui.exitPanel = Hidden("ExitPanel");
        ui.settingPanel = Hidden("SettingPanel");
        ui.loadingPanel = Hidden("LoadingPanel");
        ui.LSlider = Add<UnityEngine.UI.Slider>("LSlider");
        ui.RSlider = Add<UnityEngine.UI.Slider>("RSlider");
        ui.LValue = Add<Text>("LValue");
        ui.RValue = Add<Text>("RValue");
        return ui;
    }

    [Fact]
    public void LaunchSetupKeepsTheScreenOnGrantsTwoGunsAndReadsTheVolume()
    {
        // Flags left set here show what the Welcome script resets in its first frame.
        PlayerPrefs.SetInt("gunType", 8);
        PlayerPrefs.SetFloat("Volum", 0.25f);
        MyDefine.panelID = 2;
        MyDefine.isStoped = true;
        MyDefine.isBack = true;

        Add<Welcome>("Welcome");
        Frames();

        // -1 is Unity's never-sleep timeout; 8 | 2 | 4 is 14, so two gun bits are added and the
        // saved 8 is kept.
        Assert.Equal(-1, Screen.sleepTimeout);
        Assert.Equal(8 | 2 | 4, PlayerPrefs.GetInt("gunType"));
        Assert.Equal(0.25f, MyDefine.volumn);
        Assert.Equal(0, MyDefine.panelID);
        Assert.False(MyDefine.isStoped);
        Assert.False(MyDefine.isBack);
    }

    [Fact]
    public void MusicPlaysOnceAtTheSavedVolumeAndOutlivesSceneLoads()
    {
        // Two Music objects with a scene load between them: only the first plays, at the saved
        // 0.4, and only it answers to the name.
        MyDefine.sceneMusicOn = false;
        PlayerPrefs.SetFloat("Volum", 0.4f);
        GameObject first = Make("Music", null, typeof(AudioSource), typeof(SceneMusic));
        Frames();
        SceneManager.LoadScene("SniperMenu");
        MyDefine.Init();
        GameObject second = Make("Music", null, typeof(AudioSource), typeof(SceneMusic));
        Frames();
        try
        {
            Assert.True(first.GetComponent<AudioSource>().isPlaying);
            Assert.Equal(0.4f, first.GetComponent<AudioSource>().volume);
            Assert.Same(first, GameObject.Find("Music"));
            Assert.False(second.GetComponent<AudioSource>().isPlaying);
        }
        finally
        {
            // The first Music survives scene loads, so it is destroyed and a frame is run to keep
            // it out of later tests.
            Object.Destroy(first);
            Frames();
        }
    }

    [Fact]
    public void SplashEndLoadsTheWelcomeScene()
    {
        GameObject panel = Make("CopyrightPanel", null, typeof(CopyrightPanel));
        Frames();
        // The splash's end message removes the panel by the next frame and loads the welcome
        // scene.
        panel.SendMessage("CopyrightPanelOver");
        Frames();
        Assert.Null(GameObject.Find("CopyrightPanel"));
        Assert.Equal("SniperWelcome", Application.loadedLevelName);
    }

    [Fact]
    public void PlayOpensTheMenuOnItsFirstPanel()
    {
        foreach (System.Type play in new[] { typeof(BPlay), typeof(BHomePlay) })
        {
            MyDefine.panelID = 3;
            // Cleared each round so the check shows that this button loaded SniperMenu.
            Application.loadedLevelName = null;
            GameObject button = Button("Play", null, play);
            Frames();
            Click(button);
            Assert.Equal(0, MyDefine.panelID);
            Assert.Equal("SniperMenu", Application.loadedLevelName);
        }

        // After the loading screen, WelcomUI shows the video ad; its Play hides it as it opens the
        // menu.
        MyAds.instance.hasShowLoading = true;
        WelcomUI ui = MakeWelcomUI();
        Frames();
        MyDefine.panelID = 3;
        Assert.True(MyAds.instance.isVideoADShown);
        ui.OnClickPlayBtn();
        Assert.Equal(0, MyDefine.panelID);
        Assert.Equal("SniperMenu", Application.loadedLevelName);
        Assert.False(MyAds.instance.isVideoADShown);
    }

    [Fact]
    public void PackageCheckStaysInForce()
    {
        // BHomePlay's first frame alone sets these flags, with no click.
        Button("BHomePlay", null, typeof(BHomePlay));
        Frames();
        Assert.True(MyDefine.isFightStart);
        Assert.True(MyDefine.isStoped);
        Assert.False(MyDefine.anice);
    }

    [Fact]
    public void ExitPanelShowsHalfASecondAfterTheClickAndOnlyOnce()
    {
        // Panel and tween start off so the click can be seen turning both on.
        GameObject exitPanel = Make("ExitPanel", null, typeof(TweenScale));
        exitPanel.SetActive(false);
        exitPanel.GetComponent<TweenScale>().enabled = false;
        GameObject exit = Button("BExit", null, typeof(BExit));
        exit.GetComponent<BExit>().exitPanel = exitPanel;
        Frames();

        Click(exit);
        // The panel shows half a second after the click: not at 0.4 s, but at 0.5 s.
        Frames(1, 0.4f);
        Assert.False(exitPanel.activeSelf);
        Frames(1, 0.1f);
        Assert.True(exitPanel.activeSelf);
        Assert.True(exitPanel.GetComponent<TweenScale>().enabled);

        // A click while the panel shows starts nothing that would bring it back.
        Click(exit);
        // Hidden by hand; had the second click queued another show, the panel would be back after
        // 0.5 s.
        exitPanel.SetActive(false);
        Frames(1, 0.5f);
        Assert.False(exitPanel.activeSelf);

        // Yes asks the application to quit; no destroys the whole ExitPanel and clears
        // isShowExitPanel.
        exitPanel.SetActive(true);
        MyDefine.isShowExitPanel = true;
        GameObject no = Button("BExitNo", exitPanel, typeof(BExitNo));
        GameObject yes = Button("ExitGame", exitPanel, typeof(ExitGame));
        Frames();
        Click(yes);
        Assert.True(Application.quitRequested);
        Click(no);
        Frames();
        Assert.Null(GameObject.Find("ExitPanel"));
        Assert.False(MyDefine.isShowExitPanel);
    }

    [Fact]
    public void WelcomeScreenExitTakesTheExitAdBeforeThePanel()
    {
        MyAds.instance.hasShowLoading = true;
        WelcomUI ui = MakeWelcomUI();
        Frames();
        // With an exit ad loaded, the first exit click plays it, hides the video ad and shows the
        // panel 0.2 s later.
        Ads.instance.RequestAdmobGameOverAD();

        ui.OnClickExitBtn();
        Assert.False(Ads.instance.HasAD());
        Assert.False(MyAds.instance.isVideoADShown);
        Assert.False(ui.exitPanel.activeSelf);
        Frames(1, 0.2f);
        Assert.True(ui.exitPanel.activeSelf);

        // Closing with no brings the video ad back.
        ui.OnClickExitNoBtn();
        Assert.False(ui.exitPanel.activeSelf);
        Assert.True(MyAds.instance.isVideoADShown);

        // With no exit ad left the panel shows at once.
        ui.OnClickExitBtn();
        Assert.True(ui.exitPanel.activeSelf);
        ui.OnClickExitYesBtn();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void PromptButtonsCloseTheirPanel()
    {
        // Each button destroys its parent prompt; after all three, showRatePanel is saved as 0.
        PlayerPrefs.SetInt("showRatePanel", 1);
        foreach (System.Type close in new[] { typeof(Later), typeof(ButttonCancel), typeof(DontShow) })
        {
            GameObject prompt = Make("Prompt");
            GameObject button = Button("Close", prompt, close);
            Frames();
            Click(button);
            Frames();
            Assert.Null(GameObject.Find("Prompt"));
        }
        Assert.Equal(0, PlayerPrefs.GetInt("showRatePanel", 1));
    }

    [Fact]
    public void LinksOpenTheirOwnAddresses()
    {
        MyAds.instance.hasShowLoading = true;
        WelcomUI ui = MakeWelcomUI();
        // Link_GunFireDefense has no WelcomUI twin. Every address starts with https and differs
        // from all the others, and each twin opens its button's address.
        var links = new (System.Type button, string welcomeMethod)[]
        {
            (typeof(Rate), "OnClickRateBtn"), (typeof(BMore), "OnClickMoreBtn"), (typeof(BPrivacy), "OnClickPrivacyBtn"),
            (typeof(Link_GunShootWar), "OnClickGunShootWar"), (typeof(Link_ProStriker), "OnClickProStrike"),
            (typeof(Link_GunFireDefense), null),
        };
        var addresses = new HashSet<string>();
        foreach (var link in links)
        {
            GameObject button = Button(link.button.Name, null, link.button);
            Frames();
            Click(button);
            Assert.StartsWith("https://", Application.openedURL);
            Assert.True(addresses.Add(Application.openedURL));
            string address = Application.openedURL;
            if (link.welcomeMethod != null)
            {
                // Cleared first so the equality shows the handler opened the address itself.
                Application.openedURL = null;
                ui.gameObject.SendMessage(link.welcomeMethod);
                Assert.Equal(address, Application.openedURL);
            }
        }
        Assert.Equal(links.Length, addresses.Count);
    }

    [Fact]
    public void SettingsOpen()
    {
        // BSetting sets panelID 1 and loads the scene named menu.
        GameObject button = Button("BSetting", null, typeof(BSetting));
        Frames();
        Click(button);
        Assert.Equal(1, MyDefine.panelID);
        Assert.Equal("menu", Application.loadedLevelName);

        GameObject panel = Make("Panel");
        Transform prefab = Hidden("SettingPanel").transform;
        // The prefab is inactive at scale 2, so an active copy at scale 1 shows that Setting
        // resets both, and it makes the copy only while isStoped is off.
        prefab.localScale = new Vector3(2, 2, 2);
        Setting setting = Button("Setting", null, typeof(Setting)).GetComponent<Setting>();
        setting.settingPanel = prefab.gameObject;
        Frames();
        MyDefine.isStoped = true;
        Click(setting.gameObject);
        Assert.Null(panel.transform.Find("SettingPanel(Clone)"));
        MyDefine.isStoped = false;
        Click(setting.gameObject);
        Transform copy = panel.transform.Find("SettingPanel(Clone)");
        Assert.Equal(new Vector3(1, 1, 1), copy.localScale);
        Assert.True(copy.gameObject.activeSelf);

        MyAds.instance.hasShowLoading = true;
        WelcomUI ui = MakeWelcomUI();
        Frames();
        // WelcomUI's settings panel hides the video ad while open and brings it back on close.
        ui.OnCliceSettingBtn();
        Assert.True(ui.settingPanel.activeSelf);
        Assert.False(MyAds.instance.isVideoADShown);
        ui.OnClickSettingCloseBtn();
        Assert.False(ui.settingPanel.activeSelf);
        Assert.True(MyAds.instance.isVideoADShown);
    }

    [Fact]
    public void SlidersAndLabelsShowSaveAndSpreadTheValues()
    {
        // Only the sensitivities are saved; the volume slider falls back to 1.
        PlayerPrefs.SetFloat("LValue", 0.25f);
        PlayerPrefs.SetFloat("RValue", 0.75f);
        UISlider lSlider = Make("LSlider", null, typeof(UISlider), typeof(Slider)).GetComponent<UISlider>();
        UISlider rSlider = Make("RSlide", null, typeof(UISlider), typeof(Slider)).GetComponent<UISlider>();
        UISlider volume = Make("VolumeSlider", null, typeof(UISlider), typeof(Slider)).GetComponent<UISlider>();
        UILabel lLabel = Make("LLabel", null, typeof(UILabel), typeof(LSensitivityValue)).GetComponent<UILabel>();
        UILabel rLabel = Make("RLabel", null, typeof(UILabel), typeof(RSensitivityValue)).GetComponent<UILabel>();
        UILabel vLabel = Make("VLabel", null, typeof(UILabel), typeof(LVolumeValue)).GetComponent<UILabel>();
        string[] buttons = { "BBack", "BMap", "BMore", "BPlay", "BRank", "BSetting" };
        foreach (string name in buttons)
            Button(name);
        GameObject music = Make("Music", null, typeof(AudioSource));
        music.tag = "Music";
        Frames();

        Assert.Equal(new[] { 0.25f, 0.75f, 1f }, new[] { lSlider.sliderValue, rSlider.sliderValue, volume.sliderValue });
        // Labels cut values to one decimal without rounding: 0.25 shows 0.2 and 0.75 shows 0.7.
        Assert.Equal(new[] { "0.2", "0.7", "1" }, new[] { lLabel.text, rLabel.text, vLabel.text });

        // Each label script saves its value on OnSliderChange; the volume one also sets
        // MyDefine.volumn, the Music-tagged source and each listed button's click-sound volume.
        lLabel.gameObject.SendMessage("OnSliderChange", 0.5f);
        rLabel.gameObject.SendMessage("OnSliderChange", 1f);
        vLabel.gameObject.SendMessage("OnSliderChange", 0.75f);
        Assert.Equal(new[] { "0.5", "1", "0.7" }, new[] { lLabel.text, rLabel.text, vLabel.text });
        Assert.Equal(new[] { 0.5f, 1f, 0.75f }, new[] { PlayerPrefs.GetFloat("LValue"), PlayerPrefs.GetFloat("RValue"), PlayerPrefs.GetFloat("Volum") });
        Assert.Equal(0.75f, MyDefine.volumn);
        Assert.Equal(0.75f, music.GetComponent<AudioSource>().volume);
        foreach (string name in buttons)
            Assert.Equal(0.75f, GameObject.Find(name).GetComponent<UIButtonSound>().volume);

        // WelcomUI's texts show the values just saved; its handlers save the uGUI slider values
        // and show them cut the same way.
        WelcomUI ui = MakeWelcomUI();
        Frames();
        Assert.Equal(new[] { "0.5", "1" }, new[] { ui.LValue.text, ui.RValue.text });
        ui.LSlider.value = 0.75f;
        ui.RSlider.value = 0.25f;
        ui.OnClickLValue();
        ui.OnClickRValue();
        Assert.Equal(new[] { "0.7", "0.2" }, new[] { ui.LValue.text, ui.RValue.text });
        Assert.Equal(new[] { 0.75f, 0.25f }, new[] { PlayerPrefs.GetFloat("LValue"), PlayerPrefs.GetFloat("RValue") });
    }

    [Fact]
    public void ResetPutsTheDefaultsBack()
    {
        PlayerPrefs.SetFloat("LValue", 0.1f);
        PlayerPrefs.SetFloat("RValue", 0.9f);
        PlayerPrefs.SetFloat("Volum", 0.2f);
        // Reset restores 0.5, 0.5 and 1 to PlayerPrefs, the sliders and the labels alike.
        Reset reset = Button("Reset", null, typeof(Reset)).GetComponent<Reset>();
        reset.lSlider = Add<UISlider>("LSlider");
        reset.rSlider = Add<UISlider>("RSlide");
        reset.volumeSlider = Add<UISlider>("VolumeSlider");
        reset.lValue = Add<UILabel>("LLabel");
        reset.rValue = Add<UILabel>("RLabel");
        reset.volumeValue = Add<UILabel>("VLabel");
        Frames();
        Click(reset.gameObject);

        Assert.Equal(new[] { 0.5f, 0.5f, 1f }, new[] { PlayerPrefs.GetFloat("LValue"), PlayerPrefs.GetFloat("RValue"), PlayerPrefs.GetFloat("Volum") });
        Assert.Equal(new[] { 0.5f, 0.5f, 1f }, new[] { reset.lSlider.sliderValue, reset.rSlider.sliderValue, reset.volumeSlider.sliderValue });
        Assert.Equal(new[] { "0.5", "0.5", "1" }, new[] { reset.lValue.text, reset.rValue.text, reset.volumeValue.text });
    }

    [Fact]
    public void FirstVisitShowsLoadingForTwoSecondsThenRequestsTheAds()
    {
        WelcomUI ui = MakeWelcomUI();
        // Loading lasts 2 s. At 0.02 + 1.9 = 1.92 s it still shows and no banner is up. At 2.02 s
        // it is gone: hasShowLoading is set, the banner shows, HasAD and HasRewardedAD both report
        // a loaded ad, and the video ad is shown.
        Frames();
        Frames(1, 1.9f);
        Assert.True(ui.loadingPanel.activeSelf);
        Assert.False(Ads.instance.bannerShown);
        Frames(1, 0.1f);
        Assert.False(ui.loadingPanel.activeSelf);
        Assert.True(MyAds.instance.hasShowLoading);
        Assert.True(Ads.instance.bannerShown);
        Assert.True(Ads.instance.HasAD());
        Assert.True(Ads.instance.HasRewardedAD());
        Assert.True(MyAds.instance.isVideoADShown);
    }

    [Fact]
    public void AdsAreRequestedOnlyWhenTheAdmobValueIsNotZero()
    {
        // With ShowAdmobADValue 0 the banner still shows, but HasAD and HasRewardedAD both report
        // no ad.
        Ads.instance.ShowAdmobADValue = 0;
        MakeWelcomUI();
        Frames();
        Frames(1, 2f);
        Assert.True(Ads.instance.bannerShown);
        Assert.False(Ads.instance.HasAD());
        Assert.False(Ads.instance.HasRewardedAD());
    }

    [Fact]
    public void LaterVisitsShowTheAdsAtOnce()
    {
        // Once the loading screen has been seen, the banner and the video ad show in the first
        // frame.
        MyAds.instance.hasShowLoading = true;
        WelcomUI ui = MakeWelcomUI();
        Frames();
        Assert.False(ui.loadingPanel.activeSelf);
        Assert.True(Ads.instance.bannerShown);
        Assert.True(MyAds.instance.isVideoADShown);
    }
}
