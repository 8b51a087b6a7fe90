/*
 * Bobs the object up and down at a fixed speed toward random target heights within altitude of its
 * starting y.
 */
using UnityEngine;

public class BoatShaker : MonoBehaviour {

    private float yTarget;
    private float yOriginal;

    public float altitude = 0.3f;
    public float speed = 0.1f;

	void Start () 
    {
        yOriginal = transform.position.y;
        yTarget = yOriginal;
	}

    // управляет тряской лодки
	void Update () 
    {
        float r = speed * Time.deltaTime;
        // Picks a new target once the gap is under one step; otherwise a step could overshoot it
        // and the object would jitter around it.
        if (Mathf.Abs(yTarget - transform.position.y) < r)
        {
            yTarget = yOriginal + Random.Range(-altitude, altitude);
        }
        if (yTarget > transform.position.y)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y + speed * Time.deltaTime, transform.position.z);
        }
        else
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - speed * Time.deltaTime, transform.position.z);
        }
	}
}
