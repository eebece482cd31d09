/*
 * Starts the background music once at the saved volume and keeps this object across scene loads.
 */
using UnityEngine;
using DG.Tweening;

public class SceneMusic : MonoBehaviour
{



    void Awake()
    {


        // MyDefine.sceneMusicOn stops later copies of this object from playing or persisting, so
        // only one track runs.
        if (!MyDefine.sceneMusicOn)
        {

            gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Volum", 1f);
            gameObject.GetComponent<AudioSource>().Play();

            DontDestroyOnLoad(gameObject);
            MyDefine.sceneMusicOn = true;
        }




    }
    // Use this for initialization
    void Start()
    {

    }

}
