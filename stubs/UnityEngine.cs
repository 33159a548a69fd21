// A plain stand-in for the Unity engine, not a rebuild of it: just the types and members that the
// scripts in src/ and the example host call, and a small frame loop (Engine) that plays Unity's part
// of loading scenes and calling the scripts' Awake, Start, FixedUpdate, Update and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 down = new Vector3(0, -1, 0);

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
	}

	/// <summary>Keeps only the Euler angles it was made from.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
		public static int RoundToInt(float f) => (int)Math.Round(f);
	}

	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>One frame of 1/60 s, scaled, so a timeScale of 0 freezes the game.</summary>
		public static float deltaTime => timeScale / 60f;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public class Object
	{
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null);
	}

	public class Material : Object { }

	public class AudioClip : Object { }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public GameObject gameObject => this;
		public Collider collider => GetComponent<Collider>();

		/// <summary>Puts the new object into the loaded scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public Component[] GetComponents() => components.ToArray();

		/// <summary>Calls the named method, public or private, on each component that has it; value goes to a method
		/// that takes a parameter.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in GetComponents())
				Engine.Call(component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag => gameObject.tag;
		public AudioSource audio => GetComponent<AudioSource>();
		public Collider collider => GetComponent<Collider>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localEulerAngles;

		/// <summary>Nothing is parented here, so the local position is the position.</summary>
		public Vector3 localPosition { get => position; set => position = value; }
		public Quaternion localRotation { get => Quaternion.Euler(localEulerAngles.x, localEulerAngles.y, localEulerAngles.z); set => localEulerAngles = value.eulerAngles; }

		public void Translate(Vector3 translation) => position = position + translation;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal int startFrame;
		internal IEnumerator routine;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
		public Color color;
	}

	public class AudioSource : Behaviour
	{
		public readonly List<string> played = new List<string>();

		public void PlayOneShot(AudioClip clip, float volume)
		{
			if (AudioListener.pause)
				return;
			played.Add(clip.name);
			Console.WriteLine(name + " plays " + clip.name);
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 normal;
	}

	public static class Physics
	{
		/// <summary>Stand-in physics: each enabled collider of an active object is a plane across the ray at its
		/// position; the nearest one ahead within maxDistance is hit, the first in the scene on a tie.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
			Vector3 unit = direction * (1f / length);
			float nearest = maxDistance;
			foreach (GameObject obj in Engine.objects)
			{
				Collider collider = obj.collider;
				if (!obj.activeSelf || collider == null || !collider.enabled)
					continue;
				Vector3 to = obj.transform.position - origin;
				float distance = to.x * unit.x + to.y * unit.y + to.z * unit.z;
				if (distance > 0 && (distance < nearest || hit.transform == null && distance <= nearest))
				{
					nearest = distance;
					hit.transform = obj.transform;
					hit.normal = unit * -1f;
				}
			}
			return hit.transform != null;
		}
	}

	public class AsyncOperation
	{
		internal string sceneName;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	public static class Application
	{
		public static int targetFrameRate;

		public static void LoadLevel(string name) => Engine.Load(name);

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation operation = new AsyncOperation { sceneName = name };
			Engine.loads.Add(operation);
			return operation;
		}

		public static void Quit()
		{
			Engine.quit = true;
			Console.WriteLine("Application quits");
		}

		public static void OpenURL(string url) => Console.WriteLine("Opens " + url);
	}

	/// <summary>The engine's frame loop: the loaded scene's objects, the scene builders by name (the host registers
	/// them), and one frame run as Unity runs it.</summary>
	public static class Engine
	{
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static string sceneName;
		public static bool quit;
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int frameCount;

		/// <summary>Drops the old scene's objects and builds the named one.</summary>
		public static void Load(string name)
		{
			if (!scenes.TryGetValue(name, out Action build))
			{
				Console.WriteLine("No scene named " + name);
				return;
			}
			objects = new List<GameObject>();
			sceneName = name;
			build();
			Console.WriteLine("Loaded scene " + name);
		}

		public static GameObject Find(string name) => objects.Find(obj => obj.name == name);

		public static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo method))
				methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method;
		}

		internal static object Call(Component target, string name, object value = null)
		{
			MethodInfo method = Method(target.GetType(), name);
			if (method == null)
				return null;
			object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
			return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>The enabled behaviours of the active objects, while the scene that was loaded stays loaded.</summary>
		static IEnumerable<MonoBehaviour> Live(List<GameObject> scene)
		{
			for (int i = 0; i < scene.Count && objects == scene; i++)
			{
				GameObject obj = scene[i];
				for (int j = 0; j < obj.components.Count && obj.activeSelf && objects == scene; j++)
					if (obj.components[j] is MonoBehaviour behaviour && behaviour.enabled)
						yield return behaviour;
			}
		}

		/// <summary>Runs one frame of 1/60 s.</summary>
		public static void Frame()
		{
			frameCount++;
			List<GameObject> scene = objects;
			foreach (MonoBehaviour behaviour in Live(scene))
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
			foreach (MonoBehaviour behaviour in Live(scene))
				if (behaviour.startFrame == 0)
				{
					behaviour.startFrame = frameCount;
					if (Call(behaviour, "Start") is IEnumerator routine && routine.MoveNext())
						behaviour.routine = routine;
				}
			foreach (MonoBehaviour behaviour in Live(scene))
				if (behaviour.startFrame != 0)
					Call(behaviour, "FixedUpdate");
			foreach (MonoBehaviour behaviour in Live(scene))
				if (behaviour.startFrame != 0)
					Call(behaviour, "Update");
			// A coroutine waits one frame at each yield, so it is not stepped again in the frame it started.
			foreach (MonoBehaviour behaviour in Live(scene))
				if (behaviour.routine != null && behaviour.startFrame < frameCount && !behaviour.routine.MoveNext())
					behaviour.routine = null;
			foreach (AsyncOperation operation in loads.ToArray())
			{
				if (operation.progress < 0.9f)
				{
					operation.progress = Math.Min(operation.progress + 0.1f, 0.9f);
					continue;
				}
				loads.Remove(operation);
				operation.progress = 1f;
				operation.isDone = true;
				Load(operation.sceneName);
			}
		}
	}
}
