/*
 * Drives the boat forward at GM.CommonSpeed every frame and steers its z toward nextZpos, a static
 * value shared by all boats.
 */
using UnityEngine;

public class BoatController : MonoBehaviour {

    public static float nextZpos;

    private Transform selfTransform;

    void Start()
    {
        selfTransform = transform;
    }

    void Update()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * GM.CommonSpeed);
    }
	
    void FixedUpdate()
    {
        Steer();
    }

	//управление рулем лодки
    void Steer()
    {
        if (Mathf.Abs(selfTransform.position.z - nextZpos) > 0.1f)
        {
            // The step is proportional to the remaining gap, so steering slows near the target:
            // with a gap of 2, CommonSpeed 10 and deltaTime 0.02, it moves 0.04.
            selfTransform.position -= new Vector3(0, 0,  (selfTransform.position.z - nextZpos) * Time.deltaTime * GM.CommonSpeed/10);
        }
    }
}
