/*
 * Shows the saved total1 score on this label, or 0 if unset.
 */
using UnityEngine;

public class ScoreMap1 : MonoBehaviour {

	void Start () {
        gameObject.GetComponent<UILabel>().text = "" + PlayerPrefs.GetInt("total1", 0);
	}
}
