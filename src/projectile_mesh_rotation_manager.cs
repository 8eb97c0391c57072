/*
 * Waits briefly after Start, then, if the object has moved toward larger x, sets its rotation to
 * RotationAmount degrees about y; otherwise its rotation stays as spawned.
 */
using UnityEngine;
using System.Collections;

public class projectile_mesh_rotation_manager : MonoBehaviour {
	float StartingX;
	float CompareX;
	public float RotationAmount;
	// Use this for initialization
	void Start () {
		StartingX = gameObject.transform.position.x;
		StartCoroutine("CompareLocation");
	}
	
	IEnumerator CompareLocation(){
		yield return new WaitForSeconds(0.001f);
		
		
		if(StartingX < gameObject.transform.position.x){
			gameObject.transform.rotation = Quaternion.Euler(0, RotationAmount, 0);
		}
	}
}
