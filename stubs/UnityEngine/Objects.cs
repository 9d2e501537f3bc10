// Stand-in for Unity (UnityEngine): the objects, components and behaviours that the game's scripts use,
// with only the members they call. EngineLoop.cs runs them as Unity's player loop would.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only a null reference gives false in this stub, unlike Unity, where a destroyed object
		/// also gives false.
		/// </summary>
		public static implicit operator bool (Object obj) => !ReferenceEquals (obj, null);

		public static void DontDestroyOnLoad (Object target) => EngineLoop.kept.Add (target as GameObject ?? ((Component)target).gameObject);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			EngineLoop.objects.Add (this);
		}

		public Transform transform { get; }
		public GameObject gameObject => this;
		public GUITexture guiTexture => GetComponent<GUITexture> ();
		public GUIText guiText => GetComponent<GUIText> ();
		public bool activeSelf => active;
		internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only sets the flag in this stub, whereas Unity also calls OnEnable or OnDisable on the
		/// object's behaviours.
		/// </summary>
		public void SetActive (bool value) => active = value;

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			EngineLoop.Call (component, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public void SendMessage (string methodName, object value = null)
		{
			foreach (var component in components.ToArray ())
				EngineLoop.Call (component, methodName, value);
		}

		public static GameObject Find (string name) => EngineLoop.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public GUITexture guiTexture => gameObject.guiTexture;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time) => EngineLoop.invokes.Add ((this, methodName, EngineLoop.time + time));

		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				EngineLoop.coroutines.Add ((this, routine));
		}

		public static void print (object message) => Debug.Log (message);
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.Euler (0, 0, 0);

		/// <summary>
		/// Adds only the parent's position, unlike Unity, which also applies the parent's rotation
		/// and scale.
		/// </summary>
		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public void Rotate (float x, float y, float z) => rotation = rotation * Quaternion.Euler (x, y, z);

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			var turn = Quaternion.AngleAxis (angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}
}
