/*
 * Initializes MyDefine, keeps the screen awake, grants the weapons in gunType bits 1 and 2 (value
 * 6) while keeping other owned bits, and loads the saved volume into MyDefine.volumn.
 */
using UnityEngine;
using DG.Tweening;

public class Welcome : MonoBehaviour
{
    void Awake()
    {
        MyDefine.Init();
        Screen.sleepTimeout = -1;

        PlayerPrefs.SetInt("gunType", PlayerPrefs.GetInt("gunType", 0) | 6);


    }
    // Use this for initialization
    void Start()
    {
        MyDefine.volumn = PlayerPrefs.GetFloat("Volum", 1);

        MyDefine.isBack = false;



    }

}
