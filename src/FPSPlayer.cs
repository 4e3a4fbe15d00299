using UnityEngine;

/// <summary>
/// The player. hitPoints is the health as the fraction the health images show, 1 being full.
/// </summary>
public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 1f;

	public void Die()
	{
		FindObjectOfType<MissionUI>().FailMenu();
	}

	/// <summary>
	/// fromMenu is true only for the mission picked in the menu. A mission that has just ended hides the
	/// controls and opens the completed menu, whose NextPress gives them back.
	/// </summary>
	public void NextLevel(int level, bool fromMenu)
	{
		if (!fromMenu)
		{
			MissionUI missionUi = FindObjectOfType<MissionUI>();
			missionUi.HideControls();
			missionUi.GameCompleted();
		}
	}
}
