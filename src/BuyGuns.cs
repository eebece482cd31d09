/*
 * Sets up a shop button from its GameObject name; on click it spends saved money on either a
 * one-time weapon or an item that can be bought again. Weapon ownership is a bit mask under
 * gunType: value 2 for M4A1, 4 for AW50 and 8 for AS50. Owned weapons hide their buy button and
 * show the BulletLeft sibling, and each ammo button stays hidden until its weapon bit is set.
 * Items add to their own PlayerPrefs counters and refresh a label.
 */
using UnityEngine;


public class BuyGuns : MonoBehaviour {
	public Notice notice;
	bool hasTheGun = false;
	/// <summary>
	/// True for weapons, which set their gun bit once; items set this to false so they can be
	/// bought repeatedly.
	/// </summary>
	bool canBuyOnce = true;
	int price=2000;
	int gunType;
	int gun;
	string gunName;
	public UILabel medicalnumLabel;
	public UILabel bombLabel;
	public UILabel bulletLeft;
	public GameObject buyBullet;
	public GameObject bulletLefts;
	void Start () {
		gunType=PlayerPrefs.GetInt ("gunType",0);
		if (gameObject.name == "BBuyBomb") {
			price = 500;
			gun = 1;
			gunName = "two Bomb";
			canBuyOnce = false;
			hasTheGun = false;

		} else if (gameObject.name == "BBuyM4A1") {
			price = 6000;
			gun =   2;
			gunName = "M4A1";
		
			// Tests bit 1; for example, gunType 6 (binary 110) has bits 1 and 2 set, so both M4A1
			// and AW50 count as owned.
			if (((gunType >> 1) & 1) == 1) {
				hasTheGun = true;
			}
		} else if (gameObject.name == "BBuyAW50") {
			price = 10000;
			gun = 4;
			gunName = "AW50";
			
			if (((gunType >> 2) & 1) == 1) {
				hasTheGun = true;
			}
		} else if (gameObject.name == "BBuyAS50") {
			price = 20000;
			gun = 8;
			gunName = "AS50";
		
			if (((gunType >> 3) & 1) == 1) {
				hasTheGun = true;
			}
		} else if (gameObject.name == "BBuyMedical") {
			price=4000;
			gunName = "medicine";
			hasTheGun = false;
			gun = 0;
			canBuyOnce = false;
		} else if (gameObject.name == "BBuyAS50Bullet") {
			// Ammo buttons are deactivated unless their weapon bit is set, so AS50 ammo needs
			// value 8 in gunType.
			if (((gunType >> 3) & 1) != 1) {
				gameObject.SetActive (false);
			}
			price = 1500;
			gunName = "AS50 Bullet";
			hasTheGun = false;
			gun = 0;
			canBuyOnce = false;
		}else if (gameObject.name == "BBuyAW50Bullet") {
			if (((gunType >> 2) & 1) != 1) {
				gameObject.SetActive (false);
			}
			price = 1200;
			gunName = "AW50 Bullet";
			hasTheGun = false;
			gun = 0;
			canBuyOnce = false;
		}else if (gameObject.name == "BBuyM4A1Bullet") {
			if (((gunType >> 1) & 1) != 1) {
				gameObject.SetActive (false);
			}
			price = 300;
			gunName = "M4A1 Bullet";
			hasTheGun = false;
			gun = 0;
			canBuyOnce = false;
		}

		// An owned weapon swaps its buy button for the parent's BulletLeft child. A name matching
		// none of the cases keeps the default price of 2000 and gun 0.
		if (hasTheGun) {
			gameObject.SetActive (false);
			gameObject.transform.parent.Find ("BulletLeft").gameObject.SetActive (true);
		}
	}
	void OnClick () {
		if (hasTheGun) {
			notice.Show("You already have the gun!");
			return;
		}
		// Money is read from PlayerPrefs on every click, so purchases made by other buttons are
		// counted; for example, 6500 coins spent on the M4A1 at 6000 leaves 500.
		if (PlayerPrefs.GetInt ("money", 0) >=price) {
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money", 0)-price);
			GameObject.Find ("LabelCoin").GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("money", 0) + "";

			if (canBuyOnce) {
				hasTheGun = true;
				// OR-ing in the bit keeps weapons already owned; buying the AW50 with gunType 2
				// stores 6.
				PlayerPrefs.SetInt ("gunType", PlayerPrefs.GetInt ("gunType", 0) | gun);
				buyBullet.gameObject.SetActive(true);
				bulletLefts.gameObject.SetActive(true);
				gameObject.SetActive (false);
			}
			else
			if(gameObject.name == "BBuyBomb")
			{
				PlayerPrefs.SetInt ("bombnum", PlayerPrefs.GetInt ("bombnum", 0)+2);
				bombLabel.text=""+PlayerPrefs.GetInt("bombnum",0);
			}
			else if(gameObject.name == "BBuyMedical")
			{
				PlayerPrefs.SetInt ("Medicalnum", PlayerPrefs.GetInt ("Medicalnum", 0)+1);
				medicalnumLabel.text=""+ PlayerPrefs.GetInt("Medicalnum",0);
			}
			else if(gameObject.name == "BBuyAS50Bullet")
			{
				PlayerPrefs.SetInt ("AS50num",PlayerPrefs.GetInt("AS50num",0)+5);
				bulletLeft.text=""+PlayerPrefs.GetInt("AS50num",0);
			}
			else if(gameObject.name == "BBuyAW50Bullet")
			{
				// AW50 ammo starts from a default of 10 when nothing is saved, the same default
				// GunBulletLeft shows.
				PlayerPrefs.SetInt ("AW50num",PlayerPrefs.GetInt("AW50num",10)+5);
				bulletLeft.text=""+PlayerPrefs.GetInt("AW50num",0);
			}
			else if(gameObject.name == "BBuyM4A1Bullet")
			{
				PlayerPrefs.SetInt ("M4A1num",PlayerPrefs.GetInt("M4A1num",0)+20);
				bulletLeft.text=""+PlayerPrefs.GetInt("M4A1num",0);
			}

			// Shown after every successful purchase, whether of a weapon or an item.
			notice.Show ("You get " + gunName );
		} else {
			notice.Show ("NO Enough money!");
		}
	}
}
