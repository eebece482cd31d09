/*
 * Restores the saved left and right values to 0.5 and the volume to 1, then pushes the same values
 * into the three sliders and their labels.
 */
using UnityEngine;

public class Reset : MonoBehaviour
{
    public UISlider volumeSlider;
    public UISlider lSlider;
    public UISlider rSlider;

    public UILabel volumeValue;
    public UILabel lValue;
    public UILabel rValue;


    void SetVolumn(float v)
    {
        GetComponent<UIButtonSound>().volume = v;
        Debug.Log("gdgd");
    }
    void OnClick()
    {
        // LValue, RValue and Volum are the keys that Slider, SceneMusic and WelcomUI read back.
        PlayerPrefs.SetFloat("LValue", 0.5f);
        PlayerPrefs.SetFloat("RValue", 0.5f);
        PlayerPrefs.SetFloat("Volum", 1f);


        volumeSlider.sliderValue = 1;
        lSlider.sliderValue = 0.5f;
        rSlider.sliderValue = 0.5f;

        volumeValue.text = "1";
        lValue.text = "0.5";
        rValue.text = "0.5";

    }
}
