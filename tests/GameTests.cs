/*
 * Each fact gets a fresh scene from Program.Load and drives it frame by frame through taps, keys
 * and frame times, then checks FenechkaMain.ProgramState, the palette and GUI.drawn.
 * GameObject.Frame clears GUI.tap and Input.key at its end, so each input lasts one frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs the game as the example loads it, a frame a tap; one class, so the engine's statics are not shared.
/// </summary>
public class GameTests {
	GameObject scene = Program.Load();

	public GameTests () {
		// One frame runs every Start, so ProgramState begins at 0 and FenechkaClass holds its
		// MainGUI.
		Frame();
	}

	void Frame (float deltaTime = 0.02f) {
		Time.deltaTime = deltaTime;
		scene.Frame();
	}

	void Tap (float x, float y) {
		GUI.tap = new Vector2(x, y);
		Frame();
	}

	int Drawn (string kind) {
		// GUI.drawn holds only the repaint pass, as Frame clears it before the second OnGUI.
		return GUI.drawn.Count(d => d.StartsWith(kind));
	}

	[Fact]
	public void BannerHandsItsValuesToTheObserver () {
		AdmobBanner banner = scene.components.OfType<AdmobBanner>().First();
		Assert.Equal((banner.publisherId, banner.testDevice, banner.refreshRate), (AdBannerObserver.publisherId, AdBannerObserver.testDevice, AdBannerObserver.refreshRate));
	}

	[Fact]
	public void InfoScreenOpensStorePageAndKnotEditor () {
		StringWriter output = new StringWriter();
		// Application.OpenURL prints its link to the console, so capturing output shows the store
		// page opened.
		Console.SetOut(output);
		Tap(100, 100);
		Assert.Contains("developer?id=", output.ToString());
		Assert.Equal(0, FenechkaMain.ProgramState);
		Tap(360, 517);
		Assert.Equal(1, FenechkaMain.ProgramState);
		Assert.Contains("Button 65,5,54,54 + RGBA(1, 1, 1, 1)", GUI.drawn);
	}

	[Fact]
	public void BackKeyOpensExitDialog () {
		Tap(360, 517);
		Input.key = KeyCode.Escape;
		Frame();
		Assert.Equal(4, FenechkaMain.ProgramState);
		Tap(390, 750);
		Assert.Equal(1, FenechkaMain.ProgramState);
		Input.key = KeyCode.Escape;
		Frame();
		Tap(330, 750);
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void CameraWritesScreenshotAndShowsItsNameForSevenSeconds () {
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Tap(360, 517);
		Tap(220, 30);
		string file = Directory.GetFiles(Application.persistentDataPath, "*.png").Single();
		Assert.Contains(GUI.drawn, d => d.StartsWith("Label") && d.Contains(Path.GetFileName(file)));
		// The file is written at frame end from the repaint's lines, so it matches GUI.drawn.
		Assert.Equal(GUI.drawn, File.ReadAllLines(file));
		// At 6.9 s the name label still shows; the next 0.1 s reaches 7 s and removes it.
		Frame(6.9f);
		Assert.Equal(3, Drawn("Label"));
		Frame(0.1f);
		Assert.Equal(2, Drawn("Label"));
	}

	[Fact]
	public void KnotButtonsChangeTheGridDownToOneKnot () {
		Tap(360, 517);
		// One box per knot: 4 across by 8 down is 32.
		Assert.Equal(4 * 8, Drawn("Box"));
		Tap(100, 30);
		Tap(100, 90);
		Assert.Equal(5 * 9, Drawn("Box"));
		for (int i = 0; i < 9; i++) {
			Tap(150, 30);
			Tap(150, 90);
		}
		// Nine removals take 5 and 9 below 1, so Math.Max holds both at 1.
		Assert.Equal(1, Drawn("Box"));
	}

	[Fact]
	public void AddedColourIsKeptByConfirmAndRemovedByCancel () {
		FenechkaClass fen = scene.components.OfType<FenechkaClass>().First();
		Tap(360, 517);
		Tap(140, 800);
		Assert.Equal(2, FenechkaMain.ProgramState);
		Tap(80, 800);
		Tap(330, 1150);
		// The second preset is blue.
		Assert.Equal(new[] { Color.red, Color.white, Color.blue }, fen.Colors);
		Tap(200, 800);
		Tap(390, 1150);
		Assert.Equal(1, FenechkaMain.ProgramState);
		Assert.Equal(3, fen.Colors.Count);
	}

	[Fact]
	public void ChangedColourShowsAtOnceAndCancelRestoresIt () {
		Tap(360, 517);
		Tap(30, 800);
		Assert.Equal(3, FenechkaMain.ProgramState);
		Tap(30, 800);
		// Knot (0,0) uses Colors[0], which changes as soon as a preset is tapped.
		Assert.StartsWith("Box 5,421,44,44  RGBA(0, 1, 0, 1)", GUI.drawn.First(d => d.StartsWith("Box")));
		Tap(390, 1150);
		Assert.Equal(Color.red, scene.components.OfType<FenechkaClass>().First().Colors[0]);
	}
}
