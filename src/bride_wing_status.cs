/*
 * Switches the wing flag in bride_wing_control on when this object starts and off when it is
 * destroyed.
 */
using UnityEngine;

public class bride_wing_status : MonoBehaviour {

	void Start ()
	{
		bride_wing_control.SkeletonAttacmentActivate = true;
	}

	void OnDestroy ()
	{
		bride_wing_control.SkeletonAttacmentActivate = false;
	}
}
