using UnityEngine;

/// <summary>
/// Captures a numbered screenshot on each S key press; count is static, so numbering continues
/// across scene loads within one run.
/// </summary>
public class TakeScreenShot : MonoBehaviour {
	static int count = 0;
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown (KeyCode.S)) {
			count++;
			Application.CaptureScreenshot("/Users/player/Desktop/screenshot" +count+ ".png");
				
		}
			
			
	}
}
