// A plain stand-in for the Unity engine: what PauseScript.cs and the example use.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour {
	private List<IEnumerator> routines = new List<IEnumerator>();

	/// <summary>
	/// Calls this script's method of that name, private too.
	/// </summary>
	public object SendMessage(string name, params object[] args) {
		return GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, args);
	}

	public void StartCoroutine(string name, object value) {
		var routine = (IEnumerator)SendMessage(name, value);
		if (routine.MoveNext()) routines.Add(routine);
	}

	/// <summary>
	/// Moves the coroutines on by a frame of that many real seconds.
	/// </summary>
	public void StepCoroutines(float seconds) {
		// Coroutines advance only when a caller runs this, unlike Unity, which steps them itself
		// each frame.
		foreach (var routine in routines.ToArray()) {
			if (routine.Current is WaitForSecondsRealtime wait && (wait.waitTime -= seconds) > 0) continue;
			if (!routine.MoveNext()) routines.Remove(routine);
		}
	}
}

public class GameObject {
	private List<object> components = new List<object>();

	public T AddComponent<T>() where T : new() {
		var component = new T();
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() {
		return components.OfType<T>().FirstOrDefault();
	}
}

public class Animator {
	public bool enabled = true;
	public string state;

	public void Play(string name) {
		if (enabled) state = name;
	}
}

public class WaitForSecondsRealtime {
	public float waitTime;

	public WaitForSecondsRealtime(float time) {
		waitTime = time;
	}
}

public enum KeyCode { Escape = 27 }

public static class Input {
	public static KeyCode keyUp;

	public static bool GetKeyUp(KeyCode key) {
		return key == keyUp;
	}
}

public static class Time {
	public static float timeScale = 1;
}

public static class AudioListener {
	public static bool pause;
}

public static class Application {
	public static string levelToLoad;
	public static bool quitCalled;

	/// <summary>
	/// Only records the name, unlike Unity, which loads the level. Quit below likewise only sets a
	/// flag.
	/// </summary>
	public static void LoadLevel(string name) {
		levelToLoad = name;
	}

	public static void Quit() {
		quitCalled = true;
	}
}

public static class PlayerPrefs {
	public const string path = "PlayerPrefs.txt";

	public static void DeleteAll() {
		File.Delete(path);
	}
}
