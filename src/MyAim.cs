using UnityEngine;

/// <summary>
/// The player's aim: shows the scope while aiming; isInAimMode is the player's choice.
/// </summary>
public class MyAim : MonoBehaviour
{
    public bool isInAimMode = false;
    public GameObject scope;

    public void Aiming()
    {
        scope.SetActive(true);
    }

    public void StopAiming()
    {
        scope.SetActive(false);
    }
}
