/*
 * When MyDefine.isStoped is false, a click instantiates the setting panel prefab under the object
 * named Panel.
 */
using UnityEngine;
using DG.Tweening;

public class Setting : MonoBehaviour
{
    public GameObject settingPanel;

    // Use this for initialization
    void Start()
    {

        GetComponent<UIButtonSound>().volume = MyDefine.volumn;
    }

    void OnClick()
    {
        if (!MyDefine.isStoped)
        {

            GameObject panel = GameObject.Instantiate(settingPanel) as GameObject;
            panel.transform.parent = GameObject.Find("Panel").transform;
            // Setting transform.parent keeps the world scale and position, so local scale and
            // position are reset to 1 and (0, 0, -10) afterwards.
            panel.transform.localScale = new Vector3(1, 1, 1);

            panel.transform.localPosition = new Vector3(0, 0, -10);
        }
    }
}
