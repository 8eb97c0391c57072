/*
 * Flips and grows a projectile sprite after it spawns. Start records the starting x and, with
 * Scaling on, applies StartingScale; a coroutine then waits briefly, mirrors the sprite if it has
 * moved left, and shows the SpriteRenderer. With Scaling on, the coroutine then sets BeginScaling,
 * and Update grows the scale each frame until y reaches MaxScale.y.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AForge.Fuzzy;

public class projectile_sprite_manager : MonoBehaviour {
    public bool Scaling;
    public Vector3 StartingScale;
    public Vector3 MaxScale;
    public float ScaleSpeed;
    private bool BeginScaling;
    private float StartingX;
    private float CompareX;
	void Start () {
        if (Scaling)
        {
            gameObject.transform.localScale = StartingScale;
        }        
        StartingX = gameObject.transform.position.x;
        StartCoroutine("CompareLocation");
    }
    IEnumerator CompareLocation()
    {
        // Built before the wait: scale (1,1,1) with ScaleSpeed 0.1 gives (-1.1, 1.1, 1.1).
        Vector3 TempScale = new Vector3((gameObject.transform.localScale.x + ScaleSpeed) * -1, gameObject.transform.localScale.y + ScaleSpeed, gameObject.transform.localScale.z + ScaleSpeed);
        yield return new WaitForSeconds(.001f);
        if (StartingX > gameObject.transform.position.x)
        {
            //flip the sprite if..
            transform.localScale = TempScale;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        else
        {
            //...dont flip the sprite
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (Scaling)
        {
            BeginScaling = true;
        }
    }
    void Update()
    {
        // Negative x grows more negative, so size rises either way; an x of exactly 0 stops
        // growth.
        if (BeginScaling && transform.localScale.y < MaxScale.y && transform.localScale.x < 0)
        {
            transform.localScale = new Vector3(gameObject.transform.localScale.x - ScaleSpeed, gameObject.transform.localScale.y + ScaleSpeed, gameObject.transform.localScale.z + ScaleSpeed);
        }
        else if (BeginScaling && transform.localScale.y < MaxScale.y && transform.localScale.x > 0)
        {
            transform.localScale = new Vector3(gameObject.transform.localScale.x + ScaleSpeed, gameObject.transform.localScale.y + ScaleSpeed, gameObject.transform.localScale.z + ScaleSpeed);
        }
    }
}
