using System.Collections;
using UnityEngine;

/// <summary>
/// PauseScript. Handles the animations and functionality
/// for the pause panel. 
/// </summary>
public class PauseScript : MonoBehaviour {


	/// <summary>
	/// The pause panel. Used to
	/// find the animator for
	/// the pause panel object.
	/// </summary>
	public GameObject PausePanel;


	/// <summary>
	/// The animator for the pause panel. 
	/// </summary>
	private Animator anim;
	

	/// <summary>
	/// Is the game paused? 
	/// </summary>
	private bool isPaused;
	
	/// <summary>
	/// Set the timescale 
	/// to normal at the start
	/// and get the animator
	/// for the pause panel. 
	/// </summary>
	private void Start () {

   		// Time.timeScale is global and outlives scene loads, so a scene entered from the pause
   		// menu would otherwise start frozen.
   		Time.timeScale = 1; 
   		
		anim = PausePanel.GetComponent<Animator>();

	}

	/// <summary>
	/// Checks for the escape key.
	/// </summary>
	public void Update() {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
			if (isPaused) UnpauseGame(); else PauseGame();
        }
	}
	
	/// <summary>
	/// Pauses the game, sets isPause to true, 
	/// sets the timescale to 0 and 
	/// plays the animation. Also
	/// turns on the animator for 
	/// the pause panel that was off by default.
	/// </summary>
	public void PauseGame() {
		
		// The animator is off by default and must be enabled before Play takes effect.
		anim.enabled = true;
		anim.Play("Pause");
		isPaused = true;
		Time.timeScale = 0; 
		
		//pause the audio. 
		AudioListener.pause = true;

	}
	
	/// <summary>
	/// Unpauses the game, 
	/// sets isPause to false,
	/// plays the animation and
	/// sets the timescale to 1 
	/// to go back to normal.
	/// </summary>
	public void UnpauseGame() {
		
		isPaused = false; 
		anim.Play("PauseOut");
		Time.timeScale = 1;
		AudioListener.pause = false;
		
	}
	
	/// <summary>
	/// Loads the specified lvl 
	/// that has been passed in.
	/// </summary>
	/// <param name="LoadLevel">The string of the scene/level to load.</param>
	public void Restart(string LoadLevel) {
		
		Application.LoadLevel(LoadLevel);

		//unpause the audio. 
		AudioListener.pause = false;

	}
	
	/// <summary>
	/// Waits for half a sec and 
	/// then loads the passed in 
	/// scene/level. 
	/// </summary>
	/// <param name="LoadLevel">The string for the scene/level to load.</param>
	public void ChangeScene(string LoadLevel) {
		
		
		// The string must match the coroutine method name; this form passes at most one argument.
		StartCoroutine("Wait", LoadLevel);

	}

    	/// <summary>
	/// Wait for half a sec 
	/// and then load the next level.
	/// </summary>
	/// <param name="LoadLevel">The string for the level to load.</param>
	IEnumerator Wait(string LoadLevel) {

        //unpause the audio.
        AudioListener.pause = false;

		// WaitForSecondsRealtime counts unscaled time, so this delay elapses while paused too.
		yield return new WaitForSecondsRealtime(.5f);

		Application.LoadLevel(LoadLevel);
	}
	
	/// <summary>
	/// Quits the game.
	/// </summary>
	public void Exit() {
		
		Application.Quit();
		
	}
	
	public void Resume() {
		
		isPaused = false;
		anim.Play("PauseOut");
		Time.timeScale = 1;
		AudioListener.pause = false;
		
	}

	public void DeleteLock() {
		
		// Removes every PlayerPrefs key, not only lock data.
		PlayerPrefs.DeleteAll();

	}


	/// <summary>
	/// Shifts the panel to the right.
	/// </summary>
	public void SideRight() {

		//set the animator for the 
		//pause panel and 
		//PLAY the animation
		anim.enabled = true;
		anim.Play("Pause");

	}
	
	/// <summary>
	/// Shifts the panel to the left.
	/// </summary>
	public void SideLeft() {
		
		anim.enabled = true;
		anim.Play("PauseOut");
		
	}

	
	/// <summary>
	/// Turns the sound off.
	/// </summary>
	public void SoundOff() {

		// This is the same global flag that Resume, UnpauseGame, Restart and Wait clear, so sound comes back on
		// after any of them.
		AudioListener.pause = true;

	}

}
