using System.IO;
using UnityEngine;
using UnityEngine.UI;
using AForge.Fuzzy;
public class screenshot_capture : MonoBehaviour {
	public KeyCode ScreenshotButton;
	private string folder = "ScreenshotFolder";
    void Start () {
        // No error if the folder already exists. The relative path resolves against the working
        // directory.
        Directory.CreateDirectory (folder);
	}
	void Update () 
    {
        //This can be placed on an object in the hierarchy to allow players to press a key to capture a screenshot
        //the screenshot is saved in the screenshot folder next to the .exe.
	    if(Input.GetKeyDown(ScreenshotButton))
        {
            // Frame count is zero-padded to four digits, e.g. frame 42 gives
            // "ScreenshotFolder/0042 shot.png".
            string name = string.Format("{0}/{1:D04} shot.png", folder, Time.frameCount);
            Application.CaptureScreenshot(name);
        }
	}
}
