/*
 * Loads the "Training" scene asynchronously and copies the operation's progress into the image
 * fill each frame until loading is done.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadingBar : MonoBehaviour
{
	
	public Image loader;
	

	public void LoadLevel()
	{
		StartCoroutine(NewGame());
	}
	
	IEnumerator NewGame()
	{
		AsyncOperation async = SceneManager.LoadSceneAsync("Training");
		while (!async.isDone)
		{
			loader.fillAmount = async.progress;
			yield return null;
		}
	}

}
