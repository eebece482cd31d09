/*
 * Drives the menu scripts through the Scene base. Helpers build the tab menu and the map panel
 * under the names the scripts look up. Each test runs a first frame, sends OnClick messages, then
 * checks sprites, colliders, panel positions, MyDefine's static flags and the loaded scene name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    /// <summary>A button with a Background sprite and a collider, as the menu's buttons have.</summary>
    static GameObject SpriteButton(string name, params System.Type[] components)
    {
        GameObject button = Button(name, null, components);
        button.AddComponent<BoxCollider>();
        Add<UISprite>("Background", button);
        return button;
    }

    static UISprite Sprite(string button)
    {
        return GameObject.Find(button).transform.Find("Background").GetComponent<UISprite>();
    }

    /// <summary>The menu scene: the panels Panel0 to Panel3 as prefabs, the tabs, back and play.</summary>
    static void MakeMenu()
    {
        Make("Panel");
        // The four panels are inactive objects used as prefabs; their copies appear under Panel
        // with Unity's (Clone) suffix, which PanelCopy looks for.
        DealButtons deal = Add<DealButtons>("BackGround");
        deal.panels = new GameObject[4];
        for (int i = 0; i < 4; i++)
            deal.panels[i] = Hidden("Panel" + i);
        foreach (string name in new[] { "BMap", "BSetting", "BShop", "BNewGame", "BBack", "BPlay" })
            SpriteButton(name, typeof(MenuSceneButtons));
    }

    /// <summary>The map panel: three maps with their level pages Page0 to Page2, rank buttons and the page buttons.</summary>
    static void MakeMaps()
    {
        SpriteButton("BNext", typeof(ButtonDownUp));
        SpriteButton("BPrev", typeof(ButtonDownUp));
        foreach (string rank in new[] { "BCityRank:cityScore", "BMilitaryBaseRank:baseScore", "BPierRank:pierScore" })
            Add<UILabel>(rank.Split(':')[1], SpriteButton(rank.Split(':')[0]));
        for (int map = 1; map <= 3; map++)
        {
            // Each map gets three hidden page holders, each with only its own PageN child, which
            // PageShown finds under blocksToSelect when that page is on screen.
            MapPanelButtons buttons = SpriteButton("BMap" + map, typeof(MapPanelButtons)).GetComponent<MapPanelButtons>();
            buttons.blocksList = new GameObject[3];
            for (int page = 0; page < 3; page++)
                Make("Page" + page, buttons.blocksList[page] = Hidden("Map" + map + "Pages"));
            Add<UISprite>("map" + map).enabled = false;
        }
    }

    static Transform PanelCopy(int id)
    {
        return GameObject.Find("Panel").transform.Find("Panel" + id + "(Clone)");
    }

    /// <summary>
    /// Visible means sprite and collider are both on, so a hidden button neither shows nor takes
    /// clicks.
    /// </summary>
    static bool Shown(string button)
    {
        return Sprite(button).enabled && GameObject.Find(button).GetComponent<BoxCollider>().enabled;
    }

    /// <summary>
    /// GameObject.Find skips inactive objects, so null means no page is on screen.
    /// </summary>
    static bool PageShown(int page)
    {
        GameObject shown = GameObject.Find("blocksToSelect");
        return shown != null && shown.transform.Find("Page" + page) != null;
    }

    [Fact]
    public void TabSlidesItsPanelInOverTwentyFramesAndDropsClicksMeanwhile()
    {
        MyDefine.panelID = 1;
        MakeMenu();
        Frames();
        Assert.Equal(0, PanelCopy(1).localPosition.x);

        Click(GameObject.Find("BShop"));
        Assert.Equal(new[] { "SniperUI_07", "SniperUI_20", "SniperUI_11" }, new[] { Sprite("BMap").spriteName, Sprite("BShop").spriteName, Sprite("BNewGame").spriteName });
        // The new panel starts 800 to the right and moves 40 per frame: 760 after one frame, 0
        // after twenty.
        Assert.Equal(800, PanelCopy(2).localPosition.x);
        Frames();
        Assert.Equal(760, PanelCopy(2).localPosition.x);

        // A tab click during the slide is dropped: no Panel0 copy appears, and BShop stays chosen.
        Click(GameObject.Find("BMap"));
        Assert.Null(PanelCopy(0));
        Assert.Equal("SniperUI_20", Sprite("BShop").spriteName);

        // Frames(19) makes twenty frames in all; the slide only ends one frame later, removing the
        // old Panel1 copy and clearing menuPanelIsMoving.
        Frames(19);
        Assert.Equal(0, PanelCopy(2).localPosition.x);
        Assert.True(MyDefine.menuPanelIsMoving);
        Frames();
        Assert.Null(PanelCopy(1));
        Assert.False(MyDefine.menuPanelIsMoving);
    }

    [Fact]
    public void MapOpensThePageOfItsSavedLevelAndPagesStopAtBothEnds()
    {
        // The level saved for map 2 becomes nowLevel when map 2 opens, and the pages open on page
        // 1.
        PlayerPrefs.SetInt("blockIDMap2", 17);
        MakeMenu();
        MakeMaps();
        Frames();

        Click(GameObject.Find("BMap2"));
        Assert.Equal(2, MyDefine.mapID);
        Assert.Equal(17, MyDefine.nowLevel);
        Assert.True(MyDefine.isMapBlocksShowed);
        // Opening a map hides the rank buttons, their scores and the map buttons, and shows only
        // map2's picture plus both page buttons.
        Assert.False(Shown("BCityRank") || Shown("BMilitaryBaseRank") || Shown("BPierRank"));
        Assert.False(GameObject.Find("cityScore").GetComponent<UILabel>().enabled);
        Assert.False(Shown("BMap1") || Shown("BMap2") || Shown("BMap3"));
        Assert.Equal(new[] { false, true, false }, new[] { GameObject.Find("map1"), GameObject.Find("map2"), GameObject.Find("map3") }.Select(m => m.GetComponent<UISprite>().enabled));
        Assert.True(Shown("BPrev") && Shown("BNext"));
        Frames();
        Assert.True(PageShown(1));

        GameObject next = GameObject.Find("BNext");
        Click(next);
        Frames();
        // Paging takes two frames: the old page goes in the first, the new one shows in the
        // second.
        Assert.Null(GameObject.Find("blocksToSelect"));
        Frames();
        Assert.True(PageShown(2));
        Assert.True(Shown("BPrev") && !Shown("BNext"));
        Click(next);
        Frames(2);
        Assert.True(PageShown(2));

        GameObject prev = GameObject.Find("BPrev");
        // Three clicks from page 2 go one past page 0, showing BPrev stops there, as BNext stopped
        // at page 2.
        for (int i = 0; i < 3; i++)
        {
            Click(prev);
            Frames(2);
        }
        Assert.True(PageShown(0));
        Assert.Equal(0, ButtonDownUp.blocksListID);
        Assert.True(!Shown("BPrev") && Shown("BNext"));
    }

    [Fact]
    public void BackLeavesTheLevelPagesThenTheMenu()
    {
        MakeMenu();
        MakeMaps();
        Frames();
        Click(GameObject.Find("BMap1"));
        Frames();
        GameObject back = GameObject.Find("BBack");

        // The first back only closes the pages and restores the map view, loading no scene; the
        // second leaves for the welcome scene.
        Click(back);
        Frames();
        Assert.Null(GameObject.Find("blocksToSelect"));
        Assert.False(MyDefine.isMapBlocksShowed);
        Assert.True(Shown("BCityRank") && Shown("BMilitaryBaseRank") && Shown("BPierRank"));
        Assert.True(GameObject.Find("pierScore").GetComponent<UILabel>().enabled);
        Assert.True(Shown("BMap1") && Shown("BMap2") && Shown("BMap3"));
        Assert.False(GameObject.Find("map1").GetComponent<UISprite>().enabled);
        Assert.False(Shown("BPrev") || Shown("BNext"));
        Assert.Equal("Test", Application.loadedLevelName);

        Click(back);
        Assert.True(MyDefine.isBackToWelcome);
        Assert.Equal("SniperWelcome", Application.loadedLevelName);
    }

    [Fact]
    public void EscapeKeyGoesBack()
    {
        MakeMenu();
        Frames();
        // Escape released in one frame leaves for the welcome scene, like the last back.
        Frames(1, 0.02f, KeyCode.Escape);
        Assert.Equal("SniperWelcome", Application.loadedLevelName);
    }

    [Fact]
    public void PlayLoadsTheChosenMapWithTheLoadingOverlayOrOpensTheMaps()
    {
        // From panel 2, Play slides in Panel0, the BMap tab's panel, and loads no scene.
        MyDefine.panelID = 2;
        MakeMenu();
        Frames();
        Click(GameObject.Find("BPlay"));
        Assert.Equal(800, PanelCopy(0).localPosition.x);
        Assert.Equal("Test", Application.loadedLevelName);

        UnityEngine.SceneManagement.SceneManager.LoadScene("Test");
        string[] scenes = { "base", "City", "MaTou" };
        for (int map = 1; map <= 3; map++)
        {
            MyDefine.mapID = map;
            MyDefine.nowLevel = 5;
            // The first part leaves a slide running, which would drop the click; mapID then picks
            // the scene: 1 base, 2 City, 3 MaTou.
            MyDefine.menuPanelIsMoving = false;
            MakeMenu();
            GameObject loading = Hidden("Loading");
            GameObject.Find("BPlay").GetComponent<MenuSceneButtons>().loading = loading;
            Frames();
            Click(GameObject.Find("BPlay"));
            Assert.True(loading.activeSelf);
            Assert.Equal(scenes[map - 1], Application.loadedLevelName);
        }
    }
}
