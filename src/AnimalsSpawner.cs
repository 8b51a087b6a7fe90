/*
 * Once the GM.sqrDist result against the player drops below spawnRange squared, loads each prefab
 * named in _names from Resources and places it at this spawner. Each animal faces +x or -x
 * according to isRight, and each adds one to gm.animalCounter.
 */
using UnityEngine;

public class AnimalsSpawner : MonoBehaviour {

    public bool isRight;
    public bool itsDone;

    public float spawnRange = 80f;

    private Transform player;
    private GM gm;

    public string[] _names;

    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        gm = FindObjectOfType<GM>();
    }

    void FixedUpdate()
    {
        if (!itsDone && GM.sqrDist(transform.position, player.position) < spawnRange * spawnRange)
        {
            // Set before spawning so the group is created only once, even though the player stays
            // in range on later steps.
            itsDone = true;
            foreach (string name in _names)
            {
                GameObject animal = Instantiate(Resources.Load<GameObject>(name));
                animal.transform.position = transform.position;
                animal.transform.forward = new Vector3(isRight ? 1 : -1, 0, 0);
                gm.animalCounter++;
            }
        }
    }

   
}
