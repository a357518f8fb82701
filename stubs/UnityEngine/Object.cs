// Stand-in for the Unity engine: the base of every engine object, with the engine's own loop.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject> ();

		public static GameObject Instantiate (GameObject _original, Vector3 _position, Quaternion _rotation)
		{
			GameObject clone = new GameObject (_original.name + "(Clone)");
			clone.transform.position = _position;
			clone.transform.rotation = _rotation;
			return clone;
		}

		public static void DontDestroyOnLoad (Object _target)
		{
			kept.Add ((GameObject)_target);
		}

		public static void DestroyImmediate (Object _target)
		{
			scene.Remove ((GameObject)_target);
			kept.Remove ((GameObject)_target);
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return scene.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<T> ().FirstOrDefault ();
		}
	}

	/// <summary>
	/// The engine's loop, driven by the host: Start runs once for each woken component before the
	/// first frame; LoadScene destroys every object that DontDestroyOnLoad did not keep.
	/// </summary>
	public static class Engine
	{
		public static void Start ()
		{
			foreach (GameObject o in Object.scene.ToList ())
			{
				o.StartComponents ();
			}
		}

		public static void LoadScene ()
		{
			Object.scene.RemoveAll (o => !Object.kept.Contains (o));
		}
	}
}
