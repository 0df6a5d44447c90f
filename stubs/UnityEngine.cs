// Stand-in for the Unity engine's objects, components and frame loop (UnityEngine), which cannot be had
// here: only the members the game's scripts call, plus Engine, through which the host runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// The object and its children go at the end of the frame.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			Engine.doomed.Add(obj);
		}

		/// <summary>
		/// A prefab here is a bare object, so the copy is one too, active at the root.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static T FindObjectOfType<T>()
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// This object's components first, then its active children's, depth first.
		/// </summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = components.OfType<T>().ToList();
			foreach (Transform child in transform.children.Where(c => c.gameObject.activeSelf))
			{
				found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}

		/// <summary>
		/// Calls the method on every MonoBehaviour of the object; one that returns IEnumerator runs as a coroutine.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				received |= Engine.Send(behaviour, methodName, value);
			}
			if (!received)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		private bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				bool turnedOn = value && !on;
				on = value;
				if (turnedOn)
				{
					OnEnabled();
				}
			}
		}

		internal virtual void OnEnabled()
		{
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(new Engine.Routine { owner = this, body = routine });
		}

		public void StartCoroutine(string methodName)
		{
			Engine.Send(this, methodName);
		}

		/// <summary>
		/// Calls the named method after the given seconds of scaled time.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Engine.routines.Add(new Engine.Routine { owner = this, invoke = methodName, due = Engine.clock + time, frame = Engine.frame });
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>
	/// World position and rotation only: no local space and no scale, so a child does not follow its parent.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent { get; private set; }
		public Vector3 up => rotation * Vector3.up;
		public Vector3 forward => rotation * Vector3.forward;

		public void SetParent(Transform newParent)
		{
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Rotate(Vector3 eulers)
		{
			Rotate(eulers.x, eulers.y, eulers.z);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			return Quaternion.Inverse(rotation) * (point - position);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}

	/// <summary>
	/// What the engine's player loop does; the host builds the scenes (SceneManager.loader) and calls Frame.
	/// </summary>
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string invoke;
			public double due;
			public int frame;
		}

		/// <summary>
		/// Every object of the loaded scene, in the order they were made.
		/// </summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static double clock;
		internal static int frame;
		internal static int pendingScene = -1;

		/// <summary>
		/// One frame: Awake, Start, Update, due Invokes and coroutines, LateUpdate, Destroys, then a pending scene load.
		/// </summary>
		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			Input.NextFrame();
			List<MonoBehaviour> waking;
			while ((waking = Live().Where(b => !b.awoken).ToList()).Count > 0)
			{
				foreach (MonoBehaviour behaviour in waking.Where(b => b.gameObject.activeInHierarchy))
				{
					behaviour.awoken = true;
					Send(behaviour, "Awake");
				}
			}
			foreach (MonoBehaviour behaviour in Live().Where(b => !b.started))
			{
				if (Ready(behaviour))
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			Call("Update");
			foreach (Routine routine in routines.ToList())
			{
				if (routine.frame < frame && routine.due <= clock && routines.Remove(routine) && !routine.owner.gameObject.destroyed)
				{
					if (routine.invoke != null)
					{
						Send(routine.owner, routine.invoke);
					}
					else if (routine.owner.gameObject.activeInHierarchy)
					{
						Step(routine);
					}
				}
			}
			Call("LateUpdate");
			foreach (GameObject obj in doomed.ToList())
			{
				Remove(obj);
			}
			doomed.Clear();
			if (pendingScene >= 0)
			{
				Load(pendingScene);
			}
		}

		/// <summary>
		/// Destroys every object and has the host build the scene at this index of the build list.
		/// </summary>
		public static void Load(int index)
		{
			pendingScene = -1;
			objects.ToList().ForEach(Remove);
			routines.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = SceneManagement.SceneManager.scenesInBuild[index];
			Debug.Log("Loaded scene " + Application.loadedLevelName + " (" + index + ")");
			SceneManagement.SceneManager.loader(Application.loadedLevelName);
		}

		private static List<MonoBehaviour> Live()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		private static bool Ready(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		private static void Call(string message)
		{
			foreach (MonoBehaviour behaviour in Live().Where(b => b.started))
			{
				if (Ready(behaviour))
				{
					Send(behaviour, message);
				}
			}
		}

		private static void Remove(GameObject obj)
		{
			obj.transform.children.ToList().ForEach(child => Remove(child.gameObject));
			obj.transform.parent?.children.Remove(obj.transform);
			obj.destroyed = true;
			objects.Remove(obj);
		}

		/// <summary>
		/// Calls the method by name, whatever its access, with the value if it takes one; false when there is none.
		/// As in the engine, an exception in a script is logged and the frame goes on.
		/// </summary>
		internal static bool Send(MonoBehaviour behaviour, string name, object value = null)
		{
			if (!methods.TryGetValue((behaviour.GetType(), name), out MethodInfo method))
			{
				method = behaviour.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == name);
				methods[(behaviour.GetType(), name)] = method;
			}
			if (method == null)
			{
				return false;
			}
			try
			{
				if (method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator routine)
				{
					behaviour.StartCoroutine(routine);
				}
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			return true;
		}

		/// <summary>
		/// Runs a coroutine up to its next yield: WaitForSeconds waits scaled time, anything else one frame.
		/// </summary>
		internal static void Step(Routine routine)
		{
			try
			{
				if (routine.body.MoveNext())
				{
					routine.due = clock + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
					routine.frame = frame;
					routines.Add(routine);
				}
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
		}
	}
}
