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
        // Throws at start unless an object tagged Player exists.
        player = GameObject.FindGameObjectWithTag("Player").transform;
        gm = FindObjectOfType<GM>();
    }

   
}
