// Stand-in for the Unity engine: objects, components, transforms and scripts, with only the
// members that the game's scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		// Copies a GameObject with its children and components into the scene; references that
		// pointed inside the original point to the copies. The copy Awakes at once.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			// Only a GameObject can be copied in this stub; passing a component throws
			// InvalidCastException, whereas Unity copies the component's whole object and returns
			// the copied component.
			var copy = Copy((GameObject)original, map);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var made in map.Values)
				if (made is Component c)
					Remap(c, map);
			foreach (var made in map.Values)
				if (made is MonoBehaviour b)
					Engine.Send(b, "Awake");
			return copy;
		}

		static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
		{
			var g = new GameObject(original.name) { tag = original.tag, layer = original.layer, self = original.self };
			map[original] = g;
			map[original.transform] = g.transform;
			g.transform.rotation = original.transform.rotation;
			g.transform.localPosition = original.transform.localPosition;
			foreach (var c in original.components)
				if (!(c is Transform))
				{
					var k = (Component)c.MemberwiseClone();
					k.gameObject = g;
					g.components.Add(k);
					map[c] = k;
				}
			foreach (var child in original.transform.children)
			{
				var k = Copy(child.gameObject, map).transform;
				k.parent = g.transform;
				k.localPosition = child.localPosition;
			}
			return g;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var value = f.GetValue(c);
					if (value is Object o && map.TryGetValue(o, out var to))
						f.SetValue(c, to);
					else if (value is Object[] array)
					{
						array = (Object[])array.Clone();
						for (int i = 0; i < array.Length; i++)
							if (array[i] != null && map.TryGetValue(array[i], out var element))
								array[i] = element;
						f.SetValue(c, array);
					}
				}
		}

		// Takes effect at the end of the frame, children included.
		public static void Destroy(Object obj)
		{
			// Only GameObjects can be destroyed here; a component throws InvalidCastException,
			// whereas Unity removes just that component.
			Engine.dying.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool self = true;
		internal bool kept;
		internal List<Component> components = new List<Component>();

		// A new object belongs to the scene being played, unless Engine.Prefab takes it out.
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		// Active when it and its parents are.
		public bool active
		{
			get { return self && (transform.parent == null || transform.parent.gameObject.active); }
			set { self = value; }
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			// Calls no Awake, unlike Unity, which runs a new script's Awake inside AddComponent.
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.Find(g => g.name == name && g.active && !g.destroyed);
		}

		public static GameObject FindWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return Engine.scene.Find(g => g.tag == tag && g.active && !g.destroyed);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	// A position is the parent's position plus the local offset; the rotation is the object's own.
	public class Transform : Component
	{
		Transform up;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return up; }
			set
			{
				var keep = position;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = keep;
			}
		}

		public Vector3 position
		{
			// Only the parent's position is added, unlike Unity, which also applies the parent's
			// rotation and scale.
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}
	}

	// Its messages (Awake, Start, Update, collisions, OnApplicationPause) are found by name.
	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}
}
