/*
 * Shows the saved scoreMapFour value on this label, or 0 if unset.
 */
using UnityEngine;

public class ScoreMap4 : MonoBehaviour
{

    void Start()
    {
        gameObject.GetComponent<UILabel>().text = "" + PlayerPrefs.GetInt("scoreMapFour", 0);
    }
}
