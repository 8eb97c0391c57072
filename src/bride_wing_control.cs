/*
 * Grows SkeletonAttacment's x and y scale by ScaleSpeed each frame while the shared static flag is
 * on, and shrinks them toward zero while it is off; bride_wing_status sets that flag.
 */
using UnityEngine;

public class bride_wing_control : MonoBehaviour {

	public static bool SkeletonAttacmentActivate;
	public GameObject SkeletonAttacment;
	public Vector3 ScaleSpeed;

	void Update ()
	{
		if (SkeletonAttacmentActivate)
		{
			// The check comes before the step, so x can pass 0.125: x = 0.12 with ScaleSpeed.x =
			// 0.01 ends at 0.13.
			if (SkeletonAttacment.transform.localScale.x < 0.125F)
			{
				SkeletonAttacment.transform.localScale = new Vector3 (SkeletonAttacment.transform.localScale.x + ScaleSpeed.x, SkeletonAttacment.transform.localScale.y + ScaleSpeed.y, SkeletonAttacment.transform.localScale.z);
			}
		}
		if (!SkeletonAttacmentActivate)
		{
			// Mathf.Max holds x and y at 0 instead of letting them go negative.
			if (SkeletonAttacment.transform.localScale.x > 0.00F)
			{
				SkeletonAttacment.transform.localScale = new Vector3 (Mathf.Max (SkeletonAttacment.transform.localScale.x - ScaleSpeed.x, 0), Mathf.Max (SkeletonAttacment.transform.localScale.y - ScaleSpeed.y, 0), SkeletonAttacment.transform.localScale.z);
			}
		}
	}
}
