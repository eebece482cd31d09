/*
 * xUnit tests of the battle scripts, each building the named and tagged objects that a script
 * looks for, running frames and checking fields afterward. They cover the scope around a sniper
 * shot, an Arctic target crossing between spawn points, a Barrel and a Bomb that damage by
 * distance, and HelpAd trading a rewarded ad for health and time. Enemies are Hits objects tagged
 * AEnemy, so the damage each one lists shows which ones an explosion reached.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BattleTests : Scene
{
    /// <summary>An enemy's part that the project does not hold: it records the damage it is sent.</summary>
    class Hits : MonoBehaviour
    {
        public List<float> damage = new List<float>();

        /// <summary>
        /// The method is private; the stub's Call still finds it by name and passes the damage as
        /// its one argument.
        /// </summary>
        void ApplyDamagePlayer(float d)
        {
            damage.Add(d);
        }
    }

    static Hits Enemy(float x)
    {
        GameObject enemy = Make("Enemy", null, typeof(Hits));
        enemy.tag = "AEnemy";
        enemy.transform.position = new Vector3(x, 0, 0);
        return enemy.GetComponent<Hits>();
    }

    static PlayerHealth Player(float x)
    {
        GameObject player = Make("Player", null, typeof(PlayerHealth));
        player.tag = "Player";
        player.transform.position = new Vector3(x, 0, 0);
        return player.GetComponent<PlayerHealth>();
    }

    [Fact]
    public void AShotLeavesTheScopeAndItsEndReturnsOnlyInAimMode()
    {
        GameObject scope = Make("Scope");
        GameObject aim = Make("Aim", null, typeof(MyAim));
        aim.tag = "MyAim";
        aim.GetComponent<MyAim>().scope = scope;
        GameObject gun = Make("AWP", null, typeof(AWPFireEnd));
        Frames();

        gun.SendMessage("FireStart");
        gun.SendMessage("FireEnd");
        // Once the scope is hidden, a FireEnd outside aim mode must leave it hidden.
        scope.SetActive(false);
        gun.SendMessage("FireEnd");
        Assert.False(scope.activeSelf);

        aim.GetComponent<MyAim>().isInAimMode = true;
        gun.SendMessage("FireEnd");
        Assert.True(scope.activeSelf);
        gun.SendMessage("FireStart");
        Assert.False(scope.activeSelf);
        Assert.True(aim.GetComponent<MyAim>().isInAimMode);
    }

    [Fact]
    public void TargetCrossesToTheOtherSideAtItsSpeedAndGoes()
    {
        GameObject points = Make("ArcticPos");
        string[] names = { "RC", "RR", "RL", "LC", "LL", "LR" };
        for (int i = 0; i < 6; i++)
            Make(names[i], points).transform.localPosition = new Vector3(i < 3 ? 60 : -60, 0, 10 * (i % 3));
        GameObject target = Make("Arctic", null, typeof(Arctic));
        Frames(1, 0f);
        Vector3 start = target.transform.position;
        Assert.Contains(start, System.Array.ConvertAll(names, name => points.transform.Find(name).position));

        Frames(1, 1f);
        // A one-second frame moves the target 2.2 units, which is its speed.
        Assert.Equal(2.2f, Vector3.Distance(start, target.transform.position), 3);
        Vector3 last = target.transform.position;
        while (GameObject.Find("Arctic") != null)
        {
            last = target.transform.position;
            Frames(1, 1f);
        }
        // The last place seen before the target is removed has x of the opposite sign to the start
        // and lies more than 70 from the centre.
        Assert.True(last.x * start.x < 0 && System.Math.Abs(last.x) > 70);
    }

    [Fact]
    public void BarrelExplodesOnceDamagingByDistance()
    {
        GameObject explosion = Hidden("Explosion");
        Barrel barrel = Make("Barrel", null, typeof(AudioSource), typeof(Barrel)).GetComponent<Barrel>();
        barrel.explosion = explosion;
        Hits[] enemies = { Enemy(2), Enemy(4), Enemy(6), Enemy(8) };
        Frames();

        barrel.ApplyDamagePlayer(30);
        Assert.Null(GameObject.Find("Explosion(Clone)"));
        // Together the two hits make 40 damage, and only the second one sets the barrel off.
        barrel.ApplyDamagePlayer(10);
        Assert.Equal(new Vector3(0, 2, 0), GameObject.Find("Explosion(Clone)").transform.position);
        Assert.True(barrel.GetComponent<AudioSource>().isPlaying);
        // Enemies 2, 4, 6 and 8 units from the barrel receive 140, 80, 50 and no damage.
        Assert.Equal(new[] { "140", "80", "50", "" }, System.Array.ConvertAll(enemies, e => string.Join(",", e.damage)));

        barrel.ApplyDamagePlayer(10);
        // A third hit brings no second explosion and no second damage.
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), go => go.name.StartsWith("Explosion("));
        Assert.Single(enemies[0].damage);
        Frames(1, 0.2f);
        Assert.NotNull(GameObject.Find("Barrel"));
        // The barrel outlives the 0.2 s frame and is gone after a further 0.1 s.
        Frames(1, 0.1f);
        Assert.Null(GameObject.Find("Barrel"));
    }

    static GameObject Bomb(float contactX)
    {
        GameObject bomb = Make("Bomb", null, typeof(MeshRenderer), typeof(BoxCollider), typeof(AudioSource), typeof(Bomb));
        bomb.GetComponent<Bomb>().explosion = Hidden("Explosion");
        Frames();
        bomb.SendMessage("OnCollisionEnter", new Collision { contacts = new[] { new ContactPoint { point = new Vector3(contactX, 0, 0) } } });
        return bomb;
    }

    [Fact]
    public void BombExplodesAtTheContactHurtingEnemiesWithinThreeAndThePlayerWithinFour()
    {
        // With the contact at x 10, the enemies lie 2.9 and 3.0 away, and only the one under 3 is
        // hurt. The player, 4.0 away, keeps 100 health.
        Hits near = Enemy(12.9f), far = Enemy(13);
        PlayerHealth player = Player(14);

        GameObject bomb = Bomb(10);
        Assert.False(bomb.GetComponent<MeshRenderer>().enabled || bomb.GetComponent<BoxCollider>().enabled);
        Assert.True(bomb.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(new Vector3(10, 0, 0), GameObject.Find("Explosion(Clone)").transform.position);
        Assert.Equal(new[] { 140f }, near.damage);
        Assert.Empty(far.damage);
        Assert.Equal(100, player.health);

        // At 10.1 the player is 3.9 away and loses 1000, going from 100 to -900.
        Bomb(10.1f);
        Assert.Equal(-900, player.health);
    }

    [Fact]
    public void HelpAdGivesHealthAndTimeOnceThenHides()
    {
        PlayerHealth player = Player(0);
        Level level = Add<Level>("Level");
        GameObject help = Button("BHelp", null, typeof(HelpAd));
        Frames();
        Assert.Same(level, Level.theLevel);

        Ads.instance.RequestAdmobRewardedAD();
        Click(help);
        // Health goes 100 + 50 = 150 and the time left 0 + 40 = 40.
        Assert.Equal(150, player.health);
        Assert.Equal(40, level.timeLeft);
        Assert.False(help.activeSelf);

        // A rewarded ad played after the button has hidden changes neither value.
        Ads.instance.RequestAdmobRewardedAD();
        Ads.instance.ShowRewardedAD();
        Assert.Equal(150, player.health);
        Assert.Equal(40, level.timeLeft);
    }
}
