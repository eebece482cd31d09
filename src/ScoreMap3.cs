/*
 * Shows the saved total3 score on this label, or 0 if unset.
 */
using UnityEngine;

public class ScoreMap3 : MonoBehaviour
{

    void Start()
    {
        gameObject.GetComponent<UILabel>().text = "" + PlayerPrefs.GetInt("total3", 0);
    }
}
