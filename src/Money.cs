using UnityEngine;
using DG.Tweening;

/// <summary>
/// Shows the saved coin total in the label.
/// </summary>
public class Money : MonoBehaviour {


	// Use this for initialization
	void Start () {
		gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("money",0)+"";
	}
}
