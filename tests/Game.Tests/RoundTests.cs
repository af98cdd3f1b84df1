/*
 * Drives whole arcade rounds through the Play helper and checks the player state, the HUD text
 * rows, time scale and saved gold. Each test either loads a scene by name or clicks through the
 * menu, then advances frames, fires triggers or clicks screen points and reads back the results.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class RoundTests
	{
		[Fact]
		public void LoadArcadeModeStartsARoundThatSailsOnWithTheHudAndTheTimer()
		{
			// Clearing saved prefs first means the round starts from an empty profile, so the zero
			// HUD rows do not depend on earlier runs.
			PlayerPrefs.DeleteAll();
			Play.Load("MainMenu");
			// Two clicks are needed, one through Play and one through Engine, before level 1 is
			// loaded.
			Play.Click(550, 150);
			Engine.Click(500, 250);
			Assert.Equal(1, Application.loadedLevel);
			Play.Frames(61);
			Assert.Equal(PlayerController.gameState.Play, Play.Player.currentState);
			Assert.InRange(Play.Named("Player").transform.position.z, 2f, 2.1f);
			// After 61 frames the two score rows still read 0 and the timer rows read 1: and 58.
			Assert.Equal("0", Play.Row(37.8f));
			Assert.Equal("0", Play.Row(39));
			Assert.Equal("1:", Play.Row(12));
			Assert.Equal("58", Play.Row(15));
			Assert.True(Play.Shows("hpBar") && Play.Shows("pauseButton"));
		}

		[Fact]
		public void PauseFreezesTimeAndResumesRetriesGoesToTheMenuOrQuits()
		{
			Play.Load("Arcade");
			GameObject player = Play.Named("Player");
			Play.Click(950, 30);
			float z = player.transform.position.z;
			Play.Frames(30);
			// While paused the player has not moved over 30 frames.
			Assert.Equal(z, player.transform.position.z);
			Assert.True(Play.Shows("Resume") && Play.Shows("Retry") && Play.Shows("Main Menu") && Play.Shows("Quit"));
			// The assertions that follow show this click resumes play and the player moves on.
			Play.Click(500, 140);
			Assert.Equal(PlayerController.gameState.Play, Play.Player.currentState);
			Assert.True(player.transform.position.z > z);

			Play.Click(950, 30);
			Play.Click(500, 270);
			// A new Player object shows the scene was reloaded, and the time scale of 1 shows the
			// retry does not leave time frozen.
			Assert.NotSame(player, Play.Named("Player"));
			Assert.Equal(1f, Time.timeScale);
			Play.Click(950, 30);
			Play.Click(500, 400);
			Assert.Equal(0, Application.loadedLevel);

			Play.Load("Arcade");
			Play.Click(950, 30);
			Play.Click(500, 520);
			Assert.True(Engine.quit);
		}

		[Fact]
		public void EventTriggersChangeSpeedFreezeForTheAlertAndCompleteTheRound()
		{
			Play.Load("Arcade");
			GameObject player = Play.Named("Player");
			Play.Trigger("SpeedTrigger", "Player");
			Assert.Equal(4f, Play.Player.speed);
			Play.Trigger("AlertTrigger", "Player");
			float z = player.transform.position.z;
			Play.Frames(10);
			// The alert freezes the player just as the pause does.
			Assert.Equal(z, player.transform.position.z);
			Assert.True(Play.Shows("Enemy ships ahead") && Play.Shows("alertTexture"));
			Play.Click(400, 440);
			Assert.Equal(PlayerController.gameState.Play, Play.Player.currentState);
			Assert.True(player.transform.position.z > z);
			// The alert trigger is gone after being dismissed, so it cannot fire a second time.
			Assert.Null(Play.Named("AlertTrigger"));
			Play.Trigger("EndTrigger", "Player");
			Assert.Equal(PlayerController.gameState.Complete, Play.Player.currentState);
		}

		[Fact]
		public void TheTimerCompletesTheRoundWithTheResultsAndPaysTheGoldOnce()
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetFloat("ProfileGold", 5);
			Play.Load("Arcade");
			PlayerController pc = Play.Player;
			pc.score = 120;
			pc.currentHP = 60;
			pc.gold = 10;
			pc.adRoll = 14;
			// Running 120 * 60 frames lets the round timer run out without any end trigger.
			Play.Frames(120 * 60);
			Assert.Equal(PlayerController.gameState.Complete, pc.currentState);
			Assert.Equal(0f, Time.timeScale);
			// The expected total 420 is the set score of 120 plus the 300 in the next row.
			Assert.Equal("420", Play.Row(156));
			Assert.Equal("300", Play.Row(252));
			Assert.Equal("10", Play.Row(360));
			// With adRoll at 14 the ad container stays hidden; at 15 in the retry below it shows.
			Assert.False(pc.adContainer.activeSelf);
			Play.Frames(5);
			// The 5 stored gold plus the round's 10 gives 15.
			Assert.Equal(15f, PlayerPrefs.GetFloat("ProfileGold"));
			string shared = Play.Printed(() => Play.Click(500, 520));
			// The shared text carries the same total of 420 and the round's 10 gold.
			Assert.Contains("OpenURL http://twitter.com/intent/tweet?text=I+just+hit+a+score+of+420%0A+with+a+total+haul+of+10+gold", shared);

			Play.Click(100, 500);
			Assert.Equal(PlayerController.gameState.Play, Play.Player.currentState);
			Play.Player.adRoll = 15;
			Play.Player.gold = 7;
			Play.Trigger("EndTrigger", "Player");
			Play.Frames(1);
			Assert.True(Play.Player.adContainer.activeSelf);
			Play.Click(800, 500);
			Assert.Equal(0, Application.loadedLevel);
			// 15 already saved plus the second round's 7 gives 22, so the first round's gold was
			// not paid again.
			Assert.Equal("22", Play.Row(60));
		}
	}
}
