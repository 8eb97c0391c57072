/*
 * Loops a growing pulse: each late update adds Speed to the scale until x reaches ScaleClamp, then
 * snaps back to the starting scale.
 */
using UnityEngine;

public class mobileButtonAnimate : MonoBehaviour {

	Vector3 StartingScale;
	public Vector3 Speed;
	public float ScaleClamp = 2.1f;

	void Start ()
	{
		StartingScale = transform.localScale;
	}

	void LateUpdate ()
	{
		if (transform.localScale.x < ScaleClamp)
		{
			transform.localScale += Speed;
		}
		else
		{
			transform.localScale = StartingScale;
		}
	}
}
