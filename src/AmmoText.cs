using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the level's goal: the training targets hit, or the enemies killed (ammoGui, one a kill) of
/// maxEnemies, which ends the level when reached. ObjectActivator finds it as "AmmoText(Clone)".
/// </summary>
public class AmmoText : MonoBehaviour
{
	public int ammoGui;
	public int maxEnemies;
	public int nextLevel;
	public bool showTargetInfo;
	public bool showEnemiesInfo;
	private Text ammoText;

	void Start()
	{
		ammoText = GetComponent<Text>();
	}

	void Update()
	{
		if (showTargetInfo)
		{
			ObjectActivator missionObject = FindObjectOfType<ObjectActivator>();
			ammoText.text = "Targets " + missionObject.targetCounter + "/" + missionObject.maxTarget;
		}
		else if (showEnemiesInfo)
		{
			ammoText.text = "Enemies " + ammoGui + "/" + maxEnemies;
			if (ammoGui >= maxEnemies)
			{
				FindObjectOfType<ObjectActivator>().DataLoadUnload(nextLevel);
			}
		}
		else
		{
			ammoText.text = string.Empty;
		}
	}
}
