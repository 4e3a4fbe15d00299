/*
 * Types a message into a UI Text one character per delay, showing the command-text panel while it
 * runs, then clears the text and closes the panel one second after the last character.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class AnimatedTexts : MonoBehaviour
{

	public Text animTexts;

	private int length;
	private int index;
	private bool stop;
	public float delay = 0.1f;
	private void Start()
	{
		animTexts.text = string.Empty;
	}

	public void DisplayMessage(string message)
	{
		// Stopping earlier coroutines lets a new message replace one still being typed instead of
		// interleaving with it.
		StopAllCoroutines();
		animTexts.text = string.Empty;
		index = 0;
		length = message.Length;
		FindObjectOfType<MissionUI>().CommandTextsShow();
		StartCoroutine(StartMessage(message));
	}
	
	IEnumerator StartMessage(string message)
	{
		if (stop)
		{
			stop = false;
			yield return null;
		}
		else
		{
			while (index < length)
			{
				animTexts.text += message[index];
				index++;
				yield return new WaitForSeconds(delay);
			}
			if (index == length)
			{
				yield return new WaitForSeconds(1f);
				animTexts.text = string.Empty;
				FindObjectOfType<MissionUI>().CommandTextsClosePress();
			}
		}
		
	}

}
