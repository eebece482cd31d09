/*
 * Shows and saves the Volum slider value, which defaults to 1, trimmed the same way as the
 * sensitivity labels. On each change it also stores the value in MyDefine.volumn, which buttons
 * read in Start and OnClick. It pushes the value straight to six menu button sounds and to the
 * Music-tagged AudioSource.
 */
using UnityEngine;

public class LVolumeValue : MonoBehaviour {


    void Start()
    {
		string theStr = PlayerPrefs.GetFloat("Volum", 1f).ToString();
		gameObject.GetComponent<UILabel>().text = theStr.Substring (0,theStr.Length>=3?3:1);
    }

    public void OnSliderChange(float value)
    {
        MyDefine.volumn = value;
        PlayerPrefs.SetFloat("Volum", value);
		gameObject.GetComponent<UILabel>().text = value.ToString().Substring (0,value.ToString().Length>=3?3:1);
        GameObject.Find("BBack").GetComponent<UIButtonSound>().volume = value;
        GameObject.Find("BMap").GetComponent<UIButtonSound>().volume = value;
        GameObject.Find("BMore").GetComponent<UIButtonSound>().volume = value;
        GameObject.Find("BPlay").GetComponent<UIButtonSound>().volume = value;
        GameObject.Find("BRank").GetComponent<UIButtonSound>().volume = value;
        GameObject.Find("BSetting").GetComponent<UIButtonSound>().volume = value;
        GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().volume = value;
    }
}
