/*
 * Closes the exit dialog by destroying this button's parent and clears MyDefine.isShowExitPanel,
 * applying the shared button volume.
 */
using UnityEngine;
using DG.Tweening;

public class BExitNo : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {
        GetComponent<UIButtonSound>().volume = MyDefine.volumn;
    }

    void OnClick()
    {
        GetComponent<UIButtonSound>().volume = MyDefine.volumn;

        Destroy(gameObject.transform.parent.gameObject);
        MyDefine.isShowExitPanel = false;
    }
}
