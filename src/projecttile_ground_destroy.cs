/*
 * Destroys the object five seconds after Start, but only if it spawned below a y of 1; otherwise
 * it stays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AForge.Fuzzy;

public class projecttile_ground_destroy : MonoBehaviour {
    void Start () {
	    if (gameObject.transform.position.y < 1)
        {
            StartCoroutine(DestroyParticleSystem());
        }
    }
    IEnumerator DestroyParticleSystem()
    {
        yield return new WaitForSeconds(5);
        Destroy(gameObject);
    }
}
