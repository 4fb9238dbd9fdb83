using System;
using UnityEngine;

/// <summary>
/// Program state: the screens, the back key and the screenshot
/// </summary>
[Serializable]
public class FenechkaMain : MonoBehaviour{

	/// <summary>
	/// 0 info screen, 1 knot editor, 2 adding a thread colour, 3 changing one, 4 exit dialog
	/// </summary>
	public static int ProgramState;

	public virtual void Start (
	){
		// the game opens on the info screen
		ProgramState = 0;
	}

	public virtual void SetProgramState (
		int _state
	){
		ProgramState = _state;
	}

	public virtual void Update (
	){
		// Android back key opens the exit dialog
		if (Input.GetKeyDown(KeyCode.Escape)) {
			SetProgramState(4);
		}
	}

	/// <summary>
	/// Saves a screenshot named by the date and time, and tells MainGUI to show its name.
	/// </summary>
	public virtual void CaptureScreen (
	){
		string fileName = "Fenechka_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png";
		Application.CaptureScreenshot(fileName);
		SendMessage("SetMessage", "Saved " + fileName);
	}
}
