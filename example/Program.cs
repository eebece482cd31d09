/*
 * Drives the game's first two scenes without the engine: it builds the objects that the scripts
 * look up by name, advances time with EngineLoop.RunFrame and stands in for clicks by sending
 * OnClick. The welcome part adds the music and the Play button, runs one frame and clicks Play.
 * The menu part builds the coin, notice and bomb labels, four inactive panel prefabs for
 * DealButtons with a buy button inside the shop prefab, and the four tab buttons. It then reports
 * which panel sits at x 0, clicks the shop tab, lets the slide run and clicks buy twice, the
 * second time with 1000 saved coins.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part for the game's first scenes. It makes the objects by the
/// names the scripts look up, runs frames and clicks; the game's own scripts do the rest.
/// </summary>
public static class Program
{
    /// <summary>
    /// The order matters: index 2 is the shop panel that gets the buy button, and the tab names
    /// further down follow the same order.
    /// </summary>
    static readonly string[] panelNames = { "MapPanel", "SettingPanel", "ShopPanel", "NewGamePanel" };

    static GameObject Make(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        // A null parent leaves the object at the scene's root.
        if (parent != null)
            go.transform.parent = parent.transform;
        return go;
    }

    static void Frames(int count)
    {
        // Each frame lasts 0.02 s, so Frames(21) moves game time on by 0.42 s.
        for (int i = 0; i < count; i++)
            EngineLoop.RunFrame(0.02f);
    }

    static string PanelShown(GameObject panel)
    {
        // The first name in panelNames whose copy sits at x 0 wins, and "none" comes back when no
        // copy is there, as before DealButtons has made any.
        foreach (string name in panelNames)
        {
            // Instantiate names a copy with a "(Clone)" suffix, so only copies are matched, never
            // the inactive prefabs.
            Transform shown = panel.transform.Find(name + "(Clone)");
            if (shown != null && shown.localPosition.x == 0)
                return name;
        }
        return "none";
    }

    public static void Main()
    {
        // The welcome scene.
        Make("Welcome").AddComponent<Welcome>();
        GameObject music = Make("Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<SceneMusic>();
        GameObject play = Make("BPlay");
        play.AddComponent<BPlay>();
        // One frame gives the new components their Awake, OnEnable, Start and Update calls before
        // the music is checked.
        Frames(1);
        Console.WriteLine("Welcome: music playing " + music.GetComponent<AudioSource>().isPlaying);
        // SendMessage calls OnClick on every component of BPlay that defines it.
        play.SendMessage("OnClick");
        // loadedLevelName holds the name of the last scene asked for, since no scene is actually
        // loaded.
        Console.WriteLine("Play: scene " + Application.loadedLevelName + " asked for, panel " + MyDefine.panelID);

        // The menu scene: the panels are prefabs, kept inactive until DealButtons copies them.
        GameObject panel = Make("Panel");
        GameObject coins = Make("LabelCoin", panel);
        coins.AddComponent<UILabel>();
        coins.AddComponent<Money>();
        GameObject notice = Make("Notice", panel);
        notice.AddComponent<UILabel>();
        notice.AddComponent<Notice>();
        GameObject bombs = Make("BombLeft", panel);
        bombs.AddComponent<UILabel>();
        bombs.AddComponent<GunBulletLeft>();

        DealButtons dealButtons = Make("BackGround").AddComponent<DealButtons>();
        // The array is filled before the next frame, so DealButtons already sees it when it wakes.
        dealButtons.panels = new GameObject[panelNames.Length];
        for (int i = 0; i < panelNames.Length; i++)
        {
            dealButtons.panels[i] = Make(panelNames[i]);
            // Inactive prefabs are skipped by GameObject.Find, while Instantiate gives an active
            // copy.
            dealButtons.panels[i].SetActive(false);
        }
        // The buy button is a child of the inactive shop prefab. GameObject.Find can therefore
        // reach only a copy, whose name stays BBuyBomb because only the copy's root gets
        // "(Clone)".
        BuyGuns buyBomb = Make("BBuyBomb", dealButtons.panels[2]).AddComponent<BuyGuns>();
        // Copies are memberwise, so a copied button keeps these same notice and label references.
        buyBomb.notice = notice.GetComponent<Notice>();
        buyBomb.bombLabel = bombs.GetComponent<UILabel>();

        foreach (string name in new[] { "BMap", "BSetting", "BShop", "BNewGame" })
        {
            GameObject tab = Make(name);
            tab.AddComponent<MenuSceneButtons>();
            tab.AddComponent<UIButtonSound>();
            Make("Background", tab).AddComponent<UISprite>();
        }
        Frames(1);
        Console.WriteLine("Menu: panel shown " + PanelShown(panel));

        GameObject.Find("BShop").SendMessage("OnClick");
        Frames(21);
        Console.WriteLine("Shop tab: panel shown " + PanelShown(panel) + " after its slide");

        // This finds the button inside the shop panel's active copy, not the one in the prefab.
        GameObject buy = GameObject.Find("BBuyBomb");
        buy.SendMessage("OnClick");
        Console.WriteLine("Buy bombs: notice \"" + notice.GetComponent<UILabel>().text + "\", coins " + coins.GetComponent<UILabel>().text + ", bombs " + bombs.GetComponent<UILabel>().text);
        // The saved coin count is set directly, so the second click runs with a balance of 1000.
        PlayerPrefs.SetInt("money", 1000);
        buy.SendMessage("OnClick");
        Console.WriteLine("Buy bombs with 1000 coins: notice \"" + notice.GetComponent<UILabel>().text + "\", coins " + coins.GetComponent<UILabel>().text + ", bombs " + bombs.GetComponent<UILabel>().text);
    }
}
