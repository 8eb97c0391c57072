/*
 * Unloads loaded assets that nothing references, once, when this object starts.
 */
using UnityEngine;

public class unload_assets : MonoBehaviour
{
    void Start()
    {
        Resources.UnloadUnusedAssets();
    }
}
