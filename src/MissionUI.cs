/*
 * Drives the in-mission UI: the pause, fail, quit and completion panels, the bomb drop and defuse
 * buttons, and the command-text panel. Most handlers hide or show the hideOnPause group along with
 * a panel and set InputControl.pausePress to match. The bomb handlers advance ObjectActivator to
 * its next level data. Start must run before any handler that touches input, because it looks up
 * the InputControl.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MissionUI : MonoBehaviour
{
    public GameObject bomb, bombButton, diffuseButton, menuCompleted, timerImg, animTexts, pauseMenu, failMenu, failMenu1, quitMenu;
    public GameObject[] hideOnPause;
    public GameObject healthImg;
    bool videoSeen;
    public float resumeTimer;
    public InputControl input;
    // Use this for initialization
    void Start()
    {
        bomb.SetActive(false);
        menuCompleted.SetActive(false);
        pauseMenu.SetActive(false);
        failMenu.SetActive(false);
        failMenu1.SetActive(false);
        quitMenu.SetActive(false);
        foreach (GameObject g in hideOnPause)
        {
            g.SetActive(true);
        }
        input = FindObjectOfType<InputControl>();
    }

    public void HomePressDirect()
    {
        input.pausePress = false;
        SceneManager.LoadScene("Menu");
    }

    public void QuitYes()
    {
        input.pausePress = false;
        SceneManager.LoadScene("Menu");
    }
    public void QuitNo()
    {
        quitMenu.SetActive(false);
        pauseMenu.SetActive(true);
    }
    public void FailMenu()
    {
        // The first failure shows failMenu; once videoSeen is set, by this call or by WatchVideo,
        // later failures show failMenu1.
        if (!videoSeen)
        {
            videoSeen = true;
            foreach (GameObject g in hideOnPause)
            {
                g.SetActive(false);
            }
            failMenu.SetActive(true);
        }
        else
        {
            foreach (GameObject g in hideOnPause)
            {
                g.SetActive(false);
            }
            failMenu1.SetActive(true);
        }
        input.pausePress = true;

    }
    public void GameCompleted()
    {
        menuCompleted.SetActive(true);
        // Refreshes the health bar by finding the child named "Green" under healthImg and calling
        // ImageUpdate on it.
        healthImg.transform.FindChild("Green").GetComponent<UdateImageOnStart>().ImageUpdate();
    }
    public void NextPress()
    {
        
        // LevelLoadFade is told to proceed before the completed panel closes and the controls
        // return.
        FindObjectOfType<LevelLoadFade>().AllowNextLevel();
        menuCompleted.SetActive(false);
        foreach (GameObject g in hideOnPause)
        {
            g.SetActive(true);
        }
    }
    public void BombDropPress()
    {
        bomb.SetActive(true);
        bombButton.SetActive(false);
        // Dropping the bomb and defusing both move ObjectActivator on to levelNow + 1, the same
        // step DoorIn takes.
        FindObjectOfType<ObjectActivator>().DataLoadUnload(FindObjectOfType<ObjectActivator>().levelNow + 1);
    }

    public void RestartPress()
    {
        input.pausePress = false;
		// Restart loads the "Loading" scene asynchronously, clearing pausePress first as the Menu
		// exits do.
		SceneManager.LoadSceneAsync("Loading");
	}

	public void HideControls()
	{
        foreach (GameObject g in hideOnPause)
        {
            g.SetActive(false);
        }
    }

	public void PausePress()
	{
        foreach (GameObject g in hideOnPause)
        {
            g.SetActive(false);
        }
        pauseMenu.SetActive(true);
        input.pausePress = true;
        // After the pause panel shows, VideoShow is called on the first object of that component
        // type found.
        FindObjectOfType<GoogleMobileAdsDemoScript>().VideoShow();
    }

    public void ResumePress()
    {
        foreach (GameObject g in hideOnPause)
        {
            g.SetActive(true);
        }
        pauseMenu.SetActive(false);
        input.pausePress = false;
    }
    public void HomePress()
    {
        quitMenu.SetActive(true);
        pauseMenu.SetActive(false);
        failMenu.SetActive(false);
        menuCompleted.SetActive(false);
    }

    public void BombDiffusePress()
    {
        diffuseButton.SetActive(false);
        timerImg.SetActive(false);
        FindObjectOfType<ObjectActivator>().DataLoadUnload(FindObjectOfType<ObjectActivator>().levelNow + 1);
    }
    public void WatchVideo()
    {
       
        input.pausePress = false;

        foreach (GameObject g in hideOnPause)
        {
            g.SetActive(true);
        }
        // Resumes the countdown only if the ObjectActivator on this same GameObject, not one
        // elsewhere in the scene, records that a counter was allowed.
        if (GetComponent<ObjectActivator>().wasCounterAllowed)
        { GetComponent<ObjectActivator>().CountDownEnable(); }
    failMenu1.SetActive(false);
        failMenu.SetActive(false);
        
        
            videoSeen = true;

      
    }
    public void VideoNotWatched()
    {
        // Keeps the game paused and falls back from failMenu1 to failMenu.
        input.pausePress = true;
        failMenu1.SetActive(false);
        failMenu.SetActive(true);
    }

    /// <summary>
    /// AnimatedTexts calls CommandTextsShow when it starts typing a message and
    /// CommandTextsClosePress after it finishes.
    /// </summary>
    public void CommandTextsClosePress()
    {
        animTexts.SetActive(false);
    }
    public void CommandTextsShow()
    {
        animTexts.SetActive(true);
    }
}
