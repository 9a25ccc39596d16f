// Stands in for the Unity engine: game objects, their components and scripts, with no hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
			{
				if (component is Transform) continue;
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				clone.started = false;
				copy.components.Add(clone);
			}
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		// The object goes at the end of the frame in which its time comes.
		public static void Destroy(Object obj, float t)
		{
			GameObject go = obj as GameObject;
			// Anything but a GameObject is ignored, so destroying a component does nothing here,
			// while Unity removes that component.
			if (go != null) go.destroyAt = Time.time + t;
		}
	}

	public class GameObject : Object
	{
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal float destroyAt = -1;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		// A Transform replaces the one the object has, as a RectTransform does in the engine.
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			if (component is Transform)
			{
				components.Remove(transform);
				transform = (Transform)component;
			}
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(go => go.name == name);
		}

		public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles { set { rotation = Quaternion.Euler(value); } }

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}

	public class RectTransform : Transform
	{
		public Vector3 anchoredPosition3D;
	}
}
