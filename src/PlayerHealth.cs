using UnityEngine;

/// <summary>
/// The player's health.
/// </summary>
public class PlayerHealth : MonoBehaviour
{
    public float health = 100;

    public void ApplyDamage(float damage)
    {
        health -= damage;
    }
}
