// Stand-in for the Unity engine: values, saved settings and the UI image.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero { get { return new Vector3 (0f, 0f, 0f); } }

		public Vector3 (float _x, float _y, float _z)
		{
			x = _x;
			y = _y;
			z = _z;
		}
	}

	public struct Quaternion
	{
	}

	/// <summary>
	/// Kept in memory for the run; a missing key reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string _key)
		{
			return values.TryGetValue (_key, out int value) ? value : 0;
		}

		public static void SetInt (string _key, int _value)
		{
			values[_key] = _value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random ();

		public static int Range (int _min, int _max)
		{
			return random.Next (_min, _max);
		}
	}

	public static class Debug
	{
		public static void Log (object _message)
		{
			Console.WriteLine (_message);
		}
	}

	public static class Application
	{
		/// <summary>
		/// A plain field: setting it changes nothing here, unlike Unity, where it sets the frame
		/// rate the player aims for.
		/// </summary>
		public static int targetFrameRate;
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public float fillAmount;
	}
}
