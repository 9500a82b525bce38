using System;
using UnityEngine;

/// <summary>
/// The engine's part: builds the scene and plays each typed line.
/// </summary>
public static class Program {

	public static PauseScript Pause;

	public static void Main() {
		LoadScene();
		while (!Application.quitCalled && Console.ReadLine() is string line) {
			Play(line);
			Console.WriteLine($"time {Time.timeScale}, audio {(AudioListener.pause ? "paused" : "on")}, panel {Pause.PausePanel.GetComponent<Animator>().state ?? "hidden"}");
		}
	}

	/// <summary>
	/// Builds the scene afresh and calls Start.
	/// </summary>
	public static void LoadScene() {
		Application.levelToLoad = null;
		var panel = new GameObject();
		panel.AddComponent<Animator>().enabled = false;
		Pause = new GameObject().AddComponent<PauseScript>();
		Pause.PausePanel = panel;
		Pause.SendMessage("Start");
	}

	/// <summary>
	/// Plays one second at 60 frames: `esc` releases Escape,
	/// any other line clicks that button, with its argument.
	/// </summary>
	public static void Play(string line) {
		var words = line.Split(' ');
		var button = typeof(PauseScript).GetMethod(words[0]);
		if (line == "esc") Input.keyUp = KeyCode.Escape;
		else if (button == null) Console.WriteLine($"No button {line}");
		else button.Invoke(Pause, button.GetParameters().Length == 0 ? null : new object[] { words.Length > 1 ? words[1] : "" });
		for (int frame = 0; frame < 60; frame++) {
			Pause.Update();
			Pause.StepCoroutines(1 / 60f);
			Input.keyUp = default;
			if (Application.levelToLoad != null) {
				Console.WriteLine($"Loaded {Application.levelToLoad}");
				LoadScene();
			}
		}
	}
}
