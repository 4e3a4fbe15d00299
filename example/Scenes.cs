/*
 * Builds the Menu, Loading and Training scenes object by object, assigning the game scripts'
 * public fields as a scene file would. Register stores each builder in Engine.scenes. Loading a
 * scene by name clears the old scene's objects and runs its builder, whose objects join
 * Engine.objects as they are made. An object made inactive hides everything parented under it.
 * Training fills MissionUI and ObjectActivator fields through reflection, so the names written
 * here must match those fields exactly.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the Menu, Loading and Training scenes in code, as their scene files would, and registers them
/// with the engine stand-in. No art: images and sounds are blank.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The builders are only stored, and Engine.LoadScene runs the one named. Setting through the
	/// indexer lets Register run again, as each test's constructor does, without a duplicate-key
	/// error.
	/// </summary>
	public static void Register()
	{
		Engine.scenes["Menu"] = Menu;
		Engine.scenes["Loading"] = Loading;
		Engine.scenes["Training"] = Training;
	}

	/// <summary>The current scene's object of that name, active or not.</summary>
	public static GameObject Find(string name)
	{
		// Unlike GameObject.Find, this also matches inactive objects and children of inactive
		// ones, so tests can check hidden panels. The first match in creation order wins, and no
		// match gives null.
		return Engine.objects.Find(g => g.name == name);
	}

	/// <summary>
	/// Parenting decides visibility: an object is active in the hierarchy only if it and every
	/// parent are. The engine skips Start and Update on scripts of any object that is not.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent?.transform;
		g.SetActive(active);
		return g;
	}

	static T Make<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
	{
		return Make(name, parent, active).AddComponent<T>();
	}

	static void Menu()
	{
		AudioSource music = Make<AudioSource>("audioSource");
		Make<AudioSource>("SoundSet").gameObject.AddComponent<SoundSet>();
		MainMenuUI menu = Make<MainMenuUI>("MainMenuUI");
		menu.mainMenu = Make<Button>("mainMenu").gameObject;
		menu.missionMenu = Make<Button>("missionMenu").gameObject;
		menu.settingMenu = Make<Button>("settingMenu").gameObject;
		MusicSettings settings = Make<MusicSettings>("MusicSettings");
		settings.audioSource = music;
		settings.musicSlider = Make<Slider>("musicSlider", menu.settingMenu);
		settings.soundSlider = Make<Slider>("soundSlider", menu.settingMenu);
		// The loading panel starts inactive, so its LoadingBar gets no Start or Update until the
		// panel is shown; the level-select test expects selecting a level to show it.
		GameObject loadingPanel = Make("loadingPanel", null, false);
		LoadingBar loader = Make<LoadingBar>("LoadingBar", loadingPanel);
		loader.loader = Make<Image>("loader", loadingPanel);
		LevelSelection selection = Make<LevelSelection>("LevelSelection");
		selection.loader = loader;
		selection.levels = Enumerable.Range(0, 10).Select(i => Make<Image>("levels" + i, menu.missionMenu)).ToArray();
		selection.levelButtons = Enumerable.Range(0, 10).Select(i => Make<Button>("levelButtons" + i, menu.missionMenu)).ToArray();
		foreach (Button b in selection.levelButtons)
		{
			b.enabled = false;
		}
		Make<Animation>("EnemyOnMenu").gameObject.AddComponent<EnemyOnMenu>();
	}

	static void Loading()
	{
		LoadingBar loader = Make<LoadingBar>("LoadLevelOnStart");
		loader.loader = Make<Image>("loader", loader.gameObject);
		loader.gameObject.AddComponent<LoadLevelOnStart>();
	}

	// A level's ground: a collider, so the print shows it.
	static GameObject[] Set(string name, bool active)
	{
		return new[] { Make<BoxCollider>(name, null, active).gameObject };
	}

	/// <summary>
	/// A target spot is a child of its level's first object, so it shows only with that level, and
	/// y is always 0. With the player at the origin, plantBomb0 at x 12.8 is 12.8 units away, which
	/// the distance test expects shown as 12.
	/// </summary>
	static Transform Spot(string name, GameObject[] level, float x, float z)
	{
		Transform spot = Make<BoxCollider>(name, level[0]).transform;
		spot.position = new Vector3(x, 0, z);
		return spot;
	}

	static void Training()
	{
		GameObject player = Make("Player");
		player.tag = "Player";
		player.AddComponent<BoxCollider>();
		FPSPlayer fps = player.AddComponent<FPSPlayer>();
		Make<InputControl>("InputControl");
		// Only level0 starts active, while every hide group starts shown. Loading Training with
		// Selected 1, the tests expect hide_0 hidden at once and level1 replacing level0 a second
		// later.
		GameObject[][] levels = Enumerable.Range(0, 10).Select(i => Set("level" + i, i == 0)).ToArray();
		GameObject[][] hides = Enumerable.Range(0, 10).Select(i => Set("hide_" + i, true)).ToArray();

		DetectPlayer detect = Make<DetectPlayer>("DetectPlayer");
		detect.gameObject.AddComponent<BoxCollider>();
		detect.targetAnim = Enumerable.Range(0, 2).Select(i => Make<Animator>("targetAnim" + i, detect.gameObject)).ToArray();
		foreach (Animator target in detect.targetAnim)
		{
			target.gameObject.AddComponent<BoxCollider>().enabled = false;
		}

		LevelTimer timer = Make<LevelTimer>("LevelTimer");
		timer.gameObject.AddComponent<Image>();
		Make<Text>("countTxt", timer.gameObject);
		DistanceCounter distance = Make<DistanceCounter>("DistanceCounter");
		distance.counterText = distance.gameObject.AddComponent<Text>();
		// A man is placed on levels 1, 4 and 6, a bomb site on 2 and 9, and a computer on 3 and 7.
		// Levels 0, 5 and 8 get no spot, and level 5's distance text is expected to stay empty.
		distance.finalMan = new[] { Spot("finalMan0", levels[1], 0, 40), Spot("finalMan1", levels[4], 30, 40), Spot("finalMan2", levels[6], -20, 50) };
		distance.plantBomb = new[] { Spot("plantBomb0", levels[2], 12.8f, 0), Spot("plantBomb1", levels[9], 60, 80) };
		distance.computerDiffuse = new[] { Spot("computerDiffuse0", levels[3], 0, 25), Spot("computerDiffuse1", levels[7], 45, 0) };
		AnimatedTexts typer = Make<AnimatedTexts>("AnimatedTexts");
		GameObject commandPanel = Make("animTexts", null, false);
		typer.animTexts = commandPanel.AddComponent<Text>();
		typer.animTexts.text = "New Text";
		Make<Text>("AmmoText(Clone)").gameObject.AddComponent<AmmoText>();
		Make<Text>("ShowTexts").gameObject.AddComponent<ShowTexts>();
		Image healthBar = Make<Image>("healthBar");
		GameObject healthImg = Make("healthImg");
		Make<Image>("Green", healthImg).gameObject.AddComponent<UdateImageOnStart>();
		Make<Image>("LevelLoadFade").gameObject.AddComponent<LevelLoadFade>();
		Make<GoogleMobileAdsDemoScript>("GoogleMobileAdsDemoScript");
		UnityAdsForAdvertisment ads = Make<UnityAdsForAdvertisment>("UnityAdsForAdvertisment");

		Make<BoxCollider>("DoorIn").gameObject.AddComponent<DoorIn>();
		DoorOpen door = Make<DoorOpen>("DoorOpen");
		door.gameObject.AddComponent<BoxCollider>();
		door.anim = Make<Animator>("anim", door.gameObject);
		door.anim.enabled = false;
		LevelDataLoad dataLoad = Make<LevelDataLoad>("LevelDataLoad");
		dataLoad.gameObject.AddComponent<BoxCollider>();
		dataLoad.data = Set("data", true);
		LastLevel last = Make<LastLevel>("LastLevel");
		last.gameObject.AddComponent<BoxCollider>();
		last.completedMenu = Make<Button>("completedMenu", null, false).gameObject;
		Make<FinalEnemy>("FinalEnemy").nextLevel = 2;

		GameObject missionObject = Make("MissionUI");
		// MissionUI and ObjectActivator share one object, so a message sent to MissionUI reaches
		// every script there that defines the method.
		MissionUI ui = missionObject.AddComponent<MissionUI>();
		ObjectActivator activator = missionObject.AddComponent<ObjectActivator>();
		ads.missionUi = ui;
		foreach (string panel in new[] { "bomb", "bombButton", "diffuseButton", "menuCompleted", "pauseMenu", "failMenu", "failMenu1", "quitMenu" })
		{
			// Each name must be a public instance field of MissionUI. GetField gives null for any
			// other name, and SetValue on null throws.
			typeof(MissionUI).GetField(panel).SetValue(ui, Make<Button>(panel).gameObject);
		}
		ui.timerImg = timer.gameObject;
		ui.animTexts = commandPanel;
		ui.hideOnPause = new[] { Make<Button>("hideOnPause").gameObject };
		ui.healthImg = healthImg;
		activator.player = fps;
		activator.trainingObjects = new[] { detect.gameObject };
		activator.counter = timer.gameObject;
		activator.healthBar = healthBar;
		// Fills ObjectActivator's fields level0 to level9 and hide_0 to hide_9; for example, i = 3
		// puts levels[3] in level3.
		for (int i = 0; i < 10; i++)
		{
			typeof(ObjectActivator).GetField("level" + i).SetValue(activator, levels[i]);
			typeof(ObjectActivator).GetField("hide_" + i).SetValue(activator, hides[i]);
		}
	}
}
