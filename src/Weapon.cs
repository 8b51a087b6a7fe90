using UnityEngine;

public class Weapon : MonoBehaviour {

    public static event System.Action OnShoot;

    // The engine's input and physics pick the target on screen; null is a miss.
    public void Shoot(AnimalController target)
    {
        if (target != null) target.Death();
        if (OnShoot != null) OnShoot();
    }
}
