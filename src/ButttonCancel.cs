/*
 * Closes a dialog by destroying this button's parent object, applying the shared button volume on
 * start and on click.
 */
using UnityEngine;
using DG.Tweening;

public class ButttonCancel : MonoBehaviour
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


    }
}
