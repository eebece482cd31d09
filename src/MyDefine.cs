/// <summary>
/// State shared by the scenes for the whole run; Init puts the per-launch part to its start values.
/// </summary>
public static class MyDefine
{
    public static float volumn = 1;
    public static int panelID = 0;
    public static int mapID = 0;
    public static int nowLevel = 0;

    public static bool isBack = false;
    public static bool isBackToWelcome = false;
    public static bool isFightStart = false;
    public static bool isStoped = false;
    public static bool anice = true;
    public static bool isShowExitPanel = false;
    public static bool menuPanelIsMoving = false;
    public static bool isMapBlocksShowed = false;

    // Not reset by Init, so the music started on the first launch never starts twice.
    public static bool sceneMusicOn = false;

    public static void Init()
    {
        volumn = 1;
        panelID = 0;
        mapID = 0;
        nowLevel = 0;

        isBack = false;
        isBackToWelcome = false;
        isFightStart = false;
        isStoped = false;
        anice = true;
        isShowExitPanel = false;
        menuPanelIsMoving = false;
        isMapBlocksShowed = false;
    }
}
