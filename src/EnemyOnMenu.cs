using UnityEngine;

public class EnemyOnMenu : MonoBehaviour
{
	private Animation anim;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () {
		// The idle clip is requested every frame, so it stays the playing animation.
		anim.Play("idle");
	}
}
