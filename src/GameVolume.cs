using UnityEngine;
using UnityEngine.UI;

public class GameVolume : MonoBehaviour {
	float musicVol, soundVol;
	// Use this for initialization
	void Start () {


	}
}
