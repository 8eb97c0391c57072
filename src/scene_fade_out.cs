using UnityEngine;
using UnityEngine.UI;
using AForge.Fuzzy;

public class scene_fade_out : MonoBehaviour {
    private Color TempColor;
    public float FadeSpeed = 0.15f;

    void Awake () {
        //Set the texture so that it is the the size of the screen and covers it.
        GetComponent<GUITexture>().pixelInset = new Rect (0f,0f, Screen.width, Screen.height);
        // Alpha rises by FadeSpeed per second from zero; at 0.15 it reaches full opacity after
        // about 6.7 seconds.
        TempColor = new Color(0, 0, 0, FadeSpeed);
        GetComponent<GUITexture>().color = Color.clear;
        GUI.depth = 1001;
    }
    void Update () 
    {
	    //Increment the opacity each frame by the tempcolor amount
        GetComponent<GUITexture>().color += TempColor * Time.deltaTime;
    }
}
