using UnityEngine;
using DG.Tweening;

/// <summary>
/// Pages through shop entries with left and right buttons, showing only the entry at an index
/// shared by every instance.
/// </summary>
public class shopLeftRight : MonoBehaviour
{
    public GameObject[] objToSell;
    bool isRight;
    /// <summary>
    /// Static, so the left and right buttons move one shared cursor, and the value stays when the
    /// scene reloads.
    /// </summary>
    static int id = 0;
    public GameObject bombSprite;


    // Use this for initialization
    void Start()
    {
        if (gameObject.name == "BRight")
        {
            isRight = true;
        }

        // Start shows only the entry at the shared index, so reopening the shop resumes on the
        // last entry viewed.
        for (int i = 0; i < objToSell.Length; i++)
        {
            if (i == id)
            {
                objToSell[i].SetActive(true);
            }
            else
            {
                objToSell[i].SetActive(false);
            }
        }
    }

    void Hide()
    {
        objToSell[id].SetActive(false);
    }
    void Show()
    {
        objToSell[id].SetActive(true);
    }
    void OnClick()
    {
        Hide();
        // Hide has just deactivated this entry, so the index always moves on.
        if (!objToSell[id].gameObject.activeSelf)
        {
            if (isRight)
            {
                id++;
                // Wraps over five entries, so right from 4 goes to 0 and left from 0 goes to 4;
                // objToSell needs at least five elements.
                if (id == 5)
                    id = 0;
            }
            else
            {
                id--;
                if (id == -1)
                    id = 4;
            }
            Show();

        }


    }

}
