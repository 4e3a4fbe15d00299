/*
 * Sets up the shared state each test starts from and offers helpers that drive the scenes by
 * object name. Engine, PlayerPrefs, Time and Advertisement keep static state, so the constructor
 * resets it for every test, and parallel runs are turned off so tests cannot overwrite each
 * other's state.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds the example's scenes and plays a job as the engine and the player would.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Scenes.Register();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Advertisement.viewerAnswer = ShowResult.Finished;
	}

	protected static void Load(string scene, int selected = 0, int completed = 0)
	{
		PlayerPrefs.SetInt("Selected", selected);
		PlayerPrefs.SetInt("Completed", completed);
		SceneManager.LoadScene(scene);
		// One frame after loading runs every active script's Awake and Start, so tests begin from
		// the scene as it stands after its first frame.
		Engine.Frame();
	}

	protected static GameObject Find(string name) => Scenes.Find(name);
	protected static bool Shown(string name) => Find(name).activeInHierarchy;
	protected static T Get<T>(string name) => Find(name).GetComponent<T>();
	protected static string TextOf(string name) => Get<Text>(name).text;
	protected static int Pref(string key) => PlayerPrefs.GetInt(key);
	protected static Collider Player => Get<Collider>("Player");

	protected static void Send(string name, string message, object value = null)
	{
		Find(name).SendMessage(message, value);
	}

	protected static string Log(Action act)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			act();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}
}
