/*
 * Drives Program.Main as a player would, feeding steps as Console input and checking the printed
 * state lines. The constructor gives each test empty PlayerPrefs and a timeScale of 1. Other
 * statics, such as GameManager.Instance and the store's paid flag, carry over from one test to the
 * next unless a test sets them back. Play keeps all the output in shown and returns its last line.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// One class, so xunit runs these one at a time: the engine's state is static
public class GameTests {
	string shown;

	public GameTests(){
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
	}

	// Runs the start with these steps; returns the last line it printed
	string Play(string steps){
		System.IO.StringWriter output = new System.IO.StringWriter();
		System.Console.SetOut(output);
		System.Console.SetIn(new System.IO.StringReader(steps));
		Program.Main();
		shown = output.ToString();
		return shown.TrimEnd().Split('\n')[^1];
	}

	[Fact]
	public void MainMenuShowsRateUsEveryEighthVisit(){
		for(int visit = 0; visit <= 16; visit++){
			// PlayerPrefs are not cleared between Play calls, so the visit count grows: the RateUs
			// panel is expected at visits 0, 8 and 16 only.
			Assert.Equal(visit % 8 == 0, Play("wait 0").Contains("open: RateUs"));
		}
	}

	[Fact]
	public void MainMenuAsksForAdsUntilRemoveAdsIsPaid(){
		Play("RemoveAdsUp\nRestorePurchases\nPlayBtn\nBackBtn");
		// A split count of 6 means five "ads: " lines.
		Assert.Equal(6, shown.Split("ads: ").Length);
		GSF_InAppController.Instance.paid = true;
		Play("RemoveAdsUp\nPlayBtn\nPlayLevel 1\npauseMenu");
		Assert.Equal(3, shown.Split("ads: ").Length);
		PlayerPrefs.DeleteAll();
		// The prefs are emptied here, so any saved Remove Ads setting is gone while paid is still
		// true.
		Play("RestorePurchases\nPlayBtn\nBackBtn");
		GSF_InAppController.Instance.paid = false;
		Assert.Equal(3, shown.Split("ads: ").Length);
	}

	[Fact]
	public void ButtonsAndEscapeLeadWhereTheySay(){
		Play("escape\nMoreFunBtn\nRateUsBtn\nExit\nPlayBtn\nGameQuit\nBackBtn\nPlayBtn\nescape\nPlayBtn\nPlayLevel 1\nescape\nExit\nmainMenu");
		// The output has one scene digit per line: the opening "wait 0" line plus 14 steps gives
		// 15 digits.
		Assert.Equal("000001101012220", string.Concat(Regex.Matches(shown, "(?<=scene )\\d")));
		Assert.Matches("0 . open: RateUs ExitDialog(.|\n)*2 . open: ExitDialog", shown);
		Assert.Contains(ConsoliAds.Instance.MoreFunURL(), shown);
		Assert.Contains(ConsoliAds.Instance.RateUsURL(), shown);
		// Four parts mean "quit" appears three times.
		Assert.Equal(4, shown.Split("quit").Length);
	}

	[Fact]
	public void LevelSelectLocksTheLevelsPastLevelUnlock(){
		Preferences.Instance.Level = 3;
		Assert.Contains("playable: 1 2 3 |", Play("PlayBtn"));
	}

	[Fact]
	public void PlayingALevelKeepsTheLaterOnesAndUnlocksTheNext(){
		// After level 3, replaying level 1 sets Level to 1 and leaves LevelUnlock at 3. Directly
		// after retryLevel, the timer is expected to show 01:29.
		Assert.Matches("01:29 .* Level 1 LevelUnlock 3", Play("PlayBtn\nPlayLevel 3\nmainMenu\nPlayBtn\nPlayLevel 1\nwait 9\nretryLevel"));
		Assert.Matches("scene 2 .* Level 2 LevelUnlock 3", Play("PlayBtn\nPlayLevel 1\nnextLevel"));
		Assert.Equal(2, GameManager.Instance.CurrentLevel);
		// The wait takes 61 frames, about 1.02 seconds, so 88.98 seconds are left and the timer
		// shows 01:28. nextLevel from level 6 is expected to keep Level at 6.
		Assert.Matches("01:28 .* Level 6 LevelUnlock 6", Play("PlayBtn\nPlayLevel 6\nwait 1\nnextLevel"));
	}

	[Fact]
	public void TimerCountsDownToGameOver(){
		// After 75 seconds plus a frame, 14.98 seconds are left and the timer shows 00:14. The
		// next 16 seconds run past 90.
		Play("PlayBtn\nPlayLevel 1\nwait 75\nwait 16");
		Assert.Contains("open: | timer 01:29 |", shown);
		Assert.Contains("open: CountDown | timer 00:14 red |", shown);
		Assert.Contains("open: Gameover | timer 00:00 red |", shown);
	}

	[Fact]
	public void PauseFreezesTheTimerAndResumeUndoesIt(){
		GameManager.Instance.reward = true;
		Play("PlayBtn\nPlayLevel 1\npauseMenu\nwait 5\nresumeGame\nwait 1");
		// While paused, timeScale 0 makes each frame's deltaTime 0, so the timer stays at 01:29
		// through "wait 5".
		Assert.Matches("interstitial 2\n(.* 01:29 .*0 . audio paused\n){2}.* 01:29 .*1 . audio on\n.* 01:28 ", shown);
		Assert.Equal((null, false), (GameManager.Instance.GameStatus, GameManager.Instance.reward));
	}

	[Fact]
	public void GuardHurtsTheSharkOnlyInRangeAndIsRemovedBelowMinusFive(){
		// A shark at z 15 is 5 units from the guard at z 20, which equals its Range.
		Assert.Contains("health 89.7 | guard attacks", Play("PlayBtn\nPlayLevel 1\nwait 1\nplayer 0 0 15\nwait 1\npauseMenu\nwait 1"));
		// This state line was printed before the shark moved into range.
		Assert.Contains("health 100 | guard idle", shown);
		Object.FindObjectOfType<GuardControl>().transform.position = new Vector3 { y = -5, z = 20 };
		// A zero-second frame runs the guard's Update without moving the clock.
		Engine.Frame(0);
		Assert.Null(Object.FindObjectOfType<GuardControl>());
	}
}
