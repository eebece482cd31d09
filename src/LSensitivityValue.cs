/*
 * Shows and saves the LValue slider value, which defaults to 0.5. The label keeps three
 * characters, so 0.456 reads 0.4, or one character if the text is shorter.
 */
using UnityEngine;

public class LSensitivityValue : MonoBehaviour
{


    void Start()
    {
		string theStr = PlayerPrefs.GetFloat("LValue", 0.5f).ToString();
        gameObject.GetComponent<UILabel>().text = theStr.Substring(0, theStr.Length >= 3 ? 3 : 1);
    }

    public void OnSliderChange(float value)
    {
        PlayerPrefs.SetFloat("LValue", value);
		gameObject.GetComponent<UILabel>().text = value.ToString().Substring (0,value.ToString().Length>=3?3:1);
    }
}
