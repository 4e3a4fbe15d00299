/*
 * Tests game rules by loading a scene with Load, driving objects through Send or stepping the
 * engine with Frame and Run, then asserting on shown objects, saved preferences, component fields
 * and text. Each test calls Load before acting, and several tests load again partway so later
 * asserts see a fresh scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void LevelSelectionCapsAtTenAndAMissingKeyUnlocksNone()
	{
		Load("Menu", 0, 12);
		Assert.True(Get<UnityEngine.UI.Button>("levelButtons9").enabled);
		// Deleting every preference, reloading the menu and stepping one frame lets the buttons be
		// read with no saved key present.
		PlayerPrefs.DeleteAll();
		SceneManager.LoadScene("Menu");
		Engine.Frame();
		Assert.False(Get<UnityEngine.UI.Button>("levelButtons0").enabled);
	}

	[Fact]
	public void CompletedRisesOnlyUpToLevelNowAndSelectedWrapsAfterNine()
	{
		Load("Training", 3, 3);
		Send("MissionUI", "BombDropPress");
		Assert.True(Shown("bomb") && !Shown("bombButton"));
		Assert.Equal(4, Pref("Completed"));
		Assert.Equal(4, Pref("Selected"));
		Load("Training", 3, 5);
		Send("DoorIn", "OnTriggerEnter", Player);
		Assert.Equal(5, Pref("Completed"));
		Assert.Equal(4, Pref("Selected"));
		// With both values at 9, Completed is expected to stay 9 while Selected goes back to 0.
		Load("Training", 9, 9);
		Send("FinalEnemy", "IsDead");
		Assert.Equal(9, Pref("Completed"));
		Assert.Equal(0, Pref("Selected"));
		// The one-second run gives the scene time to show level2 after the final enemy dies.
		Engine.Run(1f);
		Assert.True(Shown("level2"));
	}

	[Fact]
	public void UnknownLevelFallsBackToLevelZeroObjects()
	{
		Load("Training", 12);
		Assert.True(Shown("hide_0"));
		Assert.False(Shown("hide_1") || Shown("hide_5") || Shown("hide_9"));
		// level0 is switched off first, so the assert after the 1.05-second run shows it was
		// turned back on.
		Find("level0").SetActive(false);
		Engine.Run(1.05f);
		Assert.True(Shown("level0"));
		Assert.Equal(" Shoot all the targets", Get<LevelLoadFade>("LevelLoadFade").messageShow);
		Assert.Equal("Targets 0/16", TextOf("AmmoText(Clone)"));
	}

	[Fact]
	public void DistanceKeepsTheLastValueWhenItsTargetIsGone()
	{
		Load("Training", 1);
		Assert.Equal("40", TextOf("DistanceCounter"));
		// Clearing target and then moving the player checks that the text keeps its last value of
		// 40.
		Get<DistanceCounter>("DistanceCounter").target = null;
		Get<Transform>("Player").position = new Vector3(0, 0, 30);
		Engine.Frame();
		Assert.Equal("40", TextOf("DistanceCounter"));
	}

	[Fact]
	public void CountdownRunsOutIntoTheFailMenuAndWatchVideoRestartsItOnlyWhenAllowed()
	{
		Load("Training", 7, 7);
		Engine.Run(112f);
		Assert.True(Shown("failMenu"));
		Assert.False(Get<LevelTimer>("LevelTimer").startTimer);
		Send("MissionUI", "WatchVideo");
		Assert.True(Get<LevelTimer>("LevelTimer").startTimer);
		// After a fresh load and one Die, WatchVideo must leave startTimer false.
		Load("Training", 1);
		Send("Player", "Die");
		Send("MissionUI", "WatchVideo");
		Assert.False(Get<LevelTimer>("LevelTimer").startTimer);
	}

	[Fact]
	public void PauseStopsTheCountdownAndResumeRunsIt()
	{
		Load("Training", 3);
		Engine.Run(2f);
		LevelTimer timer = Get<LevelTimer>("LevelTimer");
		Send("MissionUI", "PausePress");
		// The value read right after pausing is the baseline that both later asserts compare
		// against.
		float pausedAt = timer.timerNow;
		Engine.Run(2f);
		Assert.Equal(pausedAt, timer.timerNow);
		Send("MissionUI", "ResumePress");
		Engine.Run(1f);
		Assert.True(timer.timerNow > pausedAt);
	}

	[Fact]
	public void EachAdAnswerAndAnAdNotReady()
	{
		Load("Training", 1);
		Send("Player", "Die");
		Send("Player", "Die");
		// viewerAnswer sets the result the ad reports. Failed keeps the fail menu up with
		// timeScale 0, and Skipped hides it and sets timeScale back to 1.
		Advertisement.viewerAnswer = ShowResult.Failed;
		Send("UnityAdsForAdvertisment", "MoreMovesAd");
		Assert.True(Shown("failMenu") && !Shown("failMenu1"));
		Assert.Equal(0, Time.timeScale);
		Advertisement.viewerAnswer = ShowResult.Skipped;
		Send("UnityAdsForAdvertisment", "MoreLivesAd");
		Assert.True(Shown("hideOnPause") && !Shown("failMenu"));
		Assert.Equal(1, Time.timeScale);
		Send("Player", "Die");
		// With isInitialized false, ShowAd is expected to log nothing and leave failMenu1 shown.
		Advertisement.isInitialized = false;
		Assert.Equal("", Log(() => Send("UnityAdsForAdvertisment", "ShowAd")));
		Assert.True(Shown("failMenu1"));
	}

	[Fact]
	public void ShowAdTakesAnEmptyZoneAsTheDefaultPlacement()
	{
		Load("Training", 1);
		// An empty zone string is expected to be logged as the default placement, and a named zone
		// by its name.
		Assert.Contains("(default placement)", Log(() => Send("UnityAdsForAdvertisment", "ShowAd", "")));
		Assert.Contains("(rewardedVideo)", Log(() => Send("UnityAdsForAdvertisment", "ShowAd", "rewardedVideo")));
	}
}
