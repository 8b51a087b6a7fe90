/*
 * Lowers the object by depth each time GoUnderWater is called.
 */
using UnityEngine;

public class FishController : MonoBehaviour {

    public float depth = 2f;

    public void GoUnderWater()
    {
        transform.position -= new Vector3(0, depth, 0);
    }
}
