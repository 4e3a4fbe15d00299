// Stand-in for the Unity engine's UI (not rebuilt): what the scripts set, for the host to show.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
		public int fontSize = 14;
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
		private float fill = 1;

		public float fillAmount
		{
			get { return fill; }
			set { fill = Math.Clamp(value, 0, 1); }
		}
	}

	public class Button : Behaviour
	{
	}

	public class Slider : Behaviour
	{
		private float sliderValue;

		public float value
		{
			get { return sliderValue; }
			set { sliderValue = Math.Clamp(value, 0, 1); }
		}
	}
}
