/*
 * Places a projectile beside a fighter. Awake offsets it by OffsetX, pins its height to OffsetY
 * and records its x. The coroutine then reads which way it moved and re-anchors it OffsetX behind
 * whichever player lies on the side it is moving away from.
 */
using UnityEngine;
using System.Collections;

public class projectile_bones_special_2 : MonoBehaviour {
    public float OffsetX;
    public float OffsetY;
	float StartingX;
	public GameObject Player1;
	public GameObject Player2;
	// Use this for initialization
	void Awake () {
		
		Player1 = GameObject.Find("Player1");
		Player2 = GameObject.Find("Player2");
		
		
		gameObject.transform.position = new Vector3(gameObject.transform.position.x + OffsetX, OffsetY, gameObject.transform.position.z);
		StartingX = gameObject.transform.position.x;
		StartCoroutine("CompareLocation");
	}
	
	IEnumerator CompareLocation(){
		// The wait lets the projectile's own movement run for at least one frame so a direction
		// can be read; an unmoved object matches none of the checks.
		yield return new WaitForSeconds(0.001f);
		float MovedX = gameObject.transform.position.x;
		
		
		if(StartingX < gameObject.transform.position.x){
			
			if(Player1.transform.position.x < Player2.transform.position.x){
				// Example: started at x 2, now at 2.5, P1 at 0 and P2 at 5; moving right with P1
				// on the left places it at 0 minus OffsetX.
				gameObject.transform.position = new Vector3(Player1.transform.position.x - OffsetX, OffsetY, gameObject.transform.position.z);
			}
		}
		
		if(StartingX > gameObject.transform.position.x){
			
			if(Player1.transform.position.x > Player2.transform.position.x){
				gameObject.transform.position = new Vector3(Player1.transform.position.x + OffsetX, OffsetY, gameObject.transform.position.z);
			}
		}
		
		// These checks use the position from before the P1 cases, so they can't override them.
		if(StartingX < MovedX){
				
				if(Player2.transform.position.x < Player1.transform.position.x){
					gameObject.transform.position = new Vector3(Player2.transform.position.x - OffsetX, OffsetY, gameObject.transform.position.z);
				}
			}
			
			if(StartingX > MovedX){
				
				if(Player2.transform.position.x > Player1.transform.position.x){
					gameObject.transform.position = new Vector3(Player2.transform.position.x + OffsetX, OffsetY, gameObject.transform.position.z);
				}
			}
		
		
		
		
		
	}
	
}
