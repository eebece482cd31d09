using UnityEngine;

/// <summary>
/// The level in play: gives the player health and the level more time.
/// </summary>
public class Level : MonoBehaviour
{
    public static Level theLevel;

    public float timeLeft;

    void Awake()
    {
        theLevel = this;
    }

    public void AddBlood(float blood)
    {
        GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHealth>().health += blood;
    }

    public void AddTime(float time)
    {
        timeLeft += time;
    }
}
