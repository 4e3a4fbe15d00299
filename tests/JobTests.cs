/*
 * Plays each job through the built scenes and checks what a player would see: active panels,
 * texts, fills, preferences and the loaded scene. Each test loads a scene with chosen Selected and
 * Completed values, then sends messages by object name as buttons and triggers would, or lets time
 * pass. Run counts frames of 0.05 s, so Run(1f) is 20 frames whatever the time scale, and
 * coroutines and scene loads move only inside frames.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of ../shared/JOBS.md, in its order.</summary>
public class JobTests : GameTest
{
	[Fact]
	public void MainMenuPanels()
	{
		Load("Menu");
		Assert.True(Shown("mainMenu"));
		Assert.False(Shown("missionMenu") || Shown("settingMenu"));
		Send("MainMenuUI", "MissionPress");
		Assert.True(Shown("missionMenu") && !Shown("mainMenu"));
		Send("MainMenuUI", "BackPress");
		Send("MainMenuUI", "SettingsPress");
		Assert.True(Shown("settingMenu") && !Shown("mainMenu"));
		Send("MainMenuUI", "BackPress");
		Assert.True(Shown("mainMenu") && !Shown("settingMenu"));
	}

	[Fact]
	public void SocialLinksOpenTheirPages()
	{
		Load("Menu");
		// OpenURL only logs, so the test checks the pages in the captured console output.
		string log = Log(() => { Send("MainMenuUI", "FB_Press"); Send("MainMenuUI", "Twitter_Press"); });
		Assert.Contains("OpenURL https://facebook.example/sample-studio/", log);
		Assert.Contains("OpenURL https://twitter.example/samplestudio", log);
	}

	[Fact]
	public void SoundSettingsKeepInvertedValues()
	{
		// The music setting is stored inverted: a stored 0.25 shows as 0.75 on the slider and as
		// the SoundSet volume, while Sound shows as stored. Moving the slider to 0.125 and running
		// a frame stores 1 - 0.125 = 0.875 and sets the music source to 0.125.
		PlayerPrefs.SetFloat("Music", 0.25f);
		PlayerPrefs.SetFloat("Sound", 0.5f);
		Load("Menu");
		Assert.Equal(0.75f, Get<Slider>("musicSlider").value);
		Assert.Equal(0.5f, Get<Slider>("soundSlider").value);
		Assert.Equal(0.75f, Get<AudioSource>("SoundSet").volume);
		Get<Slider>("musicSlider").value = 0.125f;
		Engine.Frame();
		Assert.Equal(0.875f, PlayerPrefs.GetFloat("Music"));
		Assert.Equal(0.125f, Get<AudioSource>("audioSource").volume);
	}

	[Fact]
	public void LevelSelectUnlocksCompletedLevelsAndLoadsTraining()
	{
		// With Completed at 3, level 2 is open and level 3 is locked. Run(0.2f) is four frames,
		// which is the four 0.25 steps a scene load takes.
		Load("Menu", 0, 3);
		Assert.False(Get<Image>("levels2").enabled);
		Assert.True(Get<Button>("levelButtons2").enabled);
		Assert.True(Get<Image>("levels3").enabled);
		Assert.False(Get<Button>("levelButtons3").enabled);
		Send("LevelSelection", "LevelSelected", 2);
		Assert.Equal(2, Pref("Selected"));
		Assert.True(Shown("LoadingBar"));
		Engine.Run(0.2f);
		Assert.Equal("Training", Engine.sceneName);
	}

	[Fact]
	public void LoadingSceneLoadsTrainingAlongItsBar()
	{
		Load("Loading");
		Engine.Run(0.1f);
		Assert.Equal(0.5f, Get<Image>("loader").fillAmount);
		Engine.Run(0.1f);
		Assert.Equal("Training", Engine.sceneName);
	}

	[Fact]
	public void MenuEnemyPlaysIdle()
	{
		Load("Menu");
		Assert.True(Get<Animation>("EnemyOnMenu").IsPlaying("idle"));
	}

	[Fact]
	public void MissionStartShowsTheChosenLevel()
	{
		Load("Training", 0);
		Engine.Run(0.1f);
		Assert.False(Shown("LevelTimer") || Shown("DetectPlayer"));
		Assert.Equal("Targets 0/16", TextOf("AmmoText(Clone)"));
		Assert.StartsWith(" G", TextOf("animTexts"));

		Load("Training", 1);
		Assert.False(Shown("hide_0"));
		Assert.True(Shown("hide_1") && Shown("level0"));
		Assert.Same(Find("finalMan0").transform, Get<DistanceCounter>("DistanceCounter").target);
		// The fade begun in the load frame advances once a frame. After these 20 frames t is 1.0
		// of 1.5 s, so alpha is 1 - 1/1.5, about 0.33. By 1.7 s the fade has ended clear and
		// started the level's briefing.
		Engine.Run(1f);
		Assert.True(Shown("level1") && !Shown("level0"));
		Assert.Equal(" Find the target man and kill him", Get<LevelLoadFade>("LevelLoadFade").messageShow);
		Assert.InRange(Get<Image>("LevelLoadFade").color.a, 0.01f, 0.5f);
		Engine.Run(0.7f);
		Assert.Equal(0, Get<Image>("LevelLoadFade").color.a);
		Assert.StartsWith(" F", TextOf("animTexts"));
	}

	[Fact]
	public void BriefingTypesThenClears()
	{
		Load("Training", 1);
		Get<AnimatedTexts>("AnimatedTexts").DisplayMessage("Go!");
		Assert.True(Shown("animTexts"));
		Assert.Equal("G", TextOf("animTexts"));
		Engine.Run(0.2f);
		Assert.Equal("Go!", TextOf("animTexts"));
		Engine.Run(1.1f);
		Assert.Equal("", TextOf("animTexts"));
		Assert.False(Shown("animTexts"));
		// A new message while one is still shown replaces it and keeps the panel open.
		Get<AnimatedTexts>("AnimatedTexts").DisplayMessage("Go!");
		Engine.Run(0.5f);
		Get<AnimatedTexts>("AnimatedTexts").DisplayMessage("Up");
		Assert.Equal("U", TextOf("animTexts"));
		Engine.Run(1f);
		Assert.Equal("Up", TextOf("animTexts"));
		Assert.True(Shown("animTexts"));
	}

	[Fact]
	public void TrainingEndsOnTheSixteenthHit()
	{
		Load("Training", 0);
		// The trigger reaches every script on the MissionUI object, ObjectActivator included, and
		// brings up DetectPlayer.
		Send("MissionUI", "OnTriggerEnter", Player);
		Assert.True(Shown("DetectPlayer"));
		Send("DetectPlayer", "OnTriggerEnter", Player);
		Assert.True(Get<Animator>("targetAnim1").GetBool("up") && Get<BoxCollider>("targetAnim1").enabled);
		Send("ShowTexts", "DisplayPoints");
		Engine.Frame();
		Assert.Equal("Perfect", TextOf("ShowTexts"));
		// Fifteen of the sixteen hits leave the mission open and Completed at 0. The sixteenth
		// ends it, and after a seventeenth both Selected and Completed are still 1.
		for (int i = 0; i < 15; i++)
		{
			Send("MissionUI", "UpdateCounter");
		}
		Assert.False(Shown("menuCompleted"));
		Assert.Equal(0, Pref("Completed"));
		Send("MissionUI", "UpdateCounter");
		Send("MissionUI", "UpdateCounter");
		Assert.Equal(1, Pref("Selected"));
		Assert.Equal(1, Pref("Completed"));
		Assert.True(Shown("menuCompleted") && !Shown("hideOnPause"));
		Engine.Run(1f);
		Assert.True(Shown("level1") && !Shown("DetectPlayer"));
		// Replaying training after later levels leaves Completed alone.
		Load("Training", 0, 5);
		for (int i = 0; i < 16; i++)
		{
			Send("MissionUI", "UpdateCounter");
		}
		Assert.Equal(1, Pref("Selected"));
		Assert.Equal(5, Pref("Completed"));
	}

	[Fact]
	public void CompletedMissionOpensTheMenuThenTheNextLevel()
	{
		Load("Training", 1, 1);
		Engine.Run(6f);
		Get<FPSPlayer>("Player").hitPoints = 0.5f;
		// Entering the door ends level 1: both counters move to 2, and both health images take the
		// hitPoints value of 0.5.
		Send("DoorIn", "OnTriggerEnter", Player);
		Assert.Equal(2, Pref("Completed"));
		Assert.Equal(2, Pref("Selected"));
		Assert.Equal(0.5f, Get<Image>("healthBar").fillAmount);
		Assert.Equal(0.5f, Get<Image>("Green").fillAmount);
		Assert.True(Shown("menuCompleted") && !Shown("hideOnPause"));
		Engine.Run(1f);
		Assert.True(Shown("level2") && !Shown("level1"));
		Send("MissionUI", "NextPress");
		Assert.True(Shown("hideOnPause") && !Shown("menuCompleted"));
		// The level-2 briefing may have typed any number of letters by now, so the check accepts
		// any non-empty prefix.
		Engine.Run(1.6f);
		string typed = TextOf("animTexts");
		Assert.True(typed.Length > 0 && " Find where to plant a bomb".StartsWith(typed), typed);
	}

	[Fact]
	public void DistanceShowsWholeUnitsToTheTarget()
	{
		// The player is at the origin and plantBomb0 is at (12.8, 0, 0), so the distance is 12.8.
		// The text drops the fraction and shows 12, not 13. Level 5 has no target spot, so its
		// text stays empty.
		Load("Training", 2);
		Assert.Equal("12", TextOf("DistanceCounter"));
		Load("Training", 5);
		Assert.Equal("", TextOf("DistanceCounter"));
	}

	[Fact]
	public void KillCountLevelEndsAtMaxEnemies()
	{
		Load("Training", 5, 5);
		Engine.Frame();
		AmmoText kills = Get<AmmoText>("AmmoText(Clone)");
		Assert.Equal("Enemies 0/15", TextOf("AmmoText(Clone)"));
		kills.ammoGui = 14;
		Engine.Frame();
		Assert.False(Shown("menuCompleted"));
		// The fifteenth kill makes ammoGui reach maxEnemies, so AmmoText's next Update calls
		// DataLoadUnload(6). ammoGui is expected back at 0; left at 15, every later Update would
		// call it again.
		kills.ammoGui++;
		Engine.Frame();
		Assert.True(Shown("menuCompleted"));
		Assert.Equal(6, Pref("Selected"));
		Assert.Equal(0, kills.ammoGui);
		Engine.Run(1f);
		Assert.True(Shown("level6"));
	}

	[Fact]
	public void CountdownRunsOnLevelThreeUntilDefused()
	{
		Load("Training", 3, 3);
		// The countdown starts only when the 1.5 s fade ends, so after 1 s it has not started. By
		// 22 s it has run about 20.5 s.
		Engine.Run(1f);
		Assert.False(Get<LevelTimer>("LevelTimer").startTimer);
		Engine.Run(21f);
		Assert.InRange(int.Parse(TextOf("countTxt")), 90, 91);
		Assert.InRange(Get<Image>("LevelTimer").fillAmount, 0.81f, 0.83f);
		Send("MissionUI", "BombDiffusePress");
		Assert.False(Shown("LevelTimer"));
		Assert.Equal(4, Pref("Selected"));
	}

	[Fact]
	public void FailMenuThenRevive()
	{
		Load("Training", 1);
		// Dying stops time. After one revive by WatchVideo, the next death opens failMenu1 instead
		// of failMenu, and VideoNotWatched falls back to failMenu with time stopped again.
		Send("Player", "Die");
		Assert.True(Shown("failMenu") && !Shown("hideOnPause"));
		Assert.Equal(0, Time.timeScale);
		Send("MissionUI", "WatchVideo");
		Assert.True(Shown("hideOnPause") && !Shown("failMenu"));
		Assert.Equal(1, Time.timeScale);
		Send("Player", "Die");
		Assert.True(Shown("failMenu1") && !Shown("failMenu"));
		Send("MissionUI", "VideoNotWatched");
		Assert.True(Shown("failMenu") && !Shown("failMenu1"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void FinishedAdRevivesAndUpdatesHealth()
	{
		Load("Training", 1);
		// The constructor set Advertisement.viewerAnswer to Finished, so ShowAd's callback
		// receives Finished and the player is revived with the health image at 0.5.
		Get<FPSPlayer>("Player").hitPoints = 0.5f;
		Send("Player", "Die");
		Send("UnityAdsForAdvertisment", "ShowAd");
		Assert.True(Shown("hideOnPause") && !Shown("failMenu"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.5f, Get<Image>("Green").fillAmount);
	}

	[Fact]
	public void PauseAndLeaving()
	{
		Load("Training", 1);
		Assert.Contains("Interstitial ad shown", Log(() => Send("MissionUI", "PausePress")));
		Assert.True(Shown("pauseMenu") && !Shown("hideOnPause"));
		Assert.Equal(0, Time.timeScale);
		Send("MissionUI", "ResumePress");
		Assert.True(Shown("hideOnPause") && !Shown("pauseMenu"));
		Assert.Equal(1, Time.timeScale);
		Send("MissionUI", "PausePress");
		Send("MissionUI", "HomePress");
		Assert.True(Shown("quitMenu") && !Shown("pauseMenu"));
		Send("MissionUI", "QuitNo");
		Assert.True(Shown("pauseMenu") && !Shown("quitMenu"));
		Send("MissionUI", "RestartPress");
		// Restart gives time back before loading. Run(0.2f) covers the four steps to the Loading
		// scene, and that scene's own load finishes within the next six frames.
		Assert.Equal(1, Time.timeScale);
		Engine.Run(0.2f);
		Assert.Equal("Loading", Engine.sceneName);
		Engine.Run(0.3f);
		Assert.Equal("Training", Engine.sceneName);
		// Training loads at the end of a frame, after that frame's Start calls, so one more frame
		// starts its scripts before PausePress.
		Engine.Frame();
		Send("MissionUI", "PausePress");
		Send("MissionUI", "QuitYes");
		Assert.Equal("Menu", Engine.sceneName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LevelProps()
	{
		Load("Training", 9);
		Send("LevelDataLoad", "OnTriggerEnter", Get<Collider>("DoorIn"));
		Assert.False(Shown("data"));
		Send("LevelDataLoad", "OnTriggerEnter", Player);
		Assert.True(Shown("data"));
		Send("DoorOpen", "OnTriggerEnter", Player);
		Assert.True(Get<Animator>("anim").enabled);
		Send("LastLevel", "OnTriggerEnter", Player);
		Assert.True(Shown("completedMenu"));
		Assert.Equal(0, Time.timeScale);
		Send("MissionUI", "HomePressDirect");
		Assert.Equal("Menu", Engine.sceneName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HudFlashesPerfectAndShowsHealth()
	{
		Load("Training", 1);
		Text perfect = Get<Text>("ShowTexts");
		int size = perfect.fontSize;
		Send("ShowTexts", "DisplayPoints");
		// Run(0.55f) is eleven frames: the flash is still up and 11 points larger, and the twelfth
		// frame clears it and restores the size.
		Engine.Run(0.55f);
		Assert.Equal("Perfect", perfect.text);
		Assert.Equal(size + 11, perfect.fontSize);
		Assert.Contains(perfect.color, new[] { Color.red, Color.green, Color.blue, Color.white });
		Engine.Frame();
		Assert.Equal("", perfect.text);
		Assert.Equal(size, perfect.fontSize);
		Get<FPSPlayer>("Player").hitPoints = 0.25f;
		Get<UdateImageOnStart>("Green").ImageUpdate();
		Assert.Equal(0.25f, Get<Image>("Green").fillAmount);
	}
}
