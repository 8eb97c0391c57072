/*
 * Applies StageSkybox as the scene skybox on Start and clears it when destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using AForge.Fuzzy;

public class skybox_stage_set : MonoBehaviour {
    public Material StageSkybox;
    void Start () {
        RenderSettings.skybox = StageSkybox;
    }
    void OnDestroy()
    {
        RenderSettings.skybox = null;
    }
}
