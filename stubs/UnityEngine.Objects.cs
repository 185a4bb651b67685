// Stand-in for the Unity engine's objects (UnityEngine), which cannot run on this machine: game
// objects with their components and a transform hierarchy, kept in the engine's scene (Engine.cs).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		static bool Alive (Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		// A destroyed object counts as null, as the engine's objects do.
		public static implicit operator bool (Object o) { return Alive(o); }
		public static bool operator == (Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode () { return base.GetHashCode(); }

		/// <summary>
		/// Destruction happens at once here: the object and its components count as null straight
		/// away. In Unity, Destroy takes effect only after the current Update loop.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj is GameObject gameObject) {
				gameObject.Destroy();
			} else if (Alive(obj)) {
				obj.destroyed = true;
			}
		}

		/// <summary>Clones a game object with its components and children, placed and turned as asked.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Only a game object can be cloned here, and any other Object throws on this cast.
			// Unity's Instantiate also clones a component, by copying its game object.
			GameObject clone = ((GameObject)original).Clone();
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeSelf = true;
		public string tag = "Untagged";

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add(this);
			AddComponent(typeof(Transform));
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public bool active { get { return activeSelf; } set { activeSelf = value; } }

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) { activeSelf = value; }

		public Component AddComponent (Type componentType) {
			foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (GetComponent(required.type) == null) {
					AddComponent(required.type);
				}
			}
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent (Type type) { return components.Find(c => type.IsInstanceOfType(c) && !c.destroyed); }

		public T GetComponent<T> () where T : Component { return (T)GetComponent(typeof(T)); }

		/// <summary>The components of that type on this object and on every object below it.</summary>
		public Component[] GetComponentsInChildren (Type type) {
			// Inactive children are searched too, whereas Unity's GetComponentsInChildren(Type)
			// skips inactive objects.
			List<Component> found = components.FindAll(c => type.IsInstanceOfType(c) && !c.destroyed);
			foreach (Transform child in transform.children) {
				found.AddRange(child.gameObject.GetComponentsInChildren(type));
			}
			return found.ToArray();
		}

		public static GameObject Find (string name) { return Engine.objects.Find(g => g.name == name && g.activeInHierarchy); }

		public static GameObject FindWithTag (string tag) { return Engine.objects.Find(g => g.tag == tag && g.activeInHierarchy); }

		internal GameObject Clone () {
			GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.GetRange(1, components.Count - 1)) {
				Component clone = component.Copy();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Clone().transform.parent = copy.transform;
			}
			return copy;
		}

		internal void Destroy () {
			transform.parent = null;
			destroyed = true;
			Engine.objects.Remove(this);
			components.ForEach(c => c.destroyed = true);
			foreach (Transform child in transform.children.ToArray()) {
				child.gameObject.Destroy();
			}
		}
	}

	public class Component : Object
	{
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }

		internal Component Copy () {
			// The copy is shallow, so the clone's fields still point to the original's objects.
			// Unity instead remaps references that point inside the cloned hierarchy onto the new
			// copies.
			Component copy = (Component)MemberwiseClone();
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string methodName, float time) { Engine.Schedule(this, methodName, time, 0f); }

		public void InvokeRepeating (string methodName, float time, float repeatRate) { Engine.Schedule(this, methodName, time, repeatRate); }

		public static void print (object message) { Engine.Log.Add("print " + message); }
	}

	/// <summary>Position and turn relative to the parent; scale is kept but does not carry to children.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : parent.rotation.inverse * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = (parent == null ? value : parent.rotation.inverse * value).normalized; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * new Vector3(0f, 0f, 1f); } }

		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }

		public Vector3 TransformDirection (float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }

		public void Rotate (float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent (Type requiredComponent) { type = requiredComponent; }
	}
}
