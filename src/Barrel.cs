/*
 * Gives a barrel hit points that ApplyDamagePlayer reduces. At zero it spawns an explosion, plays
 * a sound, damages AEnemy-tagged objects within 8 units and then removes itself.
 */
using UnityEngine;

public class Barrel : MonoBehaviour
{
    public GameObject explosion;
    /// <summary>
    /// With the default of 40, a single 50-damage hit sets the barrel off.
    /// </summary>
    public float life = 40;
    public AudioClip theClip;


    void Start()
    {

    }

    void explode()
    {
        GameObject.Instantiate(explosion, this.gameObject.transform.position + new Vector3(0f, 2f, 0f), Quaternion.identity);
        this.gameObject.GetComponent<AudioSource>().PlayOneShot(theClip);
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("AEnemy");
        for (int i = 0; i < enemies.Length; i++)
        {
            float distance = Vector3.Distance(this.gameObject.transform.position, enemies[i].transform.position);
            // Damage falls off by distance: below 3 takes 140, 3 to below 5 takes 80, and 5 to
            // below 8 takes 50; for example, an enemy 4.2 away takes 80.
            if (distance < 3)
            {
                enemies[i].gameObject.BroadcastMessage("ApplyDamagePlayer", 140f, SendMessageOptions.DontRequireReceiver);
            }
            else if (distance < 5)
            {
                enemies[i].gameObject.BroadcastMessage("ApplyDamagePlayer", 80f, SendMessageOptions.DontRequireReceiver);
            }
            else if (distance < 8)
            {
                enemies[i].gameObject.BroadcastMessage("ApplyDamagePlayer", 50f, SendMessageOptions.DontRequireReceiver);
            }
        }

        // The 0.3 s delay keeps the AudioSource alive long enough for the one-shot sound to start.
        Destroy(this.gameObject, 0.3f);



    }

    public void ApplyDamagePlayer(float damage)
    {
        // This guard makes explode run only once, even if more hits arrive during the delay before
        // destruction.
        if (life <= 0)
        {
            return;
        }
        life -= damage;
        if (life <= 0)
        {
            explode();
        }
    }


    // Update is called once per frame
    void Update()
    {

    }
}
