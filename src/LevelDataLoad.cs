/*
 * Hides every object in data at start, then shows them all once the player enters this trigger.
 */
using UnityEngine;

public class LevelDataLoad : MonoBehaviour
{

	public GameObject[] data;

	// Use this for initialization
	void Start () {
		foreach (GameObject g in data)
		{
			g.SetActive(false);
		}
	}
	
	void OnTriggerEnter (Collider col)
	{
		if(col.tag == "Player")
		{
			foreach (GameObject g in data)
			{
				g.SetActive(true);
			}
		}
	}
}
