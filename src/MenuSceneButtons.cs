/*
 * Handles the menu's buttons, each of which takes an id from its object name. Most ids swap the
 * tab sprites on BNewGame, BMap and BShop and ask the DealButtons on BackGround to slide to the
 * panel with that index. BPlay (id 5) loads the scene for MyDefine.mapID. BBack (id 4), or Escape
 * or Home seen by the BBack instance, either closes the map's block view or returns to the welcome
 * scene. Clicks are ignored while a panel slide runs.
 */
using UnityEngine;

public class MenuSceneButtons : MonoBehaviour {
    /// <summary>
    /// Panel index passed to DealButtons.SetID, or 4 for back and 5 for play. An unrecognised name
    /// leaves it at 0, the same id as BMap.
    /// </summary>
    int id;
    DealButtons db;
    public GameObject loading;
    void Start()
    {
        if (this.gameObject.name == "BBack")
        {
            id = 4;
        }
        else if(this.gameObject.name == "BNewGame")
        {
            id = 3;
        }
        else if (this.gameObject.name == "BMap")
        {
            id = 0;
        }
        else if(this.gameObject.name == "BPlay")
        {
            id = 5;
        }
        else if(this.gameObject.name == "BSetting")
        {
            id = 1;
        }
        else if(this.gameObject.name == "BShop")
        {
            id = 2;
        }
        // Every instance looks up the one shared DealButtons, so BackGround must exist when this
        // Start runs.
        db = GameObject.Find("BackGround").GetComponent<DealButtons>();

        //对应panel是滑动到哪里后结束，那么进入到那个panel，该位置对应的button变成选中状态。
        if (MyDefine.panelID == 0)
        {
            //如果是map按钮的话，那么久变成: SniperUI_19
            if (id == 0)
            {
                gameObject.transform.Find("Background").GetComponent<UISprite>().spriteName = "SniperUI_19";
            }
        }
        else if (MyDefine.panelID == 1)
        {

        }

        // Syncs the click sound with the shared volume, which LVolumeValue changes.
        this.gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
    }
    void Update()       //检测唤醒安卓后退按钮
    {

        // Only the back button's instance polls keys, so one key release calls BackOperation once
        // rather than once per button.
        if (id != 4)
        {
            return;
        }

        if (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Home))
        {
            BackOperation();
        }
    }
    /// <summary>
    /// Reverses MapPanelButtons.OnClick. It removes the page, hides both arrows, re-enables the
    /// rank buttons and all three map buttons, and hides every map image.
    /// </summary>
    void BackOperation()    //back按钮的关闭以及灰化设定,和点击back按钮的相同功能
    {
        //时候是关卡地图界面.是返回关卡介绍界面根本退不到StartMenu界面
        if (MyDefine.isMapBlocksShowed)
        {
            //把显示出来的道关卡的图片给一口吃掉
            if (GameObject.Find("blocksToSelect") != null)
            {
                Destroy(GameObject.Find("blocksToSelect"));
            }

            GameObject.Find("BNext").transform.Find("Background").GetComponent<UISprite>().enabled = false;
            GameObject.Find("BNext").GetComponent<BoxCollider>().enabled = false;

            GameObject.Find("BPrev").transform.Find("Background").GetComponent<UISprite>().enabled = false;
            GameObject.Find("BPrev").GetComponent<BoxCollider>().enabled = false;

            GameObject.Find("BCityRank").transform.Find("Background").GetComponent<UISprite>().enabled = true;
            GameObject.Find("BCityRank").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("BCityRank").transform.Find("cityScore").GetComponent<UILabel>().enabled = true;

            GameObject.Find("BMilitaryBaseRank").transform.Find("Background").GetComponent<UISprite>().enabled = true;
            GameObject.Find("BMilitaryBaseRank").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("BMilitaryBaseRank").transform.Find("baseScore").GetComponent<UILabel>().enabled = true;

            GameObject.Find("BPierRank").transform.Find("Background").GetComponent<UISprite>().enabled = true;
            GameObject.Find("BPierRank").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("BPierRank").transform.Find("pierScore").GetComponent<UILabel>().enabled = true;

            GameObject.Find("BMap1").transform.Find("Background").GetComponent<UISprite>().enabled = true;
            GameObject.Find("BMap1").GetComponent<BoxCollider>().enabled = true;

            GameObject.Find("BMap2").transform.Find("Background").GetComponent<UISprite>().enabled = true;
            GameObject.Find("BMap2").GetComponent<BoxCollider>().enabled = true;

            GameObject.Find("BMap3").transform.Find("Background").GetComponent<UISprite>().enabled = true;
            GameObject.Find("BMap3").GetComponent<BoxCollider>().enabled = true;

            GameObject.Find("map1").GetComponent<UISprite>().enabled = false;
            GameObject.Find("map2").GetComponent<UISprite>().enabled = false;
            GameObject.Find("map3").GetComponent<UISprite>().enabled = false;
            // Clearing the flag means the next back press leaves the menu scene.
            MyDefine.isMapBlocksShowed = false;
        }
        //返回欢迎界面
        else
        {
            // Static MyDefine fields survive LoadLevel, so this flag is still set once the welcome
            // scene runs.
            MyDefine.isBackToWelcome = true;
            Application.LoadLevel("SniperWelcome");
        }
    }
    void OnClick()
    {
        // DealButtons also rejects SetID during a slide. Without this check, the tab sprites would
        // change while the panel does not.
        if (MyDefine.menuPanelIsMoving)
            return;

        this.gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;

        if (id == 5)        //本按钮select按钮的时
        {
            // With nowLevel 0, play slides to panel 0, the one BMap opens, instead of loading a
            // scene.
            if (MyDefine.nowLevel == 0)
            {
                db.SetID(0);
                return;
            }

            //进入不同场景
            if (MyDefine.mapID == 1)
            {
                // The optional loading object is shown before LoadLevel. Map ids 1, 2 and 3 load
                // base, City and MaTou, and any other id loads nothing.
                if (loading != null)
                {
                    loading.gameObject.SetActive(true);
                }
                Application.LoadLevel("base");
            }
            else if (MyDefine.mapID == 2)
            {
                if (loading != null)
                {
                    loading.gameObject.SetActive(true);
                }
                Application.LoadLevel("City");
            }
            else if (MyDefine.mapID == 3)
            {
                if (loading != null)
                {
                    loading.gameObject.SetActive(true);
                }
                Application.LoadLevel("MaTou");
            }
            // Play never changes panels, so the sprite and SetID code below is skipped.
            return;
        }

        if (id == 4)
        {
            BackOperation();
            
            return;
        }

        // Going to panel 2 or 3 clears the block-view flag, so a later back press loads the
        // welcome scene.
        if (id == 2 || id == 3)
            MyDefine.isMapBlocksShowed = false;

        // Each branch sets all three tab sprites together. Id 1 gives every tab the sprite it has
        // when another tab is chosen.
        if (id == 0)
        {
            GameObject.Find("BNewGame").transform.Find("Background").GetComponent<UISprite>().spriteName = "SniperUI_11";
            GameObject.Find("BMap").transform.Find("Background").GetComponent<UISprite>().spriteName = "SniperUI_19";
            GameObject.Find("BShop").transform.Find("Background").GetComponent<UISprite>().spriteName = "SniperUI_09";

        }
        else if (id == 1)
        {
            GameObject.Find("BNewGame").transform.Find("Background").GetComponent<UISprite>().spriteName = "SniperUI_11";
            GameObject.Find("BMap").transform.Find("Background").GetComponent<UISprite>().spriteName = "SniperUI_07";
            GameObject.Find("BShop").transform.Find("Background").GetComponent<UISprite>().spriteName = "SniperUI_09";
        }
        else if (id == 2)
        {
            GameObject.Find("BNewGame").transform.Find("Background").GetComponent<UISprite>().spriteName = "SniperUI_11";
            GameObject.Find("BMap").transform.Find("Background").GetComponent<UISprite>().spriteName = "SniperUI_07";
            GameObject.Find("BShop").transform.Find("Background").GetComponent<UISprite>().spriteName = "SniperUI_20";
        }
        else if (id == 3)
        {
            GameObject.Find("BNewGame").transform.Find("Background").GetComponent<UISprite>().spriteName = "SniperUI_21";
            GameObject.Find("BMap").transform.Find("Background").GetComponent<UISprite>().spriteName = "SniperUI_07";
            GameObject.Find("BShop").transform.Find("Background").GetComponent<UISprite>().spriteName = "SniperUI_09";
        }

        //跳转到show model界面
        db.SetID(id);
    }
}
