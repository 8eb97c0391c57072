/*
 * Keeps water objects parented in the scene and removes reflection objects found by name. Start
 * places this object under Game. A non-water instance spawns the WaterObject prefab. A water
 * instance moves itself under the sleepy_hollow stage clone, or under the docks clone if that one
 * is absent.
 */
using UnityEngine;

public class water_manager : MonoBehaviour {

    public bool IsWaterObject;
    public GameObject WaterObject;
	// Use this for initialization
	void Start ()
    {
        // An object named Game must exist; otherwise Find returns null and reading transform
        // throws.
        transform.parent = GameObject.Find("Game").transform;
        if (IsWaterObject == false)
        {
            Instantiate(WaterObject);
        }

        if (IsWaterObject == true
            && GameObject.Find("sleepy_hollow(Clone)") != null)
        {
            gameObject.transform.parent = GameObject.Find("sleepy_hollow(Clone)").transform;
        }
        else if (IsWaterObject == true
            && GameObject.Find("docks(Clone)") != null)
        {
            gameObject.transform.parent = GameObject.Find("docks(Clone)").transform;
        }
	}

    void OnDestroy()
    {
        // Objects with these names are destroyed along with this component; a missing one is
        // skipped.
        if (GameObject.Find("prefab_water(Clone)ReflectionMain Camera") != null)
        {
            Destroy(GameObject.Find("prefab_water(Clone)ReflectionMain Camera"));

        }

        if (GameObject.Find("prefab_water(Clone)ReflectionSceneCamera") != null)
        {
            Destroy(GameObject.Find("prefab_water(Clone)ReflectionSceneCamera"));

        }
    }
}
