using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AForge.Fuzzy;

public class projectile_position_override : MonoBehaviour { 
    //Use this script to override a projectiles position at start.
	public bool OverridePosition;
    private bool IsPlayer1;
    public float XOffset;
    public float YOffset;
    public bool OverrideY;
    public float StartingY;
    /// <summary>
    /// Awake runs before any Start, so StartingY is already applied when other scripts read the
    /// position in their Start.
    /// </summary>
    void Awake () {
        if (OverrideY)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, StartingY, gameObject.transform.position.z);
        }  
    }
    void Start () {
	    if (OverridePosition)
        {

            StartCoroutine("CompareLocation");
        }
	}      
    IEnumerator CompareLocation()
    {     
        // The short wait lets at least one frame pass, so the offset is added after the spawner's
        // own placement.
        yield return new WaitForSeconds(0.001f);
        //Apply the offset so the projectile starts at the correct coordinates
        gameObject.transform.position = new Vector3(gameObject.transform.position.x + XOffset, gameObject.transform.position.y + YOffset, gameObject.transform.position.z);
    }
}
