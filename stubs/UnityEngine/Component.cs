// Stand-in for the Unity engine: components and the ones the scripts use.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awake;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Runs the routine to its end at once: the stand-in has no clock, so no wait waits.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator _routine)
		{
			while (_routine.MoveNext ())
			{
			}
			return new Coroutine ();
		}
	}

	public class Coroutine
	{
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float _seconds)
		{
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Camera : Component
	{
		public static Camera main { get { return FindObjectOfType<Camera> (); } }
	}

	/// <summary>
	/// Stands in for the speaker: writes one line for each sound it plays, and nothing when muted.
	/// </summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool mute;

		public void Play ()
		{
			PlayOneShot (clip, 1f);
		}

		public void PlayOneShot (AudioClip _clip, float _volume)
		{
			if (!mute)
			{
				Console.WriteLine (gameObject.name + " plays " + _clip.name);
			}
		}
	}

	public class AudioClip : Object
	{
		public AudioClip (string _name)
		{
			name = _name;
		}
	}
}
