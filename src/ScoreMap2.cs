/*
 * Shows the saved total2 score on this label, or 0 if unset.
 */
using UnityEngine;

public class ScoreMap2 : MonoBehaviour
{

    void Start()
    {
        gameObject.GetComponent<UILabel>().text = "" + PlayerPrefs.GetInt("total2", 0);//TotalScoreForMapTwo
    }
}
