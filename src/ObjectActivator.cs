/*
 * Switches the scene between ten mission setups held as GameObject arrays, driven by the level
 * index saved under the PlayerPrefs keys Selected and Completed. Start reads both keys, sets up
 * the selected level with LevelLoader and hides the other levels' extra objects with
 * LevelUnLoader. The UnloadLevel and LoadLevel coroutines each wait one second, then switch the
 * previous level's objects off and the new level's on, setting HUD flags on the object named
 * AmmoText(Clone) and the mission text on LevelLoadFade. UpdateCounter ends training after
 * maxTarget hits, DataLoadUnload saves progress and shows a given level, and CountDownEnable
 * starts the level timer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class ObjectActivator : MonoBehaviour {

	public FPSPlayer player;
	public GameObject[] trainingObjects;
	/// <summary>
	/// Number of UpdateCounter calls that finishes training; at 0 or below neither branch ever
	/// matches, so training never finishes.
	/// </summary>
	public int maxTarget = 16;
	/// <summary>
	/// Objects of each level, indexed as in the level switches; LoadLevel turns one array on and
	/// UnloadLevel turns one off, and LoadLevel falls back to level0 for any number outside 0 to 9.
	/// </summary>
	public GameObject[] level0;
	public GameObject[] level1;
	public GameObject[] level2;
	public GameObject[] level3;
	public GameObject[] level4;
	public GameObject[] level5;
	public GameObject[] level6;
	public GameObject[] level7;
	public GameObject[] level8;
	public GameObject[] level9;

	public int targetCounter = 0;
	public int completed = 0;
	public int levelNow;

	/// <summary>
	/// Objects hidden at start when their level is not the selected one; LevelUnLoader switches
	/// them off at once, skipping null entries, and nothing in this class turns them back on.
	/// </summary>
	public GameObject[] hide_0;
	public GameObject[] hide_1;
	public GameObject[] hide_2;
	public GameObject[] hide_3;
	public GameObject[] hide_4;
	public GameObject[] hide_5;
	public GameObject[] hide_6;
	public GameObject[] hide_7;
	public GameObject[] hide_8;
	public GameObject[] hide_9;

	/// <summary>
	/// counter carries the LevelTimer shown by CountDownEnable.
	/// </summary>
	public GameObject counter;
	public bool isCounterAllow = false;
	public bool wasCounterAllowed = false;
	public string missionMessage;
	public Image healthBar;
	void Start () {
		// With no saved keys GetInt returns 0, so a first run starts in training level 0 with
		// completed 0.
		levelNow = PlayerPrefs.GetInt ("Selected");
		completed = PlayerPrefs.GetInt ("Completed");
		// For levels other than 0 the coroutines LevelLoader starts act a second later, after
		// LevelUnLoader has already hidden the other levels' hide_ objects.
		LevelLoader (levelNow);
		LevelUnLoader(levelNow);
		FindObjectOfType<DistanceCounter> ().UpdateTarget();
	}

	/// <summary>
	/// Hides the hide_ arrays of every level except the given one; level 4, for example, hides
	/// hide_0 to hide_3 and hide_5 to hide_9. A number outside 0 to 9 takes the default branch,
	/// which hides hide_1 to hide_9 and leaves hide_0, the same as level 0.
	/// </summary>
	void LevelUnLoader(int levelNow)
	{
		// GameObject.Find only finds an active object, so AmmoText(Clone) must exist and be active
		// here and at every other such lookup in this class.
		GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().ammoGui = 0;
		switch (levelNow) 
		{
		case 0:
			UnloadLevel_1 ();
			UnloadLevel_2 ();
			UnloadLevel_3 ();
			UnloadLevel_4 ();
			UnloadLevel_5 ();
			UnloadLevel_6 ();
			UnloadLevel_7 ();
			UnloadLevel_8 ();
			UnloadLevel_9 ();
			break;
		case 1:
			UnloadLevel_0();
			UnloadLevel_2 ();
			UnloadLevel_3 ();
			UnloadLevel_4 ();
			UnloadLevel_5 ();
			UnloadLevel_6 ();
			UnloadLevel_7 ();
			UnloadLevel_8 ();
			UnloadLevel_9 ();
			break;

		case 2:
			UnloadLevel_1();
			UnloadLevel_0();
			UnloadLevel_3 ();
			UnloadLevel_4 ();
			UnloadLevel_5 ();
			UnloadLevel_6 ();
			UnloadLevel_7 ();
			UnloadLevel_8 ();
			UnloadLevel_9 ();
			break;

		case 3:
			UnloadLevel_1();
			UnloadLevel_2 ();
			UnloadLevel_0();
			UnloadLevel_4 ();
			UnloadLevel_5 ();
			UnloadLevel_6 ();
			UnloadLevel_7 ();
			UnloadLevel_8 ();
			UnloadLevel_9 ();
			break;
		case 4:
			UnloadLevel_1();
			UnloadLevel_2 ();
			UnloadLevel_0();
			UnloadLevel_3 ();
			UnloadLevel_5 ();
			UnloadLevel_6 ();
			UnloadLevel_7 ();
			UnloadLevel_8 ();
			UnloadLevel_9 ();
			break;
		case 5:
			UnloadLevel_1();
			UnloadLevel_2 ();
			UnloadLevel_0();
			UnloadLevel_3 ();
			UnloadLevel_4 ();
			UnloadLevel_6 ();
			UnloadLevel_7 ();
			UnloadLevel_8 ();
			UnloadLevel_9 ();
			break;
		case 6:
			UnloadLevel_1();
			UnloadLevel_2 ();
			UnloadLevel_0();
			UnloadLevel_3 ();
			UnloadLevel_4 ();
			UnloadLevel_5 ();
			UnloadLevel_7 ();
			UnloadLevel_8 ();
			UnloadLevel_9 ();
			break;
		case 7:
			UnloadLevel_1();
			UnloadLevel_2 ();
			UnloadLevel_0();
			UnloadLevel_3 ();
			UnloadLevel_4 ();
			UnloadLevel_5 ();
			UnloadLevel_6 ();
			UnloadLevel_8 ();
			UnloadLevel_9 ();
			break;
		case 8:
			UnloadLevel_1();
			UnloadLevel_2 ();
			UnloadLevel_0();
			UnloadLevel_3 ();
			UnloadLevel_4 ();
			UnloadLevel_5 ();
			UnloadLevel_7 ();
			UnloadLevel_6 ();
			UnloadLevel_9 ();
			break;
		case 9:
			UnloadLevel_1();
			UnloadLevel_2 ();
			UnloadLevel_0();
			UnloadLevel_3 ();
			UnloadLevel_4 ();
			UnloadLevel_5 ();
			UnloadLevel_7 ();
			UnloadLevel_8 ();
			UnloadLevel_6 ();
			break;
		default:
			UnloadLevel_1();
			UnloadLevel_2 ();
			UnloadLevel_3 ();
			UnloadLevel_4 ();
			UnloadLevel_5 ();
			UnloadLevel_6 ();
			UnloadLevel_7 ();
			UnloadLevel_8 ();
			UnloadLevel_9 ();
			break;
		}
	}

	/// <summary>
	/// Each UnloadLevel_N deactivates its hide_N array; the if skips unassigned or destroyed
	/// entries, which Unity's object test treats as false.
	/// </summary>
	void UnloadLevel_0(){
		foreach (GameObject go in hide_0) {
			if (go) 
			{
				go.SetActive (false);
			}
		}
	}

	void UnloadLevel_1(){
		foreach (GameObject go in hide_1) {
			if (go) 
			{
				go.SetActive (false);
			}
		}
	}

	void UnloadLevel_2(){
		foreach (GameObject go in hide_2) {
			if (go) 
			{
				go.SetActive (false);
			}
		}
	}
	void UnloadLevel_3(){
		foreach (GameObject go in hide_3) {
			if (go) 
			{
				go.SetActive (false);
			}
		}
	}
	void UnloadLevel_4(){
		foreach (GameObject go in hide_4) {
			if (go) 
			{
				go.SetActive (false);
			}
		}
	}
	void UnloadLevel_5(){
		foreach (GameObject go in hide_5) {
			if (go) 
			{
				go.SetActive (false);
			}
		}
	}
	void UnloadLevel_6(){
		foreach (GameObject go in hide_6) {
			if (go) 
			{
				go.SetActive (false);
			}
		}
	}
	void UnloadLevel_7(){
		foreach (GameObject go in hide_7) {
			if (go) 
			{
				go.SetActive (false);
			}
		}
	}
	void UnloadLevel_8(){
		foreach (GameObject go in hide_8) {
			if (go) 
			{
				go.SetActive (false);
			}
		}
	}
	void UnloadLevel_9(){
		foreach (GameObject go in hide_9) {
			if (go) 
			{
				go.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Level 0 acts at once: the timer and training objects are hidden until the player enters this
	/// trigger, and the greeting goes through AnimatedTexts. Every other level calls
	/// player.NextLevel with true and starts the delayed unload of level - 1 and load of level.
	/// </summary>
	void LevelLoader(int  level)
	{
		switch (level) 
		{
		case 0:
			counter.SetActive (false);
			foreach (GameObject go in trainingObjects) {
				go.SetActive (false);
			}
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = true;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = false;
			FindObjectOfType<AnimatedTexts>().DisplayMessage (" Greetings Sargent. Today is your first day at army training camp gather your gear and lets do some training.");
			break;
		// Levels 5 and 8 also set the AmmoText enemy goal: nextLevel 6 with maxEnemies 15, and
		// nextLevel 9 with maxEnemies 22.
		case 5:
			
			player.NextLevel (level, true);
			StartCoroutine (UnloadLevel (level - 1));
			StartCoroutine(LoadLevel(level));	
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().nextLevel = 6;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().maxEnemies = 15;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = true;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = false;
		
			break;
		case 8:
			player.NextLevel (level, true);
			StartCoroutine (UnloadLevel (level - 1));
			StartCoroutine(LoadLevel(level));	
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().nextLevel = 9;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().maxEnemies = 22;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = true;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = false;
			break;
		default:
			player.NextLevel (level, true);
			StartCoroutine (UnloadLevel (level - 1));
			StartCoroutine(LoadLevel(level));	
			// These flags hold only until LoadLevel sets them again a second later; an
			// out-of-range level such as 12 then gets showTargetInfo true.
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = false;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = false;
			break;
		}
	}

	/// <summary>
	/// Call once per target hit. With maxTarget 16, calls 1 to 15 raise targetCounter from 0 to 15
	/// and call 16 raises it to 16 and finishes training. Later calls change nothing.
	/// </summary>
	public void UpdateCounter()
	{
		if (targetCounter < maxTarget - 1) {
			
			targetCounter++;
		} 
		else if (targetCounter == maxTarget - 1)
		{
			targetCounter++;
			// Finishing training always shows level 1. levelNow is raised and saved first,
			// independently of the level shown; completed rises only if it has not passed it, as in
			// DataLoadUnload.
			int nextLevel = 1;
			levelNow++;
			PlayerPrefs.SetInt ("Selected", levelNow);
			if (completed < levelNow)
			{
				completed++;
				PlayerPrefs.SetInt ("Completed", completed);
			}
			// From training with levelNow 0 and completed 0, Selected and Completed both become 1,
			// and a second later trainingObjects and level0 are hidden and level1 shown.
			player.NextLevel (nextLevel, false);
			StartCoroutine (UnloadLevel (nextLevel - 1));
			StartCoroutine(LoadLevel(nextLevel));	
		}
	}
	/// <summary>
	/// Saves one step of progress and shows the level passed in, which need not equal levelNow.
	/// Example: levelNow 3 and completed 3 give completed 4 and Selected 4; levelNow 9 leaves
	/// completed unchanged and wraps Selected to 0.
	/// </summary>
	public void DataLoadUnload(int level)
	{
		// Image.fillAmount is kept within 0 to 1, so any hitPoints of 1 or more shows a full bar.
		healthBar.fillAmount = FindObjectOfType<FPSPlayer> ().hitPoints;
		if (completed <= levelNow && levelNow < 9) 
		{
			completed++;
			PlayerPrefs.SetInt ("Completed", completed);
		}
		if (levelNow < 9) 
		{
			levelNow++;
	
		} else {
			levelNow = 0;
		}

		PlayerPrefs.SetInt("Selected",levelNow );
		GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().ammoGui = 0;
		player.NextLevel (level, false);
		// For level 0 this asks UnloadLevel for -1, which matches no case; LoadLevel(0) then turns
		// level0 on with the training HUD.
		StartCoroutine (UnloadLevel (level - 1));
		StartCoroutine(LoadLevel(level));	
	}
	/// <summary>
	/// Flips the two flags the opposite way to LoadLevel's levels 3 and 7, shows the timer object
	/// and passes 110 to its LevelTimer.
	/// </summary>
	public void CountDownEnable()
	{
		isCounterAllow = false;
		wasCounterAllowed = true;
		counter.SetActive (true);
		counter.GetComponent<LevelTimer> ().CountDown (110);
	}

	/// <summary>
	/// Waits one second, then deactivates the given level's array; level 0 also deactivates
	/// trainingObjects. Any number outside 0 to 9 matches no case and does nothing.
	/// </summary>
	IEnumerator UnloadLevel(int level)
	{
		yield return new WaitForSeconds (1.0f);
		switch (level) 
		{

		case 0:
			
			
			foreach (GameObject go in trainingObjects) {
				go.SetActive (false);
			}
			foreach (GameObject go in level0) {
				go.SetActive (false);
			}
		
			break;
		
		case 1:
			
			foreach (GameObject go in level1) {
				go.SetActive (false);
			}

			break;

		case 2:
			
			foreach (GameObject go in level2) {
				go.SetActive (false);
			}

			break;
		case 3:

			foreach (GameObject go in level3) {
				go.SetActive (false);
			}
	
			break;

		case 4:
			foreach (GameObject go in level4) {
				go.SetActive (false);
			}

			break;
		case 5:
			foreach (GameObject go in level5) {
				go.SetActive (false);
			}

			break;

		case 6:
			
			foreach (GameObject go in level6) {
				go.SetActive (false);
			}

			break;
		case 7:

			foreach (GameObject go in level7) {
				go.SetActive (false);
			}
			
		
			break;

		case 8:
			foreach (GameObject go in level8) {
				go.SetActive (false);
			}

			break;
		case 9:
			foreach (GameObject go in level9) {
				go.SetActive (false);
			}
			
		
			break;
		}
	}
	/// <summary>
	/// Waits one second, then activates the level's array and sets the HUD flags and LevelLoadFade
	/// message. Only levels 5 and 8 show enemy info; only level 0 and the fallback show target
	/// info.
	/// </summary>
	IEnumerator LoadLevel(int level)
	{
		yield return new WaitForSeconds (1.0f);

		switch (level) 
		{
		case 0:
			wasCounterAllowed = false;
			foreach (GameObject go in level0) {
				go.SetActive (true);

			}
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = true;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = false;
			FindObjectOfType<LevelLoadFade> ().messageShow = " Greetings Sargent. Today is your first day at army training camp gather your gear and lets do some training.";

			break;

		case 1:
			wasCounterAllowed = false;
			foreach (GameObject go in level1) {
				go.SetActive (true);

			}
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = false;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = false;
			FindObjectOfType<LevelLoadFade> ().messageShow = " Find the target man and kill him";

			break;

		case 2:
			wasCounterAllowed = false;
			foreach (GameObject go in level2) {
				go.SetActive (true);

			}
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = false;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = false;
			FindObjectOfType<LevelLoadFade> ().messageShow = " Find where to plant a bomb";

			break;
		case 3:
			// Levels 3 and 7 set isCounterAllow instead of clearing wasCounterAllowed, so
			// wasCounterAllowed keeps its earlier value there.
			isCounterAllow = true;
			foreach (GameObject go in level3) {
				go.SetActive (true);

			}
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = false;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = false;
			FindObjectOfType<LevelLoadFade> ().messageShow = " Diffuse the system before timer out";

			break;

		case 4:
			wasCounterAllowed = false;
			foreach (GameObject go in level4) {
				go.SetActive (true);

			}
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = false;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = false;
			FindObjectOfType<LevelLoadFade> ().messageShow = " Find the prsion and rescue him";

			break;
		case 5:
			wasCounterAllowed = false;
			foreach (GameObject go in level5) {
				go.SetActive (true);

			}
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = false;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = true;
			FindObjectOfType<LevelLoadFade> ().messageShow = " Kill all the enemies to clear area";

			break;

		case 6:
			wasCounterAllowed = false;
			foreach (GameObject go in level6) {
				go.SetActive (true);

			}
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = false;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = false;
			FindObjectOfType<LevelLoadFade> ().messageShow = " Find the target man and kill him";

			break;
		case 7:
			isCounterAllow = true;
			foreach (GameObject go in level7) {
				go.SetActive (true);

			}
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = false;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = false;
			FindObjectOfType<LevelLoadFade> ().messageShow = " Diffuse the system before timer out";

			break;

		case 8:
			wasCounterAllowed = false;
			foreach (GameObject go in level8) {
				go.SetActive (true);

			}
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = false;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = true;
			FindObjectOfType<LevelLoadFade> ().messageShow = " Kill all the enemies to clear area";

			break;
		case 9:
			wasCounterAllowed = false;
			foreach (GameObject go in level9) {
				go.SetActive (true);

			}
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = false;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = false;
			FindObjectOfType<LevelLoadFade> ().messageShow = " Find the execution path";

			break;
		default:
			wasCounterAllowed = false;
			foreach (GameObject go in level0) {
				go.SetActive (true);

			}
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showTargetInfo = true;
			GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText> ().showEnemiesInfo = false;
			FindObjectOfType<LevelLoadFade> ().messageShow = " Shoot all the targets";

			break;
		}
	}
	
	/// <summary>
	/// Fires for a trigger collider on this object; each entry by a collider tagged Player turns
	/// all trainingObjects on again, at any level.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {
			foreach (GameObject go in trainingObjects) {
				go.SetActive (true);
			}
		}
	}
}
