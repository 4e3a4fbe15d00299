/*
 * Runs the game without a screen, driven by text commands read from standard input. Main registers
 * the scenes, loads Menu, runs one frame and prints, then passes each non-blank line to Run and
 * prints again, whether or not the line was understood. Run tries the wait and ad commands first.
 * Otherwise it looks up the named object and, through reflection, sets the first matching field or
 * property on one of its components, or sends it a message. Print builds each object's line from
 * Show.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads the Menu scene, then reads one command a line and prints the screen
/// after each. "wait SECONDS" runs frames; "ad Finished|Skipped|Failed" sets the viewer's answer;
/// "OBJECT MEMBER [VALUE]" sets a public field or property of the object's component, or else sends it
/// the message MEMBER (then a frame runs).
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		SceneManager.LoadScene("Menu");
		Engine.Frame();
		Print();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0)
			{
				continue;
			}
			// With a count of 3, the third word keeps the rest of the line, so "Title text Game
			// over" gives the value "Game over".
			if (!Run(line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries)))
			{
				Console.WriteLine("can't read: " + line);
			}
			Print();
		}
	}

	static bool Run(string[] words)
	{
		// A wait or ad line that fails these checks falls through to the object lookup, where it
		// is then usually rejected.
		if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		{
			Engine.Run(seconds);
			return true;
		}
		if (words[0] == "ad" && words.Length == 2 && Enum.TryParse(words[1], out ShowResult answer))
		{
			Advertisement.viewerAnswer = answer;
			return true;
		}
		GameObject target = Scenes.Find(words[0]);
		if (target == null || words.Length < 2)
		{
			return false;
		}
		// The value is parsed once before the loop. With no third word it is null, so the member
		// is set to null or the message is sent without an argument.
		object value = words.Length == 3 ? Parse(words[2]) : null;
		foreach (Component c in target.GetComponents<Component>())
		{
			// Only the first component, in GetComponents order, that has a field or property with
			// this name is changed.
			MemberInfo member = c.GetType().GetMember(words[1]).FirstOrDefault(m => m is FieldInfo || m is PropertyInfo);
			Type type = (member as FieldInfo)?.FieldType ?? (member as PropertyInfo)?.PropertyType;
			if (type != null)
			{
				try
				{
					// For example, "Slider value 1" parses as the int 1, which is converted to the
					// float 1. A Vector3 or Collider is not IConvertible and is assigned as it is.
					value = value is IConvertible && !type.IsInstanceOfType(value) ? Convert.ChangeType(value, type, CultureInfo.InvariantCulture) : value;
					(member as FieldInfo)?.SetValue(c, value);
					(member as PropertyInfo)?.SetValue(c, value);
				}
				catch (Exception e) when (e is ArgumentException || e is FormatException || e is InvalidCastException)
				{
					// A failed conversion or assignment returns false without running a frame.
					return false;
				}
				Engine.Frame();
				return true;
			}
		}
		target.SendMessage(words[1], value);
		Engine.Frame();
		return true;
	}

	// A whole number, a decimal, x,y,z, an object's collider, else the text.
	static object Parse(string word)
	{
		CultureInfo invariant = CultureInfo.InvariantCulture;
		if (int.TryParse(word, NumberStyles.Integer, invariant, out int whole))
		{
			return whole;
		}
		if (float.TryParse(word, NumberStyles.Float, invariant, out float number))
		{
			return number;
		}
		// "1,2,3" becomes a Vector3. "1,2" has only two parts, and a part that is not a number
		// becomes NaN, so both fall through.
		float[] xyz = word.Split(',').Select(p => float.TryParse(p, NumberStyles.Float, invariant, out float f) ? f : float.NaN).ToArray();
		if (xyz.Length == 3 && !xyz.Any(float.IsNaN))
		{
			return new Vector3(xyz[0], xyz[1], xyz[2]);
		}
		// The cast lets ?? return either the collider or the string.
		return (object)Scenes.Find(word)?.GetComponent<Collider>() ?? word;
	}

	/// <summary>The scene, the game time, then each active object that shows something.</summary>
	public static void Print()
	{
		// Gives a line such as "== Menu, time 1.50, running".
		Console.WriteLine("== " + Engine.sceneName + string.Format(CultureInfo.InvariantCulture, ", time {0:0.00}", Time.time) + (Time.timeScale > 0 ? ", running" : ", stopped"));
		foreach (GameObject g in Engine.objects.Where(o => o.activeInHierarchy))
		{
			string shows = string.Concat(g.GetComponents<Component>().Select(Show));
			if (shows.Length > 0)
			{
				Console.WriteLine("  " + g.name + shows);
			}
		}
	}

	static string Show(Component c)
	{
		CultureInfo invariant = CultureInfo.InvariantCulture;
		// The first matching case wins. Slider and AudioSource are shown even when disabled.
		switch (c)
		{
			case Text t when t.enabled && t.text.Length > 0:
				return " | Text \"" + t.text + "\"";
			case Image i when i.enabled:
				return " | Image " + i.fillAmount.ToString("0.##", invariant) + (i.color.a < 1 ? ", alpha " + i.color.a.ToString("0.##", invariant) : string.Empty);
			case Button b when b.enabled:
				return " | Button";
			case Slider s:
				return " | Slider " + s.value.ToString("0.##", invariant);
			case AudioSource a:
				return " | AudioSource " + a.volume.ToString("0.##", invariant);
			case Animator a when a.enabled:
				return " | Animator" + (a.GetBool("up") ? " up" : string.Empty);
			case Animation a when a.IsPlaying("idle"):
				return " | Animation idle";
			case Collider col when col.enabled:
				return " | " + col.GetType().Name;
		}
		return string.Empty;
	}
}
