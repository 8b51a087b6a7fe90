/*
 * Holds shared game tallies, reached through the static Instance that Awake sets, plus a global
 * speed and a squared-distance helper.
 */
using System.Collections.Generic;
using UnityEngine;

public class GM : MonoBehaviour {

    public static GM Instance;

    public static float CommonSpeed = 10;

    public int animalCounter;
    public int tempMoney;

    public Dictionary<string, int> killedAnimals = new Dictionary<string, int>();

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// TryGetValue leaves killed at 0 for a new type, so the first kill stores 1; the animalCounter
    /// field is not touched.
    /// </summary>
    public void AnimalCounter(string type)
    {
        int killed;
        killedAnimals.TryGetValue(type, out killed);
        killedAnimals[type] = killed + 1;
    }

    /// <summary>
    /// The squared distance keeps the same order as the distance without a square root, e.g.
    /// (3,4,0) and the origin give 25.
    /// </summary>
    public static float sqrDist(Vector3 a, Vector3 b)
    {
        Vector3 d = a - b;
        return d.x * d.x + d.y * d.y + d.z * d.z;
    }
}
