/*
 * A Player entering asks ObjectActivator to load data for its current level plus one.
 */
using UnityEngine;

public class DoorIn : MonoBehaviour {
    public int nextLevel;
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
            FindObjectOfType<ObjectActivator>().DataLoadUnload(FindObjectOfType<ObjectActivator>().levelNow+1);
		}
	}
}
