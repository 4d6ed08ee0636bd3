// Stand-in for Unity's GameObject: a named, tagged object of the active scene with its components.
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool inScene;
		internal bool keepOnLoad;

		public string tag = "Untagged";

		public Transform transform { get; }

		/// <summary>A new object joins the active scene.</summary>
		public GameObject (string name) : this (name, true) {
		}

		internal GameObject (string name, bool inScene) {
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			if (inScene)
				Engine.AddTree (this);
		}

		/// <summary>Adds the component; a MonoBehaviour on a scene object gets Awake at once.</summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (inScene && component is MonoBehaviour)
				Engine.Call (component as MonoBehaviour, "Awake");
			return component;
		}

		public T GetComponent<T> () {
			foreach (Component component in components)
				if (!component.destroyed && component is T found)
					return found;
			return default (T);
		}

		/// <summary>The object's own components of type T, then those of its descendants.</summary>
		public T[] GetComponentsInChildren<T> () {
			List<T> found = new List<T> ();
			foreach (GameObject g in Engine.Tree (this))
				found.AddRange (g.GetComponentsOf<T> ());
			return found.ToArray ();
		}

		/// <summary>Calls the named method on every script of the object.</summary>
		public void SendMessage (string methodName) {
			foreach (MonoBehaviour script in GetComponentsOf<MonoBehaviour> ())
				Engine.Call (script, methodName);
		}

		internal List<T> GetComponentsOf<T> () {
			List<T> found = new List<T> ();
			foreach (Component component in components)
				if (!component.destroyed && component is T match)
					found.Add (match);
			return found;
		}

		public static GameObject Find (string name) {
			return Engine.Scene ().Find (g => g.name == name);
		}

		public static GameObject FindWithTag (string tag) {
			return Engine.Scene ().Find (g => g.tag == tag);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindWithTag (tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.Scene ().FindAll (g => g.tag == tag).ToArray ();
		}
	}
}
