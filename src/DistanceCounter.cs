/*
 * Shows the whole-number distance from the player to the current mission target in a Text every
 * frame. UpdateTarget reads the level number from the scene's ObjectActivator and either picks the
 * target from one of three arrays or turns the readout off. Start must have run first so that the
 * player and activator references are set.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistanceCounter : MonoBehaviour
{

	public Transform target, player;
	public ObjectActivator missionObject;
    public Transform[] finalMan;
    public Transform[] computerDiffuse;
    public Transform[] plantBomb;
	public Text counterText;
	public float myDistance;
	public bool useDistance;
    public int levelData;

    private void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player").transform;
		missionObject = FindObjectOfType<ObjectActivator>();
	}

    /// <summary>
    /// Levels 0, 5, 8 and 10 show no distance; a level number outside 0 to 10 leaves useDistance
    /// and target as they were.
    /// </summary>
    public void UpdateTarget()
    {
        levelData = missionObject.levelNow;
        switch (levelData)
        {
            case 0:
                useDistance = false;
                break;
            case 1:
                useDistance = true;
                target = finalMan[0];
                break;
            case 2:
                useDistance = true;
                target = plantBomb[0];
                break;
            case 3:
                useDistance = true;
                target = computerDiffuse[0];
                break;
            case 4:
                useDistance = true;
                target = finalMan[1];
                break;
            case 5:
                useDistance = false;
                break;
            case 6:
                useDistance = true;
                target = finalMan[2];
                break;
            case 7:
                useDistance = true;
                target = computerDiffuse[1];
                break;
            case 8:
                useDistance = false;
                break;
            case 9:
                useDistance = true;
                target = plantBomb[1];
                break;
            case 10:
                useDistance = false;
                break;
        }
    }

	// Update is called once per frame
	void Update ()
	{
        if (useDistance)
        {
            // With no target, the last computed distance keeps being shown.
            if (target != null)
            {
                myDistance = Vector3.Distance(player.position, target.position);

            }
            // The cast truncates, so 12.9 units displays as 12.
            counterText.text = ((int)myDistance).ToString();
        }
        else
        {
            counterText.text = string.Empty;
        }
    }
}
