using UnityEngine;
using Xunit;

public class WelcomeTests : Scene
{
    [Fact]
    public void LaunchSetupKeepsTheScreenOnGrantsTwoGunsAndReadsTheVolume()
    {
        PlayerPrefs.SetInt("gunType", 8);
        PlayerPrefs.SetFloat("Volum", 0.25f);
        MyDefine.panelID = 2;
        MyDefine.isStoped = true;
        MyDefine.isBack = true;

        Make("Welcome", null, typeof(Welcome));
        Frames();

        Assert.Equal(-1, Screen.sleepTimeout);
        Assert.Equal(8 | 2 | 4, PlayerPrefs.GetInt("gunType"));
        Assert.Equal(0.25f, MyDefine.volumn);
        Assert.Equal(0, MyDefine.panelID);
        Assert.False(MyDefine.isStoped);
        Assert.False(MyDefine.isBack);
    }
}
