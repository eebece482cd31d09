/*
 * Drives the map buttons BMap1 to BMap3 and the paging of level blocks shown for the chosen map. A
 * click records the map in MyDefine.mapID, hides the other map buttons and the three rank buttons,
 * and shows the chosen map image. It then picks which block page holds the saved level for that
 * map. Pages appear lazily: destroying blocksToSelect and setting isShow makes Update spawn the
 * page once the old object is gone. ShowNextBlockList and ShowLastBlockList step through pages by
 * the same route.
 */
using UnityEngine;

public class MapPanelButtons : MonoBehaviour {
    /// <summary>
    /// Block page prefabs indexed by blocksListID. The next and last methods keep that index within
    /// 0 to 2.
    /// </summary>
    public GameObject[] blocksList;
    int mapID;
    /// <summary>
    /// Saved level for the clicked map, counted from 1. It is read in OnClick from the key
    /// blockIDMap followed by the map number.
    /// </summary>
    int blockIDMap = 1;
    /// <summary>
    /// Levels per page: with 15, levels 1 to 15 fall on page 0, 16 to 30 on page 1, and 31 to 45 on
    /// page 2.
    /// </summary>
    int blocksOneTime = 15;
    int blocksListID;
    /// <summary>
    /// Set when a page should appear; Update clears it once it has spawned the page.
    /// </summary>
    bool isShow =false;

    void Start()
    {
        // mapID comes from the object name. Any other name leaves it 0, for which OnClick only
        // removes the current page after its shared hiding steps.
        if(gameObject.name == "BMap1")
            mapID = 1;
        else if (gameObject.name == "BMap2")
            mapID = 2;
        else if (gameObject.name == "BMap3")
            mapID = 3;

        GameObject.Find("BPrev").transform.localPosition = new Vector3(-192, 0, 0);

        if (MyDefine.mapID == mapID)
        {
        }
    }

    void ShowBlocksToSelect()
    {
        // Only one page object should exist at a time; it is found by the name blocksToSelect,
        // which this method assigns.
        if (GameObject.Find("blocksToSelect") != null)
            return;
        GameObject blocks = Instantiate(blocksList[blocksListID]) as GameObject;
        // Parenting the page to this button's parent puts it in the same panel as the map buttons;
        // position and scale are reset after the reparent.
        blocks.transform.parent = gameObject.transform.parent;
        blocks.transform.localPosition = new Vector3(0, 0, 0);
        blocks.transform.localScale = new Vector3(1, 1, 1);
        blocks.name = "blocksToSelect";
    }

    public void ShowNextBlockList()
    {
        // On the last page nothing happens. Otherwise the current page is destroyed and Update
        // spawns the next one once it is gone.
        if (blocksListID == 2)
            return;
        Destroy(GameObject.Find("blocksToSelect"));
        blocksListID++;
        isShow = true;
    }
    public void ShowLastBlockList()
    {
        // Mirror of ShowNextBlockList, stopping at page 0.
        if (blocksListID == 0)
            return;
        Destroy(GameObject.Find("blocksToSelect"));
        blocksListID--;
        isShow = true;
    }

    void Update()
    {
        // Destroy takes effect only at the end of the frame, so Find still returns the old page
        // during that frame. Waiting for null here keeps the duplicate check in ShowBlocksToSelect
        // from skipping the new page.
        if (isShow && GameObject.Find("blocksToSelect") == null)
        {
            isShow = false;
            ShowBlocksToSelect();
        }
    }

    void OnClick()
    {
        // Shared state: MenuSceneButtons reads mapID to choose which scene BPlay loads.
        MyDefine.mapID = mapID;
        // Both page arrows start enabled and the rank buttons start hidden; the page checks below
        // then hide whichever arrow cannot move.
        GameObject.Find("BNext").transform.Find("Background").GetComponent<UISprite>().enabled = true;
        GameObject.Find("BNext").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("BPrev").transform.Find("Background").GetComponent<UISprite>().enabled = true;
        GameObject.Find("BPrev").GetComponent<BoxCollider>().enabled = true;

        GameObject.Find("BCityRank").transform.Find("Background").GetComponent<UISprite>().enabled = false;
        GameObject.Find("BCityRank").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("BCityRank").transform.Find("cityScore").GetComponent<UILabel>().enabled = false;

        GameObject.Find("BMilitaryBaseRank").transform.Find("Background").GetComponent<UISprite>().enabled = false;
        GameObject.Find("BMilitaryBaseRank").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("BMilitaryBaseRank").transform.Find("baseScore").GetComponent<UILabel>().enabled = false;

        GameObject.Find("BPierRank").transform.Find("Background").GetComponent<UISprite>().enabled = false;
        GameObject.Find("BPierRank").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("BPierRank").transform.Find("pierScore").GetComponent<UILabel>().enabled = false;

        // This button hides its own background and collider so it cannot be clicked again while
        // its pages are open.
        gameObject.transform.Find("Background").GetComponent<UISprite>().enabled = false;
        gameObject.GetComponent<BoxCollider>().enabled = false;
        gameObject.GetComponent<BoxCollider>().enabled = false;

        // Each branch hides the two other map buttons and shows only the chosen map's image;
        // MenuSceneButtons.BackOperation turns all of these back.
        if (mapID == 2)
        {
            GameObject.Find("BMap1").transform.Find("Background").GetComponent<UISprite>().enabled = false;
            GameObject.Find("BMap1").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("BMap3").transform.Find("Background").GetComponent<UISprite>().enabled = false;
            GameObject.Find("BMap3").GetComponent<BoxCollider>().enabled = false;

            GameObject.Find("map1").GetComponent<UISprite>().enabled = false;
            GameObject.Find("map3").GetComponent<UISprite>().enabled = false;
            GameObject.Find("map2").GetComponent<UISprite>().enabled = true;
        }
        else if (mapID == 1)
        {
            GameObject.Find("BMap2").transform.Find("Background").GetComponent<UISprite>().enabled = false;
            GameObject.Find("BMap2").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("BMap3").transform.Find("Background").GetComponent<UISprite>().enabled = false;
            GameObject.Find("BMap3").GetComponent<BoxCollider>().enabled = false;

            GameObject.Find("map2").GetComponent<UISprite>().enabled = false;
            GameObject.Find("map3").GetComponent<UISprite>().enabled = false;
            GameObject.Find("map1").GetComponent<UISprite>().enabled = true;
        }
        else if (mapID == 3)
        {
            GameObject.Find("BMap2").transform.Find("Background").GetComponent<UISprite>().enabled = false;
            GameObject.Find("BMap2").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("BMap1").transform.Find("Background").GetComponent<UISprite>().enabled = false;
            GameObject.Find("BMap1").GetComponent<BoxCollider>().enabled = false;

            GameObject.Find("map2").GetComponent<UISprite>().enabled = false;
            GameObject.Find("map1").GetComponent<UISprite>().enabled = false;
            GameObject.Find("map3").GetComponent<UISprite>().enabled = true;
        }

        if(mapID == 1 || mapID == 2 || mapID == 3)
        {
            // nowLevel is shared with MenuSceneButtons, where a value of 0 makes BPlay slide to
            // panel 0 instead of loading; the default here is 1.
            MyDefine.nowLevel = PlayerPrefs.GetInt("blockIDMap" + mapID, 1);
            blockIDMap = PlayerPrefs.GetInt("blockIDMap" + mapID, 1);
            // Example: saved level 20 gives (20-1)/15 = 1, the middle page, so both arrows stay
            // enabled. Level 15 gives page 0, and level 31 gives page 2.
            blocksListID = (blockIDMap - 1) / blocksOneTime;

            ButtonDownUp.blocksListID = blocksListID;

            // Any open page is removed first; isShow then lets Update spawn this map's page after
            // the destroy completes.
            if(GameObject.Find("blocksToSelect")!=null)
            {
                Destroy(GameObject.Find("blocksToSelect"));
            }

            isShow = true;
            // Marks the block view as open, so the back button closes it instead of leaving the
            // scene.
            MyDefine.isMapBlocksShowed = true;

            // Page 0 cannot go back and page 2 cannot go forward, so that arrow's sprite and
            // collider are turned off.
            if (blocksListID == 0)
            {
                GameObject.Find("BNext").transform.Find("Background").GetComponent<UISprite>().enabled = true;
                GameObject.Find("BNext").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("BPrev").transform.Find("Background").GetComponent<UISprite>().enabled = false;
                GameObject.Find("BPrev").GetComponent<BoxCollider>().enabled = false;
            }
            else if (blocksListID == 2)
            {
                GameObject.Find("BPrev").transform.Find("Background").GetComponent<UISprite>().enabled = true;
                GameObject.Find("BPrev").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("BNext").transform.Find("Background").GetComponent<UISprite>().enabled = false;
                GameObject.Find("BNext").GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                GameObject.Find("BNext").transform.Find("Background").GetComponent<UISprite>().enabled = true;
                GameObject.Find("BNext").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("BPrev").transform.Find("Background").GetComponent<UISprite>().enabled = true;
                GameObject.Find("BPrev").GetComponent<BoxCollider>().enabled = true;
            }
        }
        else if (mapID == 0)
        {
            // With mapID 0, the click only removes the page, after the shared hiding above.
            Destroy(GameObject.Find("blocksToSelect"));
        }
    }
}
