// Stands in for the Unity engine, which can't be had here: its scene of game objects and their components.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object[] FindObjectsOfType(Type type)
		{
			Component[] found = GameObject.all.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
			Object[] array = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, array, found.Length);
			return array;
		}
	}

	public class GameObject : Object
	{
		public static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public Camera camera => GetComponent<Camera>();
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(g => g.tag == tag).ToArray();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name => gameObject.name;
		public Transform transform => gameObject.transform;
		public Camera camera => gameObject.camera;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() where T : Component => GetComponent<T>() ?? GameObject.all.Where(g => g.transform.parent == transform).Select(g => g.transform.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain field: setting it keeps localPosition, so the world position moves, unlike
		/// Unity's parent setter, which keeps the world position.
		/// </summary>
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Quaternion localRotation = Quaternion.Euler(0, 0, 0);

		internal N.Vector3 lossyScale => parent == null ? localScale : N.Vector3.Multiply(parent.lossyScale, localScale);
		public Vector3 eulerAngles => rotation.eulerAngles;

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * N.Vector3.Multiply(parent.lossyScale, localPosition);
			set => localPosition = parent == null ? value : N.Vector3.Divide(N.Vector3.Transform(value - parent.position, N.Quaternion.Inverse(parent.rotation)), parent.lossyScale);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : N.Quaternion.Multiply(N.Quaternion.Inverse(parent.rotation), value);
		}

		public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
		public void Translate(float x, float y, float z) => position += TransformDirection(new Vector3(x, y, z));
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class GUIText : Behaviour
	{
		public int fontSize;
	}

	public class Camera : Behaviour
	{
		public static Camera main => ((Camera[])FindObjectsOfType(typeof(Camera))).FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera");

		public Ray ScreenPointToRay(Vector3 point)
		{
			// The vertical view is fixed at 60 degrees, unlike Unity, which uses the camera's
			// fieldOfView (60 by default).
			float unit = MathF.Tan(MathF.PI / 6) * 2 / Screen.height;
			return new Ray(transform.position, transform.rotation * new Vector3((point.x - Screen.width / 2f) * unit, (point.y - Screen.height / 2f) * unit, 1));
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			// Moves straight through colliders, unlike Unity, which sweeps against them and
			// slides.
			if (enabled)
				transform.position += motion;
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
