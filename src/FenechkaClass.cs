using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bracelet: its knots and thread colours
/// </summary>
[Serializable]
public class FenechkaClass : MonoBehaviour{

	/// <summary>
	/// knots across and down
	/// </summary>
	public int KnotsHor = 4;
	public int KnotsVer = 8;
	/// <summary>
	/// thread palette
	/// </summary>
	public List<Color> Colors = new List<Color> { Color.red, Color.white };
	/// <summary>
	/// colours offered while a colour is added or changed
	/// </summary>
	public Color[] Presets = { Color.green, Color.blue, Color.yellow, Color.red };
	/// <summary>
	/// palette index being added or changed, and its old value
	/// </summary>
	public int EditColorIndex;
	public Color OldColor;

	public MainGUI Gui;

	public virtual void Start (
	){
		Gui = GetComponent<MainGUI>();
	}

	public virtual void Add1KnotHor (
	){
		KnotsHor++;
	}

	public virtual void RemKnotHor (
	){
		KnotsHor = Math.Max(1, KnotsHor - 1);
	}

	public virtual void Add1KnotVer (
	){
		KnotsVer++;
	}

	public virtual void RemKnotVer (
	){
		KnotsVer = Math.Max(1, KnotsVer - 1);
	}

	public virtual void CancelColorAdd (
	){
		Colors.RemoveAt(EditColorIndex);
	}

	public virtual void CancelColorChange (
	){
		Colors[EditColorIndex] = OldColor;
	}

	public virtual void OnGUI (
	){
		int state = FenechkaMain.ProgramState;
		if ((state < 1) || (state > 3)) {
			return;
		}
		Rect area = Gui.SecondaryMenuRect;
		float rowY = area.y + area.height - Gui.ButtonsHeight;
		// square knots fitted above the button row, in diagonal stripes
		float size = Math.Min(area.width / KnotsHor, (rowY - Gui.Margin2X - area.y) / KnotsVer);
		for (int x = 0; x < KnotsHor; x++) {
			for (int y = 0; y < KnotsVer; y++) {
				GUI.color = Colors[(x + y) % Colors.Count];
				GUI.Box(new Rect(area.x + x * size, area.y + y * size, size, size), string.Empty);
			}
		}
		Rect button = new Rect(area.x, rowY, Gui.ButtonsWidth, Gui.ButtonsHeight);
		if (state == 1) {
			// a palette colour opens its change (state 3), "+" adds one (state 2)
			for (int i = 0; i < Colors.Count; i++) {
				GUI.color = Colors[i];
				if (GUI.Button(button, string.Empty)) {
					EditColorIndex = i;
					OldColor = Colors[i];
					SendMessage("SetProgramState", 3);
				}
				button.x += button.width + Gui.Margin2X;
			}
			GUI.color = Color.white;
			if (GUI.Button(button, "+")) {
				EditColorIndex = Colors.Count;
				Colors.Add(Color.white);
				SendMessage("SetProgramState", 2);
			}
		} else {
			foreach (Color c in Presets) {
				GUI.color = c;
				if (GUI.Button(button, string.Empty)) {
					Colors[EditColorIndex] = c;
				}
				button.x += button.width + Gui.Margin2X;
			}
		}
		GUI.color = Color.white;
	}
}
