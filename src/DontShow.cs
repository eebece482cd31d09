/*
 * On click, it syncs its sound to MyDefine.volumn, saves showRatePanel as 0 and destroys its
 * parent object.
 */
using UnityEngine;

public class DontShow : MonoBehaviour
{

    void Start()
    {
        gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
    }

    void OnClick()
    {
        gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
        PlayerPrefs.SetInt("showRatePanel", 0);
        Destroy(gameObject.transform.parent.gameObject);
    }
}
