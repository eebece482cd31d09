/*
 * Loads a UISlider's starting value from PlayerPrefs in Awake, choosing the key by GameObject
 * name.
 */
using UnityEngine;

public class Slider : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        // Only LSlider and RSlide map to LValue and RValue; any other name reads Volum, with a
        // default of 1.
        if (gameObject.name == "LSlider")
        {
            gameObject.GetComponent<UISlider>().sliderValue = PlayerPrefs.GetFloat("LValue", 0.5f);
        }
        else if (gameObject.name == "RSlide")
        {
            gameObject.GetComponent<UISlider>().sliderValue = PlayerPrefs.GetFloat("RValue", 0.5f);
        }
        else
        {
            gameObject.GetComponent<UISlider>().sliderValue = PlayerPrefs.GetFloat("Volum", 1f);
        }
    }

}
