/*
 * Keeps this trigger at the player's x. A fish collider that enters it makes the parent
 * FishController go under water, and the collider's object is destroyed.
 */
using UnityEngine;

public class BoundsController : MonoBehaviour {

    private Transform player;

    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void FixedUpdate()
    {
        // триггер синхронизируется с положением игрока
        transform.position = new Vector3(player.position.x, transform.position.y, transform.position.z);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Fish"))
        {
            // Searching parents lets the FishController sit above the collider that hit the
            // trigger.
            other.GetComponentInParent<FishController>().GoUnderWater();
            Destroy(other.gameObject);
        }
    }
}
