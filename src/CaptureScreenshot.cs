/*
 * Saves a screenshot on each Space press, numbered Screenshot0.jpg, Screenshot1.jpg and upward.
 */
using UnityEngine;

public class CaptureScreenshot : MonoBehaviour {
    private int count;

	void Update () {
	    if (Input.GetKeyDown(KeyCode.Space)) {
            Application.CaptureScreenshot("Screenshot" + (count++) + ".jpg");
        }
	}
}
