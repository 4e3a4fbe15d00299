/*
 * Switches among the main, mission and settings panels by toggling which one is active, and two
 * buttons open external pages.
 */
using UnityEngine;

public class MainMenuUI : MonoBehaviour
{
	public GameObject missionMenu;
	public GameObject mainMenu;
	public GameObject settingMenu;
	// Use this for initialization
	void Start () {
		mainMenu.SetActive(true);
		settingMenu.SetActive(false);
		missionMenu.SetActive(false);

	}
    public void FB_Press()
    {
        Application.OpenURL("https://facebook.example/sample-studio/");
    }
    public void Twitter_Press()
    {
        Application.OpenURL("https://twitter.example/samplestudio");
    }
    public void MissionPress()
	{
		mainMenu.SetActive(false);
		missionMenu.SetActive(true);
	}

	public void SettingsPress()
	{
		mainMenu.SetActive(false);
		settingMenu.SetActive(true);
	}

	/// <summary>
	/// Back hides both sub-panels instead of tracking which one was open, so it works from either.
	/// </summary>
	public void BackPress()
	{
		missionMenu.SetActive(false);
		settingMenu.SetActive(false);
		mainMenu.SetActive(true);
	}
}
