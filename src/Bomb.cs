/*
 * On collision, hides the bomb, spawns an explosion at the first contact point, deals 140 damage
 * to AEnemy objects within 3 units and 1000 to the Player if within 4, then destroys itself after
 * 0.5 s.
 */
using UnityEngine;

public class Bomb : MonoBehaviour
{
    public GameObject explosion;

    int hitDistance;

    public AudioClip theClip;

    void Start()
    {
        hitDistance = 3;
    }

    void OnCollisionEnter(Collision other)
    {
        // Turning off the collider stops further collision callbacks, so each bomb resolves its
        // blast once.
        this.gameObject.GetComponent<MeshRenderer>().enabled = false;
        this.gameObject.GetComponent<BoxCollider>().enabled = false;
        Debug.Log("bomb hit thing");

        this.gameObject.GetComponent<AudioSource>().PlayOneShot(theClip);

        Vector3 pos = other.contacts[0].point;

        GameObject.Instantiate(explosion, pos, Quaternion.identity);


        GameObject[] enemies = GameObject.FindGameObjectsWithTag("AEnemy");
        for (int i = 0; i < enemies.Length; i++)
        {
            float distance = Vector3.Distance(pos, enemies[i].transform.position);
            if (distance < hitDistance)
            {
                enemies[i].gameObject.BroadcastMessage("ApplyDamagePlayer", 140f, SendMessageOptions.DontRequireReceiver);
            }
        }
        // A Player-tagged object with a PlayerHealth component must exist for this check to run.
        if (Vector3.Distance(pos, GameObject.FindGameObjectWithTag("Player").transform.position) < 4)
        {
            GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHealth>().ApplyDamage(1000f);
        }


        // The 0.5 s delay lets the explosion sound begin before the AudioSource is destroyed.
        Destroy(this.gameObject, 0.5f);

    }
}
