/*
 * When a Player-tagged collider enters this trigger, each listed animator gets its "up" bool set
 * and the BoxCollider on its object enabled.
 */
using UnityEngine;

public class DetectPlayer : MonoBehaviour
{
    public Animator[] targetAnim;

    private void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
            foreach (Animator a in targetAnim)
            {
                a.SetBool("up", true);
                a.gameObject.GetComponent<BoxCollider>().enabled = true;
            }
		}
	}
}
