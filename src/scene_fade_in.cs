using UnityEngine;
using UnityEngine.UI;
using AForge.Fuzzy;

/// <summary>
/// Fades a full-screen texture to clear at scene start, then removes itself. EndScene fades to
/// black and loads scene 0.
/// </summary>
public class scene_fade_in : MonoBehaviour {
    public float fadeSpeed = 1.5f;

    private bool sceneStarting = true;

    void Awake () {
        Destroy(GameObject.Find("main_menu_image(Clone)"));
        //Set the fade image to be the most visible thing on screen.
        GUI.depth = 1001;

        //Set the texture so that it is the the size of the screen and covers it.
        GetComponent<GUITexture>().pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
    }

    /// <summary>
    /// OnGUI can run more than once per frame, and each call takes another fade step.
    /// </summary>
    void OnGUI () {
        // If the scene is starting
        if(sceneStarting)
        {
            // Call the StartScene function.
            StartScene();
        }
        // EndScene re-enables the texture, which keeps this object alive while fading to black.
        if (!GetComponent<GUITexture>().enabled)
        {
            Destroy(gameObject);
        }
    }

    void FadeToClear ()
    {
        // Lerp the colour of the texture between itself and transparent.
        GetComponent<GUITexture>().color = Color.Lerp(GetComponent<GUITexture>().color, Color.clear, fadeSpeed * Time.deltaTime);
    }


    void FadeToBlack ()
    {
        // Lerp the colour of the texture between itself and black.
        GetComponent<GUITexture>().color = Color.Lerp(GetComponent<GUITexture>().color, Color.black, fadeSpeed * Time.deltaTime);
    }
    
    void StartScene ()
    {
        // Fade the texture to clear.
        FadeToClear();
        
        // If the texture is almost clear...
        if(GetComponent<GUITexture>().color.a <= 0.01f)
        {
            // ... set the colour to clear and disable the GUITexture.
            GetComponent<GUITexture>().color = Color.clear;
            GetComponent<GUITexture>().enabled = false;
            // The scene is no longer starting.
            sceneStarting = false;
        }
    }

    public void EndScene()
    {
        // Make sure the texture is enabled.
        GetComponent<GUITexture>().enabled = true;
        // One call takes one step, so this must be called repeatedly until the 0.95 threshold is
        // passed.
        FadeToBlack();
        if(GetComponent<GUITexture>().color.a >= 0.95f)
        {
            // ... load the first level.
            Application.LoadLevel(0);
        }
    }
}
