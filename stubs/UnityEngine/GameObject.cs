// Stand-in for the Unity engine: a scene object holding components.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		private bool active = true;
		public Transform transform = new Transform ();

		public GameObject (string _name)
		{
			name = _name;
			scene.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public static GameObject Find (string _name)
		{
			return scene.FirstOrDefault (o => o.active && o.name == _name);
		}

		public void SetActive (bool _value)
		{
			active = _value;
			if (active)
			{
				foreach (Component c in components.ToList ())
				{
					Wake (c);
				}
			}
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (active)
			{
				Wake (component);
			}
			return component;
		}

		private void Wake (Component _component)
		{
			if (!_component.awake)
			{
				_component.awake = true;
				Call (_component, "Awake");
			}
		}

		/// <summary>
		/// Start runs only when the host calls Engine.Start, not on its own before the component's
		/// first frame as in Unity.
		/// </summary>
		internal void StartComponents ()
		{
			foreach (Component c in components.Where (c => active && c.awake && !c.started).ToList ())
			{
				c.started = true;
				Call (c, "Start");
			}
		}

		private static void Call (Component _component, string _method)
		{
			MethodInfo method = _component.GetType ().GetMethod (_method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke (_component, null);
			}
		}
	}
}
