using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the full-screen Image on this object from opaque to clear at scene start and on each
/// AllowNextLevel. The fade outlasts ObjectActivator's one-second level swap, so messageShow is the new
/// level's when it is shown.
/// </summary>
public class LevelLoadFade : MonoBehaviour
{
	public string messageShow;
	public float fadeTime = 1.5f;
	private Image fadeImage;

	void Start()
	{
		fadeImage = GetComponent<Image>();
		StartCoroutine(FadeIn());
	}

	public void AllowNextLevel()
	{
		StartCoroutine(FadeIn());
	}

	IEnumerator FadeIn()
	{
		for (float t = 0; t < fadeTime; t += Time.deltaTime)
		{
			fadeImage.color = new Color(0, 0, 0, 1 - t / fadeTime);
			yield return null;
		}
		fadeImage.color = Color.clear;
		if (!string.IsNullOrEmpty(messageShow))
		{
			FindObjectOfType<AnimatedTexts>().DisplayMessage(messageShow);
		}
		// Levels 3 and 7 set isCounterAllow; their countdown starts once the fade is over.
		ObjectActivator missionObject = FindObjectOfType<ObjectActivator>();
		if (missionObject.isCounterAllow)
		{
			missionObject.CountDownEnable();
		}
	}
}
