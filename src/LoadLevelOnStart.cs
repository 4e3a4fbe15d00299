using UnityEngine;

public class LoadLevelOnStart : MonoBehaviour
{
	
	// Use this for initialization
	void Start () {
		// Needs a LoadingBar on the same object.
		GetComponent<LoadingBar>().LoadLevel();

	}
	
	
}
