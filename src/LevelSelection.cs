/*
 * Unlocks level entries from the saved "Completed" count and starts loading when one is chosen.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour
{

    public Image[] levels;
    public Button[] levelButtons;
    public int completed;
    public LoadingBar loader;
    void Start()
    {
        completed = PlayerPrefs.GetInt("Completed");
        // The count is capped at 10, so at most ten entries unlock; each unlocked entry hides its
        // Image and enables its Button.
        if (completed > 10)
        {
            completed = 10;
        }
        for (int i = 0; i < completed; i++)
        {
            levels[i].enabled = false;
            levelButtons[i].enabled = true;
        }
    }

    public void LevelSelected(int level)
    {
        loader.transform.parent.gameObject.SetActive(true);
        PlayerPrefs.SetInt("Selected", level);
        loader.LoadLevel();
    }

}
