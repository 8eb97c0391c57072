using UnityEngine;
using UnityEngine.UI;
using AForge.Fuzzy;

public class projectile_rotate : MonoBehaviour {
    //Use this script to cause a projectile prefab to rotate on the Z as it moves
    //Example, put this on a fireball to make it rotate as it moves forward
    public float RotationSpeed;
    void Update () {
	    // The step is per frame and not scaled by time, so the spin rate follows the frame rate.
	    transform.Rotate (Vector3.back * RotationSpeed);
    }
}
