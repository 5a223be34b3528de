// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour): only the members src/ calls, behaving as Unity documents them. The engine's
// frame loop and the host's part are in UnityHost.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string mName;
		internal bool mDestroyed;

		public virtual string name {
			get { return mName; }
			set { mName = value; }
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.mDestroyed;
			bool bNull = (object)b == null || b.mDestroyed;
			if (aNull || bNull) {
				return aNull && bNull;
			}
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object o)
		{
			return o != null;
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject copy = Copy (source, map);
			foreach (KeyValuePair<Object, Object> pair in map) {
				if (pair.Value is Component && !(pair.Value is Transform)) {
					Remap ((Component)pair.Value, map);
				}
			}
			// The copy's root is always made active here; Unity keeps the original's active state,
			// so an inactive original gives an inactive clone.
			copy.mActiveSelf = true;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			UnityHost.AwakeHierarchy (copy);
			return (T)map [original];
		}

		static GameObject Copy (GameObject source, Dictionary<Object, Object> map)
		{
			// The copy keeps the source's name; Unity adds "(Clone)" to the root's name, which
			// matters to lookups by name such as GameObject.Find.
			GameObject copy = new GameObject (source.name);
			copy.tag = source.tag;
			copy.mActiveSelf = source.mActiveSelf;
			map [source] = copy;
			if (source.transform is RectTransform) {
				copy.AddComponent<RectTransform> ().sizeDelta = ((RectTransform)source.transform).sizeDelta;
			}
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.mLocalAngle = source.transform.mLocalAngle;
			copy.transform.localScale = source.transform.localScale;
			map [source.transform] = copy.transform;
			foreach (Component component in source.mComponents) {
				if (component is Transform) {
					continue;
				}
				Component clone = (Component)Activator.CreateInstance (component.GetType (), true);
				foreach (FieldInfo field in SerializedFields (component.GetType ())) {
					object value = field.GetValue (component);
					field.SetValue (clone, value is Array ? ((Array)value).Clone () : value);
				}
				clone.mGameObject = copy;
				copy.mComponents.Add (clone);
				map [component] = clone;
			}
			foreach (Transform child in source.transform) {
				Copy (child.gameObject, map).transform.SetParentLocal (copy.transform);
			}
			return copy;
		}

		static void Remap (Component component, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo field in SerializedFields (component.GetType ())) {
				object value = field.GetValue (component);
				Object copy;
				if (value is Object && map.TryGetValue ((Object)value, out copy)) {
					field.SetValue (component, copy);
				} else if (value is Array && typeof(Object).IsAssignableFrom (value.GetType ().GetElementType ())) {
					Array array = (Array)value;
					for (int i = 0; i < array.Length; i++) {
						if (array.GetValue (i) != null && map.TryGetValue ((Object)array.GetValue (i), out copy)) {
							array.SetValue (copy, i);
						}
					}
				}
			}
		}

		/// <summary>
		/// Unity copies a component's public fields; the rest start anew.
		/// </summary>
		static FieldInfo[] SerializedFields (Type type)
		{
			// Private fields marked SerializeField are not copied here, though Unity copies them,
			// and public fields of types that Unity does not serialize, such as dictionaries, are
			// copied anyway.
			return type.GetFields (BindingFlags.Instance | BindingFlags.Public);
		}

		public static void Destroy (Object obj)
		{
			UnityHost.Destroy (obj, 0);
		}

		public static void Destroy (Object obj, float t)
		{
			UnityHost.Destroy (obj, t);
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject gameObject in UnityHost.LiveObjects ()) {
				if (gameObject.activeInHierarchy) {
					foreach (Component component in gameObject.mComponents) {
						if (component is T) {
							return (T)(Object)component;
						}
					}
				}
			}
			return null;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.mDontDestroyOnLoad = true;
		}

		public override bool Equals (object other)
		{
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> mComponents = new List<Component> ();
		internal bool mActiveSelf = true;
		internal bool mPrefab;
		internal bool mDontDestroyOnLoad;
		Transform mTransform;

		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			mTransform = new Transform ();
			mTransform.mGameObject = this;
			mComponents.Add (mTransform);
			UnityHost.Register (this);
		}

		public Transform transform {
			get { return mTransform; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return mActiveSelf; }
		}

		public bool activeInHierarchy {
			get { return mActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (mActiveSelf == value) {
				return;
			}
			mActiveSelf = value;
			if (value) {
				UnityHost.AwakeHierarchy (this);
			} else {
				UnityHost.StopCoroutines (this);
			}
		}

		public T AddComponent<T> () where T : Component
		{
			T component = (T)Activator.CreateInstance (typeof(T), true);
			component.mGameObject = this;
			if (component is Transform) {
				Transform old = mTransform;
				Transform transform = (Transform)(Component)component;
				transform.localPosition = old.localPosition;
				transform.localScale = old.localScale;
				transform.mLocalAngle = old.mLocalAngle;
				transform.mChildren = old.mChildren;
				foreach (Transform child in old.mChildren) {
					child.mParent = transform;
				}
				if (old.mParent != null) {
					old.mParent.mChildren [old.mParent.mChildren.IndexOf (old)] = transform;
					transform.mParent = old.mParent;
				}
				mComponents [0] = transform;
				mTransform = transform;
				return component;
			}
			mComponents.Add (component);
			if (component is MonoBehaviour) {
				UnityHost.Added ((MonoBehaviour)(Component)component);
			}
			return component;
		}

		public T GetComponent<T> ()
		{
			foreach (Component component in mComponents) {
				if (component is T) {
					return (T)(object)component;
				}
			}
			return default(T);
		}

		public T GetComponentInChildren<T> ()
		{
			T[] found = GetComponentsInChildren<T> ();
			return found.Length > 0 ? found [0] : default(T);
		}

		public T[] GetComponentsInChildren<T> ()
		{
			List<T> found = new List<T> ();
			if (activeInHierarchy) {
				Collect (this, found);
			}
			return found.ToArray ();
		}

		static void Collect<T> (GameObject gameObject, List<T> found)
		{
			foreach (Component component in gameObject.mComponents) {
				if (component is T) {
					found.Add ((T)(object)component);
				}
			}
			foreach (Transform child in gameObject.transform.mChildren) {
				if (child.gameObject.mActiveSelf) {
					Collect (child.gameObject, found);
				}
			}
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject gameObject in UnityHost.LiveObjects ()) {
				if (gameObject.name == name && gameObject.activeInHierarchy) {
					return gameObject;
				}
			}
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject mGameObject;

		public GameObject gameObject {
			get { return mGameObject; }
		}

		public Transform transform {
			get { return mGameObject.transform; }
		}

		public override string name {
			get { return mGameObject.name; }
			set { mGameObject.name = value; }
		}

		public T GetComponent<T> ()
		{
			return mGameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> ()
		{
			return mGameObject.GetComponentInChildren<T> ();
		}

		public T[] GetComponentsInChildren<T> ()
		{
			return mGameObject.GetComponentsInChildren<T> ();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: changing it calls no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;

		public bool isActiveAndEnabled {
			get { return enabled && gameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool mAwoken;
		internal bool mStarted;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return UnityHost.StartCoroutine (this, routine);
		}

		public void StopCoroutine (Coroutine routine)
		{
			UnityHost.StopCoroutine (routine);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour mOwner;
		internal IEnumerator mRoutine;
		internal double mDue;
		internal int mFrame;
	}

	public sealed class WaitForSeconds
	{
		internal float mSeconds;

		public WaitForSeconds (float seconds)
		{
			mSeconds = seconds;
		}
	}

	public sealed class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored: adding the component here does not add the required one, as Unity
		/// does.
		/// </summary>
		public RequireComponent (Type type)
		{
		}
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}
}
