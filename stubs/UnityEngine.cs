// Stand-in for the Unity engine (namespace UnityEngine), written from what the game's scripts,
// iTween.cs and the player call; it is not Unity's code. It runs the scripts in fixed frames of
// 1/60 s over blank scene objects, and prints a line, led by the game time, each time SetActive is
// called, a component's enabled is set, or a sound or particle system is played or stopped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side of the stand-in, driven by the player.</summary>
	public static class Engine
	{
		/// <summary>Build settings: the scene names by build index.</summary>
		public static string[] Scenes = new string[0];
		/// <summary>Builds the objects of the named scene.</summary>
		public static Action<string> BuildScene;
		/// <summary>Every object of the loaded scenes, active or not.</summary>
		public static readonly List<GameObject> Objects = new List<GameObject>();
		/// <summary>The key pressed for the next frame.</summary>
		public static KeyCode? Key;

		internal static int frame;
		internal static string loading;
		internal static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
		internal static readonly List<Object> destroying = new List<Object>();
		static readonly List<(MonoBehaviour owner, IEnumerator body, int due)> routines = new List<(MonoBehaviour, IEnumerator, int)>();

		internal static void Say(string line)
		{
			Console.WriteLine($"{Time.time,7:0.00} {line}");
		}

		/// <summary>
		/// Runs one frame: Start for the behaviours added since, then the player's input, Update,
		/// the coroutines and Invoke calls that are due, the destroys, and last a pending level load.
		/// </summary>
		public static void Frame(Action input = null)
		{
			frame++;
			MonoBehaviour[] starts = starting.ToArray();
			starting.Clear();
			foreach (MonoBehaviour b in starts)
			{
				b.started = true;
				if (!b.destroyed && b.Call("Start") is IEnumerator routine)
					b.StartCoroutine(routine);
			}
			input?.Invoke();
			foreach (MonoBehaviour b in Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray())
				if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
					b.Call("Update");
			var due = routines.Where(r => r.due <= frame).ToArray();
			routines.RemoveAll(r => r.due <= frame);
			foreach (var r in due)
				Resume(r.owner, r.body);
			foreach (Object o in destroying.ToArray())
				Remove(o);
			destroying.Clear();
			Key = null;
			if (loading != null)
			{
				string scene = loading;
				loading = null;
				foreach (GameObject o in Objects.Where(o => !o.kept).ToArray())
					Remove(o);
				BuildScene(scene);
			}
		}

		/// <summary>Runs a coroutine up to its next yield, unless its behaviour has ended.</summary>
		internal static void Resume(MonoBehaviour owner, IEnumerator body)
		{
			if (owner.destroyed || !owner.gameObject.activeInHierarchy || !body.MoveNext())
				return;
			int wait = body.Current is WaitForSeconds w ? (int)Math.Ceiling(w.seconds * 60 - 0.001) : 1;
			routines.Add((owner, body, frame + Math.Max(wait, 1)));
		}

		static void Remove(Object o)
		{
			o.destroyed = true;
			if (o is Component c)
				c.gameObject.components.Remove(c);
			else if (Objects.Remove((GameObject)o))
				foreach (Component part in ((GameObject)o).components)
					part.destroyed = true;
		}
	}

	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.destroying.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name)
		{
			this.name = name;
			Engine.Objects.Add(this);
			transform = AddComponent<Transform>();
		}

		/// <summary>
		/// The active object of that name; null where objects of that name exist but none is active;
		/// a new blank object where none of that name exists.
		/// </summary>
		public static GameObject Find(string name)
		{
			GameObject[] named = Engine.Objects.Where(o => o.name == name).ToArray();
			return named.FirstOrDefault(o => o.activeInHierarchy) ?? (named.Length > 0 ? null : new GameObject(name));
		}

		public void SetActive(bool value)
		{
			active = value;
			Engine.Say($"{name} SetActive({value})");
		}

		/// <summary>A blank scene object gets the component it is asked for.</summary>
		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault() ?? (T)AddComponent(typeof(T));
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds the components it requires first. A new MonoBehaviour's public fields of type
		/// GameObject or of a component type that are null get a blank object named after the
		/// field, as the scene would have assigned them.
		/// </summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(need.type.IsInstanceOfType))
					AddComponent(need.type);
			var component = (Component)Activator.CreateInstance(type);
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (field.GetValue(behaviour) == null && (field.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(field.FieldType)))
					{
						var blank = new GameObject(field.Name);
						field.SetValue(behaviour, field.FieldType == typeof(GameObject) ? blank : blank.AddComponent(field.FieldType));
					}
				Engine.starting.Add(behaviour);
			}
			return component;
		}

		/// <summary>Calls the method of that name, private ones included, on every script here.</summary>
		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
				behaviour.Call(methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>Position is world; localPosition is relative to the parent, with no rotation or scale.</summary>
	public class Transform : Component
	{
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		/// <summary>Euler angles, turned only by iTween.</summary>
		public Vector3 localEulerAngles { get; set; }

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 kept = position;
				parentTransform = value;
				position = kept;
			}
		}
	}

	/// <summary>Renderers and colliders share this enabled here.</summary>
	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				on = value;
				Engine.Say($"{name} {GetType().Name}.enabled = {value}");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the coroutine at once up to its first yield.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Call(methodName));
		}

		public void Invoke(string methodName, float time)
		{
			StartCoroutine(Later(methodName, time));
		}

		IEnumerator Later(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Call(methodName);
		}

		internal object Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			return method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time => Engine.frame / 60f;
		public static float deltaTime => 1 / 60f;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		/// <summary>Set by the player for a tap or a drag.</summary>
		public static Vector3 mousePosition { get; set; }

		/// <summary>True in the frame after the player presses the key.</summary>
		public static bool GetKeyDown(KeyCode key) => Engine.Key == key;
	}

	/// <summary>Screen units are world units here.</summary>
	public class Camera : Behaviour
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Application
	{
		/// <summary>Loads at the end of the frame; an index not in the build changes nothing.</summary>
		public static void LoadLevel(int index)
		{
			Load(index >= 0 && index < Engine.Scenes.Length ? Engine.Scenes[index] : null, index.ToString());
		}

		public static void LoadLevel(string name)
		{
			Load(Engine.Scenes.Contains(name) ? name : null, name);
		}

		static void Load(string scene, string asked)
		{
			if (scene == null)
				Engine.Say($"Scene {asked} is not in the build");
			else
				Engine.loading = scene;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Say(message?.ToString());
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	/// <summary>Plays from Play until Stop.</summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Engine.Say($"{name} AudioSource Play");
		}

		public void Stop()
		{
			isPlaying = false;
			Engine.Say($"{name} AudioSource Stop");
		}
	}

	/// <summary>Plays from Play until Stop.</summary>
	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Engine.Say($"{name} ParticleSystem Play");
		}

		public void Stop()
		{
			isPlaying = false;
			Engine.Say($"{name} ParticleSystem Stop");
		}
	}

	public class SpriteRenderer : Behaviour { }

	public class Animator : Behaviour { }

	public class BoxCollider : Behaviour { }
}
