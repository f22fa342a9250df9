// Stand-in for the share-sheet plugin: captures the screen through Application.CaptureScreenshot and
// writes what would be shared to the console; no share sheet opens.
using System;
using UnityEngine;

public class NativeShare : MonoBehaviour {
	public string shareText = "";

	public void ShareScreenshotWithText() {
		string file = "Share_Screenshot.png";
		Application.CaptureScreenshot(file);
		Console.WriteLine("Share: " + file + " \"" + shareText + "\"");
	}
}
