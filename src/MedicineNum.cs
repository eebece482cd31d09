using UnityEngine;
using DG.Tweening;

/// <summary>
/// Shows the saved medicine count in the label.
/// </summary>
public class MedicineNum : MonoBehaviour {


	// Use this for initialization
	void Start () {
		gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("Medicalnum",0)+"";
	}
}
