/*
 * Starts the assigned Animator by enabling it when the player enters this trigger.
 */
using UnityEngine;

public class DoorOpen : MonoBehaviour
{
    public Animator anim;
    void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
			anim.enabled = true;
		}
	}
}
