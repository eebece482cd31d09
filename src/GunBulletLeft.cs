/*
 * Fills its UILabel with a saved ammo or bomb count chosen by the GameObject name. Names that
 * match none of the cases leave the label unchanged.
 */
using UnityEngine;
using DG.Tweening;

public class GunBulletLeft : MonoBehaviour {


	// Use this for initialization
	void Start () {
		if (gameObject.name == "AS50Left") {
			gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("AS50num",0)+"";
		} else if (gameObject.name == "AW50Left") {
			// AW50 ammo shows 10 when nothing is saved, unlike the other counts, which default to
			// 0.
			gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("AW50num",10)+"";
		}
		else if (gameObject.name == "M4A1Left") {
			gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("M4A1num",0)+"";
		}
		else if(gameObject.name == "BombLeft")
		{
			gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("bombnum",0)+"";

		}
	}
}
