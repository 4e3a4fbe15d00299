using UnityEngine;

public class InputControl : MonoBehaviour
{
	private bool paused;

	/// <summary>
	/// Setting it stops (true) or runs (false) game time at once, even when it already had that value.
	/// </summary>
	public bool pausePress
	{
		get { return paused; }
		set
		{
			paused = value;
			Time.timeScale = value ? 0 : 1;
		}
	}
}
