/*
 * Checks the shop scripts: purchases against saved money and the gunType bits, item paging, labels
 * that show saved counts, the reward video's coin bonus and the leaderboard buttons. MakeShop
 * wires every BuyGuns button to one shared notice and supply labels, plus its gun's own counter
 * and ammo button. Each test seeds PlayerPrefs and runs a first frame so the scripts start, then
 * clicks and reads labels and saved values.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class ShopTests : Scene
{
    static string Text(string label)
    {
        return GameObject.Find(label).GetComponent<UILabel>().text;
    }

    /// <summary>The shop: for each gun its buy button, its hidden BulletLeft display and its ammo button; bombs and medicine.</summary>
    static void MakeShop()
    {
        Add<UILabel>("LabelCoin");
        Notice notice = Make("Notice", null, typeof(UILabel), typeof(Notice)).GetComponent<Notice>();
        UILabel bombs = Add<UILabel>("BombLabel");
        UILabel medicine = Add<UILabel>("MedicineLabel");
        foreach (string gun in new[] { "M4A1", "AW50", "AS50", "Bomb", "Medical" })
        {
            GameObject item = Make(gun);
            GameObject bulletLeft = Hidden("BulletLeft", item);
            UILabel left = Add<UILabel>(gun + "Left", bulletLeft);
            // Bomb and Medical get no ammo button, so the loop skips the null and their buyBullet
            // stays null.
            bool hasAmmo = gun != "Bomb" && gun != "Medical";
            GameObject ammo = hasAmmo ? Button("BBuy" + gun + "Bullet", item, typeof(BuyGuns)) : null;
            foreach (GameObject button in new[] { Button("BBuy" + gun, item, typeof(BuyGuns)), ammo })
            {
                if (button == null)
                    continue;
                BuyGuns buy = button.GetComponent<BuyGuns>();
                buy.notice = notice;
                buy.bombLabel = bombs;
                buy.medicalnumLabel = medicine;
                buy.bulletLeft = left;
                buy.buyBullet = ammo;
                buy.bulletLefts = bulletLeft;
            }
        }
    }

    [Fact]
    public void BuyingAGunTakesItsPriceAddsItsBitAndSwapsToItsAmmo()
    {
        // In gunType 6 the AS50 bit is off, so after the first frame its ammo button is not found,
        // while the owned guns keep theirs.
        PlayerPrefs.SetInt("gunType", 6);
        PlayerPrefs.SetInt("money", 20000);
        MakeShop();
        Frames();
        Assert.Null(GameObject.Find("BBuyAS50Bullet"));
        Assert.NotNull(GameObject.Find("BBuyM4A1Bullet"));
        Assert.NotNull(GameObject.Find("BBuyAW50Bullet"));

        // AS50 costs the full 20000; 6 | 8 gives the saved 14, and its buy button gives way to its
        // ammo button and counter.
        Click(GameObject.Find("BBuyAS50"));
        Assert.Equal(0, PlayerPrefs.GetInt("money"));
        Assert.Equal("0", Text("LabelCoin"));
        Assert.Equal(14, PlayerPrefs.GetInt("gunType"));
        Assert.Null(GameObject.Find("BBuyAS50"));
        Assert.NotNull(GameObject.Find("BBuyAS50Bullet"));
        Assert.NotNull(GameObject.Find("AS50Left"));
        Assert.Equal("You get AS50", Text("Notice"));

        // The notice still shows after 0.5 s and is blank after 1.1 s.
        Frames(1, 0.5f);
        Assert.Equal("You get AS50", Text("Notice"));
        Frames(1, 0.6f);
        Assert.Equal(" ", Text("Notice"));
    }

    [Fact]
    public void AnOwnedGunSaysSoAndCostsNothing()
    {
        PlayerPrefs.SetInt("gunType", 6);
        PlayerPrefs.SetInt("money", 9000);
        MakeShop();
        Frames();
        // Transform.Find reaches the inactive button, which GameObject.Find would miss.
        GameObject buy = GameObject.Find("M4A1").transform.Find("BBuyM4A1").gameObject;
        Assert.False(buy.activeSelf);
        Assert.NotNull(GameObject.Find("M4A1Left"));

        // The shop's pages show their item's button again.
        buy.SetActive(true);
        Click(buy);
        Assert.Equal("You already have the gun!", Text("Notice"));
        Assert.Equal(9000, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void SuppliesAddToTheirCountsAndTooFewCoinsBuyNothing()
    {
        PlayerPrefs.SetInt("gunType", 14);
        PlayerPrefs.SetInt("money", 10000);
        MakeShop();
        Frames();
        // One bomb, one medicine and one pack per gun spend 7500 of the 10000; the notice names
        // the last buy.
        foreach (string name in new[] { "BBuyBomb", "BBuyMedical", "BBuyAS50Bullet", "BBuyAW50Bullet", "BBuyM4A1Bullet" })
            Click(GameObject.Find(name));

        Assert.Equal(new[] { "2", "1", "5", "15", "20" }, new[] { Text("BombLabel"), Text("MedicineLabel"), Text("AS50Left"), Text("AW50Left"), Text("M4A1Left") });
        Assert.Equal(10000 - 500 - 4000 - 1500 - 1200 - 300, PlayerPrefs.GetInt("money"));
        Assert.Equal("You get M4A1 Bullet", Text("Notice"));

        // With 2500 left, a second medicine is refused, and money and Medicalnum stay as they
        // were.
        Click(GameObject.Find("BBuyMedical"));
        Assert.Equal("NO Enough money!", Text("Notice"));
        Assert.Equal(2500, PlayerPrefs.GetInt("money"));
        Assert.Equal(1, PlayerPrefs.GetInt("Medicalnum"));
    }

    [Fact]
    public void ShopPagesStepAndWrapBothWays()
    {
        GameObject[] items = new GameObject[5];
        for (int i = 0; i < 5; i++)
            items[i] = Make("Item" + i);
        shopLeftRight right = Add<shopLeftRight>("BRight");
        shopLeftRight left = Add<shopLeftRight>("BLeft");
        right.objToSell = left.objToSell = items;
        Frames();
        // The first shown item is the script's choice; clicking left one more time than its index
        // reaches item 0 and then wraps to the last. Example: from 2, three clicks give 1, 0, then
        // 4.
        int shown = System.Array.FindIndex(items, item => item.activeSelf);

        for (int i = 0; i <= shown; i++)
            Click(left.gameObject);
        Assert.Equal(new[] { false, false, false, false, true }, System.Array.ConvertAll(items, item => item.activeSelf));
        // Right from the last item wraps to the first.
        Click(right.gameObject);
        Assert.Equal(new[] { true, false, false, false, false }, System.Array.ConvertAll(items, item => item.activeSelf));
    }

    [Fact]
    public void LabelsShowSavedCountsOrTheirDefaults()
    {
        PlayerPrefs.SetInt("money", 1200);
        PlayerPrefs.SetInt("Medicalnum", 3);
        PlayerPrefs.SetInt("AS50num", 7);
        PlayerPrefs.SetInt("M4A1num", 40);
        PlayerPrefs.SetInt("total1", 10);
        PlayerPrefs.SetInt("total2", 20);
        PlayerPrefs.SetInt("total3", 30);
        PlayerPrefs.SetInt("scoreMapFour", 40);
        // Each script fills its label at start; the unsaved AW50 and bomb counts show 10 and 0,
        // Score1 to Score3 show total1 to total3, and Score4 shows scoreMapFour.
        var labels = new (string name, System.Type script)[]
        {
            ("LabelCoin", typeof(Money)), ("Medicine", typeof(MedicineNum)), ("AS50Left", typeof(GunBulletLeft)),
            ("AW50Left", typeof(GunBulletLeft)), ("M4A1Left", typeof(GunBulletLeft)), ("BombLeft", typeof(GunBulletLeft)),
            ("Score1", typeof(ScoreMap1)), ("Score2", typeof(ScoreMap2)), ("Score3", typeof(ScoreMap3)), ("Score4", typeof(ScoreMap4)),
        };
        foreach (var label in labels)
            Make(label.name, null, typeof(UILabel), label.script);
        Frames();
        Assert.Equal(new[] { "1200", "3", "7", "10", "40", "0", "10", "20", "30", "40" }, System.Array.ConvertAll(labels, label => Text(label.name)));
    }

    [Fact]
    public void AFinishedVideoAddsCoinsShownWhenTheirLabelHasRisen()
    {
        PlayerPrefs.SetInt("money", 2500);
        Add<UILabel>("LabelCoin").text = "2500";
        // The +1000 label starts hidden at y -255; the second watcher shares it but is inactive by
        // the time of the click.
        GameObject plus = Make("Plus1000", null, typeof(UILabel), typeof(Coin1000));
        plus.transform.localPosition = new Vector3(-258, -255, 0);
        plus.GetComponent<UILabel>().enabled = false;
        GameObject watch = Button("BWatch", null, typeof(WatchVideoAddCoin));
        GameObject disabled = Button("BWatchOff", null, typeof(WatchVideoAddCoin));
        watch.GetComponent<WatchVideoAddCoin>().theLable = disabled.GetComponent<WatchVideoAddCoin>().theLable = plus;
        Frames();
        disabled.SetActive(false);
        // A rewarded ad is requested first; the click then adds 1000 to the saved money at once.
        Ads.instance.RequestAdmobRewardedAD();

        Click(watch);
        Assert.Equal(3500, PlayerPrefs.GetInt("money"));
        Assert.True(plus.GetComponent<UILabel>().enabled);
        // Over four one-second frames the label rises 520 to y 265 while the coins still show
        // 2500; the fifth frame updates them, hides the label and returns it to -255.
        Frames(4, 1f);
        Assert.Equal(265, plus.transform.localPosition.y, 3);
        Assert.Equal("2500", Text("LabelCoin"));
        Frames(1, 1f);
        Assert.Equal("3500", Text("LabelCoin"));
        Assert.False(plus.GetComponent<UILabel>().enabled);
        Assert.Equal(-255, plus.transform.localPosition.y);
    }

    [Fact]
    public void LeaderboardsSignInFirstThenReportAndShowTheirBoard()
    {
        UILabel status = Add<UILabel>("Status");
        GameObject[] ranks = { Button("rank1", null, typeof(rank1)), Button("rank2", null, typeof(rank2)), Button("rank3", null, typeof(rank3)) };
        ranks[0].GetComponent<rank1>().authenticateLabel = status;
        ranks[1].GetComponent<rank2>().authenticateLabel = status;
        ranks[2].GetComponent<rank3>().authenticateLabel = status;
        Frames();

        // The first click only signs in and shows no board.
        Click(ranks[0]);
        Assert.Equal("Authenticated", status.text);
        Assert.Null(PlayGamesPlatform.Instance.shownLeaderboard);

        // Once signed in, each button reports its own map's total and shows that map's board; the
        // totals differ, so a mixup fails.
        for (int n = 1; n <= 3; n++)
        {
            PlayerPrefs.SetInt("total" + n, 100 * n);
            Click(ranks[n - 1]);
            Assert.Equal("LEADERBOARD_ID_MAP" + n, PlayGamesPlatform.Instance.shownLeaderboard);
            Assert.Equal(100 * n, PlayGamesPlatform.Instance.shownScore);
        }
    }
}
