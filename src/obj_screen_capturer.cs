/*
 * Debug keys: P pauses or resumes by switching Time.timeScale, and K saves a screenshot named
 * after the current localization language and a counter.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class obj_screen_capturer : MonoBehaviour {
	// Use this for initialization
	private void Start () {
		
	}
	private static int currentNumber = 1;

	private void Update () {
        if (Input.GetKeyDown(KeyCode.P)) {
            // Any scale at or above 0.99 pauses. Anything lower, including slow motion, resets to
            // normal speed.
            if (Time.timeScale >= 0.99f) {
                Time.timeScale = 0f;
            }
            else {
                Time.timeScale = 1f;
            }
        }

        if (Input.GetKeyDown(KeyCode.K)) {
			// D3 pads the static counter to three digits, so the first capture ends in
			// _Screenshot001.png.
			string fileName = I2.Loc.LocalizationManager.CurrentLanguage + "_Screenshot"+currentNumber.ToString("D3") + ".png";
			Debug.Log("Capture screen:"+ fileName);
			ScreenCapture.CaptureScreenshot(fileName);
            currentNumber++;
        }
	}
}
