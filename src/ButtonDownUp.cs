using UnityEngine;

/// <summary>
/// The Next and Prev buttons of the level pages: a click pages the chosen map's MapPanelButtons.
/// </summary>
public class ButtonDownUp : MonoBehaviour
{
    /// <summary>
    /// The page shown, set by MapPanelButtons when a map is chosen; pages run 0 to 2.
    /// </summary>
    public static int blocksListID = 0;

    void OnClick()
    {
        MapPanelButtons map = GameObject.Find("BMap" + MyDefine.mapID).GetComponent<MapPanelButtons>();
        if (gameObject.name == "BNext" && blocksListID < 2)
        {
            map.ShowNextBlockList();
            blocksListID++;
        }
        else if (gameObject.name == "BPrev" && blocksListID > 0)
        {
            map.ShowLastBlockList();
            blocksListID--;
        }

        // Prev is hidden on the first page and Next on the last, as a map click does.
        Show("BPrev", blocksListID != 0);
        Show("BNext", blocksListID != 2);
    }

    static void Show(string button, bool shown)
    {
        GameObject.Find(button).transform.Find("Background").GetComponent<UISprite>().enabled = shown;
        GameObject.Find(button).GetComponent<BoxCollider>().enabled = shown;
    }
}
