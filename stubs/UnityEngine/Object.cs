// Stand-in for the game engine (UnityEngine): objects, components and transforms, with only the
// members that the game's scripts call and that the example uses to build its scenes.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in the engine, a destroyed object compares equal to null and is false as a bool.
		public static implicit operator bool(Object o) {
			return !ReferenceEquals(o, null) && !o.destroyed;
		}
		public static bool operator ==(Object a, Object b) {
			bool x = a, y = b;
			return (!x && !y) || (x && ReferenceEquals(a, b));
		}
		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}
		public override bool Equals(object o) {
			return o is Object ob ? this == ob : (o == null && !this);
		}
		public override int GetHashCode() {
			return base.GetHashCode();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// The cast accepts only a GameObject and throws for any other Object, whereas Unity
			// can also clone a component along with its GameObject.
			GameObject copy = Engine.Copy((GameObject)original);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(copy);
			return copy;
		}

		public static void Destroy(Object obj) {
			if(obj)
				Engine.doomed.Add(obj);
		}

		/// <summary>
		/// Takes only a GameObject and marks its root object; Unity also accepts a component here.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj) {
			((GameObject)obj).Root.keep = true;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; }
		internal List<Component> components = new List<Component>();
		internal bool keep, prefab;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.roots.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		internal GameObject Root {
			get { return transform.parent == null ? this : transform.parent.gameObject.Root; }
		}
		// Live: part of the running scene, not a prefab and not destroyed.
		internal bool live {
			get { return !destroyed && !Root.prefab; }
		}

		public void SetActive(bool value) {
			activeSelf = value;
			if(value)
				Engine.Wake(this);
		}

		internal void Attach(Component c) {
			c.go = this;
			c.order = Engine.counter++;
			if(c is Transform)
				return;
			components.Add(c);
			Engine.components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			Attach(c);
			if(live)
				Engine.Wake(this);
			return c;
		}

		public T GetComponent<T>() where T : class {
			foreach(Component c in components)
				if(c is T t)
					return t;
			return null;
		}

		public Component GetComponent(string type) {
			return components.Find(c => c.GetType().Name == type);
		}

		public T[] GetComponents<T>() where T : class {
			List<T> found = new List<T>();
			foreach(Component c in components)
				if(c is T t)
					found.Add(t);
			return found.ToArray();
		}

		public static GameObject Find(string name) {
			return Engine.Active().Find(g => g.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.Active().Find(g => g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.Active().FindAll(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		internal GameObject go;
		internal long order;
		internal bool awoken, started;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>() where T : class {
			return go.GetComponent<T>();
		}
		public Component GetComponent(string type) {
			return go.GetComponent(type);
		}
		public T[] GetComponents<T>() where T : class {
			return go.GetComponents<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke(string methodName, float time) {
			Engine.Schedule(this, methodName, time, 0f);
		}
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.Schedule(this, methodName, time, repeatRate);
		}
		public void CancelInvoke(string methodName) {
			Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);
		}
	}

	public sealed class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Vector3 position {
			// World position only adds up the parents' local positions; Unity also applies each
			// parent's rotation and scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation {
			get { return new Quaternion { euler = eulerAngles }; }
			set { eulerAngles = value.euler; }
		}

		// Setting the parent keeps the world position, as in the engine.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if(parentTransform == null)
					Engine.roots.Remove(go);
				else
					parentTransform.children.Remove(this);
				parentTransform = value;
				if(value == null)
					Engine.roots.Add(go);
				else
					value.children.Add(this);
				position = world;
			}
		}

		public Transform Find(string name) {
			// Matches only a direct child by exact name; Unity's Find also takes a slash-separated
			// path to deeper children.
			return children.Find(t => t.name == name && !t.destroyed);
		}

		public Transform FindChild(string name) {
			return Find(name);
		}
	}

	public struct Quaternion {
		internal Vector3 euler;
		public static Quaternion identity { get { return new Quaternion(); } }
	}
}
