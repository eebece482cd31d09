/*
 * Animates a coin label that rises and disappears. theStart shows the label and sets a flag.
 * Update then lifts the label each frame until its local y passes 200, hides it, puts it back at
 * -258, -255 and refreshes LabelCoin from the saved money.
 */
using UnityEngine;

public class Coin1000 : MonoBehaviour
{
    UILabel coinNum;
    Transform mTransform;

    bool thestart;
    void Start()
    {
        coinNum = GameObject.Find("LabelCoin").GetComponent<UILabel>();
        mTransform = gameObject.transform;
    }

    void Update()
    {
        if (thestart)
        {
            if (mTransform.localPosition.y < 200)
            {
                // At 130 units per second, the climb from the reset height -255 to 200 takes 3.5
                // seconds.
                mTransform.localPosition = new Vector3(-258, mTransform.localPosition.y + 130 * Time.deltaTime, 0);
            }
            else
            {
                gameObject.GetComponent<UILabel>().enabled = false;
                mTransform.localPosition = new Vector3(-258, -255, 0);
                coinNum.GetComponent<UILabel>().text = ""+PlayerPrefs.GetInt("money",0);
                thestart = false;
            }
        }
    }

    public void theStart()
    {
        gameObject.GetComponent<UILabel>().enabled = true;
        thestart = true;
    }
}
