// The start: does the engine's part. Builds the scene's object, runs the frame loop and reads taps
// from standard input: "tap X Y", "key Escape", "wait SECONDS", anything else a plain frame.
using System;
using UnityEngine;

public static class Program {

	/// <summary>
	/// Builds the scene's one GameObject, with blank placeholder art for MainGUI's seven styles.
	/// </summary>
	public static GameObject Load () {
		GameObject scene = new GameObject();
		MainGUI gui = scene.AddComponent<MainGUI>();
		scene.AddComponent<FenechkaMain>();
		scene.AddComponent<FenechkaClass>();
		scene.AddComponent<AdmobBanner>();
		gui.guiFen = new GUISkin { customStyles = Array.ConvertAll(new int[7], i => new GUIStyle()) };
		return scene;
	}

	public static void Main () {
		GameObject scene = Load();
		Frame(scene, 0.02f);
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ');
			float deltaTime = 0.02f;
			if (words[0] == "tap") GUI.tap = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
			else if (words[0] == "key") Input.key = Enum.Parse<KeyCode>(words[1]);
			else if (words[0] == "wait") deltaTime = float.Parse(words[1]);
			Frame(scene, deltaTime);
		}
	}

	static void Frame (GameObject scene, float deltaTime) {
		Time.deltaTime = deltaTime;
		scene.Frame();
		Console.WriteLine("state " + FenechkaMain.ProgramState);
		foreach (string d in GUI.drawn) Console.WriteLine("  " + d);
	}
}
