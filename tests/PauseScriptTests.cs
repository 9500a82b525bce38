/*
 * Checks PauseScript through the example's Program: the constructor builds a fresh scene for each
 * test, and the tests drive it with Program.Play (sixty frames per call) or call buttons and
 * StepCoroutines directly. Assertions read the static Time, AudioListener and Application fields
 * and the panel animator's state.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PauseScriptTests {

	public PauseScriptTests() {
		// Zeroing the time scale before loading lets StartSetsTimeBackToNormal show that Start
		// itself puts it back to 1.
		Time.timeScale = 0;
		AudioListener.pause = false;
		Program.LoadScene();
	}

	private string Panel => Program.Pause.PausePanel.GetComponent<Animator>().state;

	[Fact]
	public void StartSetsTimeBackToNormal() {
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void EscapePausesAndEscapeAgainUnpauses() {
		Program.Play("esc");
		Assert.Equal((0f, true, "Pause"), (Time.timeScale, AudioListener.pause, Panel));
		Program.Play("esc");
		Assert.Equal((1f, false, "PauseOut"), (Time.timeScale, AudioListener.pause, Panel));
	}

	[Fact]
	public void EscapePausesAgainAfterResume() {
		Program.Play("esc");
		Program.Play("Resume");
		Assert.Equal((1f, false, "PauseOut"), (Time.timeScale, AudioListener.pause, Panel));
		Program.Play("esc");
		Assert.Equal((0f, "Pause"), (Time.timeScale, Panel));
	}

	[Fact]
	public void RestartLoadsAtOnce() {
		Program.Play("esc");
		// Called directly, not through Play, because Play's frame loop would reload the scene on
		// seeing levelToLoad and clear it again.
		Program.Pause.Restart("Level1");
		Assert.Equal(("Level1", false), (Application.levelToLoad, AudioListener.pause));
	}

	[Fact]
	public void ChangeSceneLoadsAfterHalfASecondWhilePaused() {
		Program.Play("esc");
		Program.Pause.ChangeScene("Menu");
		// 29 frames of 1/60 s come to about 0.483 s, under the half second. Two more reach 31/60
		// s, which passes it even with float rounding.
		for (int frame = 0; frame < 29; frame++) Program.Pause.StepCoroutines(1 / 60f);
		Assert.Null(Application.levelToLoad);
		for (int frame = 0; frame < 2; frame++) Program.Pause.StepCoroutines(1 / 60f);
		Assert.Equal("Menu", Application.levelToLoad);
	}

	[Fact]
	public void ExitQuits() {
		Program.Play("Exit");
		Assert.True(Application.quitCalled);
	}

	[Fact]
	public void DeleteLockDeletesThePrefsFile() {
		File.WriteAllText(PlayerPrefs.path, "lock=1");
		Program.Play("DeleteLock");
		Assert.False(File.Exists(PlayerPrefs.path));
	}

	[Fact]
	public void SideRightThenSideLeftSlideThePanel() {
		Program.Play("SideRight");
		Assert.Equal("Pause", Panel);
		Program.Play("SideLeft");
		Assert.Equal("PauseOut", Panel);
	}

	[Fact]
	public void SoundOffPausesTheAudio() {
		Program.Play("SoundOff");
		Assert.True(AudioListener.pause);
	}
}
