/*
 * Allows one Nosferatu trance at a time through a shared static flag. A trance that finds the flag
 * clear sets it and spawns a limiter, while one that finds it set destroys itself. The limiter
 * clears the flag after DestroyTime and then destroys itself.
 */
using UnityEngine;
using System.Collections;

public class projectile_limit : MonoBehaviour {
    public bool IsLimiterObject;
    public bool IsNosferatu;
    public float DestroyTime = 1;
	public static bool LimitNosferatusTrance;
	public GameObject LimitNosferatusTranceObject;

	// Use this for initialization
	void Awake () {
        if (IsLimiterObject && LimitNosferatusTrance)
        {
            StartCoroutine("Limit");
        }
        else if(IsLimiterObject == false)
        {
            if (IsNosferatu && LimitNosferatusTrance)
            {
                Destroy(gameObject);
            }
            if (IsNosferatu && LimitNosferatusTrance == false)
            {
				LimitNosferatusTrance = true;
				Instantiate(LimitNosferatusTranceObject);
            }
        }
	}
	
	IEnumerator Limit(){
		yield return new WaitForSeconds(DestroyTime);
		if(IsNosferatu){
			LimitNosferatusTrance = false;
		}
		Destroy(gameObject);
		print("try to destroy");
	}
}
