/*
 * Flashes the word Perfect on this object's Text: DisplayPoints picks a colour and starts the run,
 * then Update grows the font each frame and finally clears and restores it.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShowTexts : MonoBehaviour
{
	Text myTexts;
	bool startMessage;
	public int terms = 10;
	public int nowTerm = 0;
	int origSize = 5;
	int color;
	// Use this for initialization
	void Start () 
	{
		origSize = 5;
		myTexts = GetComponent<Text> ();
		origSize = myTexts.fontSize;
		myTexts.text = string.Empty;
	}

	// Update is called once per frame
	void Update () 
	{
		if (startMessage) 
		{
			// With terms 10 this runs for nowTerm 0 to 10, eleven frames, so the font ends 11
			// points larger before reset.
			if (nowTerm <= terms) 
			{
				ShowPoints ();
			} 
			else 
			{
				startMessage = false;
				myTexts.text = string.Empty;
				nowTerm = 0;
				myTexts.fontSize = origSize;
			}
		}

	}
	public void DisplayPoints()
	{
		// The integer Random.Range excludes its maximum, giving 0 to 3; 0 falls to white.
		color = Random.Range (0, 4);
		switch (color) 
		{
		case 1:
			myTexts.color = Color.red;
			break;
		case 2:
			myTexts.color = Color.green;
			break;
		case 3:
			myTexts.color = Color.blue;
			break;
		default:
			myTexts.color = Color.white;
			break;
		}
		startMessage = true;
	}
	void ShowPoints()
	{
		myTexts.text = "Perfect";
		myTexts.fontSize ++;
		nowTerm++;
	}
}
