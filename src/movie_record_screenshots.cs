using UnityEngine;
using System.IO;

public class movie_record_screenshots : MonoBehaviour {

		// values for screenshots
		string folder = "ScreenshotFolder";
		int frameRate = 25;

		// Use this for initialization
		void Start () {
				// Fixes game time at 25 fps, so every frame is captured whatever the real speed.
				Time.captureFramerate = frameRate;
				Directory.CreateDirectory(folder);
		}

		// Update is called once per frame
		void Update () {
				// Capturing Screenshots
				string name = string.Format("{0}/{1:D04} shot.png", folder, Time.frameCount);
				Application.CaptureScreenshot(name);

		}
}
