/*
 * Applies the shared button volume and quits the application when clicked.
 */
using UnityEngine;
using DG.Tweening;

public class ExitGame : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {
        GetComponent<UIButtonSound>().volume = MyDefine.volumn;
    }

    void OnClick()
    {
        Application.Quit();
    }

}
