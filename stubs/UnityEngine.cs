// Stand-in for the Unity engine (UnityEngine), the host that loads these scripts; not rebuilt. It keeps the
// scene's objects and components, sends the scripts their messages in Unity's order and plays frames, with no
// renderer, physics or sound device. EngineHost holds the host's side: Play plays frames, Press presses a key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool Gone(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Gone(o); }
		public override bool Equals(object other) { return this == other as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj)
		{
			if (obj) EngineHost.doomed.Add(obj);
		}

		/// <summary>
		/// Only a GameObject is accepted here: a Component argument throws InvalidCastException.
		/// Unity accepts a component and keeps its whole object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keep = true;
		}

		public static GameObject Instantiate(GameObject original)
		{
			return Instantiate(original, original.transform.position, original.transform.rotation);
		}

		// The clone's components are copies of the original's; references to the original's own object and
		// components are pointed at the clone's, as Unity does.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = original.transform.localScale;
			// Only the original's own components are copied, not its children, whereas Unity
			// clones the whole hierarchy. MemberwiseClone copies fields shallowly, so arrays and
			// lists stay shared with the original. The clone also starts active even when the
			// original is not, unlike Unity.
			foreach (Component component in original.components.Skip(1))
			{
				Component copy = (Component)component.MemberwiseClone();
				if (copy is MonoBehaviour behaviour) behaviour.awoken = behaviour.started = false;
				clone.components.Add(copy);
			}
			foreach (Component copy in clone.components.Skip(1))
			{
				foreach (FieldInfo field in copy.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					object value = field.GetValue(copy);
					if (value == (object)original) field.SetValue(copy, clone);
					else if (value is Component own && original.components.Contains(own)) field.SetValue(copy, clone.components[original.components.IndexOf(own)]);
				}
			}
			clone.Wake();
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool keep;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			EngineHost.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find(string name)
		{
			return EngineHost.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy)
			{
				if (value) Wake();
				else Sleep();
			}
		}

		internal void Wake()
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) behaviour.Wake();
			foreach (Transform child in transform.children.ToList()) if (child.gameObject.activeSelf) child.gameObject.Wake();
		}

		void Sleep()
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) if (behaviour.awoken) behaviour.Call("OnDisable");
			foreach (Transform child in transform.children.ToList()) if (child.gameObject.activeSelf) child.gameObject.Sleep();
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (activeInHierarchy) (component as MonoBehaviour)?.Wake();
			return component;
		}

		/// <summary>
		/// A component without the method is skipped silently. Unity by default logs an error when
		/// no receiver takes the message.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToList()) component.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		// Sends a message: calls the method of that name, public or not, when this component has one.
		internal void Call(string method, object value = null)
		{
			MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found == null) return;
			try
			{
				found.Invoke(this, found.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				// Unity logs an exception in a script and goes on with the frame.
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field, so switching it calls neither OnDisable nor OnEnable, as Unity's
		/// enabled property does. It only decides which behaviours get Start and the per-frame
		/// messages.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Call("Awake");
			}
			if (gameObject.activeInHierarchy && enabled) Call("OnEnable");
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			EngineHost.invokes.Add(new EngineHost.Invocation { owner = this, method = methodName, due = Time.now + time, repeatRate = repeatRate });
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));
		}

		// Runs the routine up to its first yield at once, as Unity does; the frame loop resumes it.
		public void StartCoroutine(IEnumerator routine)
		{
			new EngineHost.Routine { owner = this, routine = routine }.Resume();
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component, IEnumerable
	{
		Vector3 local;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Relative to the parent's position; the parents' rotation and scale are left out.
		public Vector3 localPosition
		{
			get { return local; }
			set { local = value; }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public void Rotate(Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler(eulers);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}
	}

	// The host's side of the engine: the frame loop, key presses, and the scene's objects.
	public static class EngineHost
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Routine> routines = new List<Routine>();
		internal static int levelToLoad = -1;
		const double Early = 1e-6;

		internal class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal double due;
			internal float repeatRate;
		}

		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator routine;
			internal int frame;
			internal double due;

			internal void Resume()
			{
				routines.Remove(this);
				if (!routine.MoveNext()) return;
				frame = Time.frameCount;
				// Only WaitForSeconds sets a wait, and any other yielded value resumes next frame.
				// That includes a nested IEnumerator, which Unity would run to its end before
				// resuming.
				due = Time.now + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
				routines.Add(this);
			}
		}

		// A key goes down in the next frame played and up in the one after.
		public static void Press(KeyCode key)
		{
			Input.pressed[key] = Time.frameCount + 1;
		}

		public static void Play(int frames)
		{
			for (int i = 0; i < frames; i++)
			{
				Time.frameCount++;
				Time.deltaTime = Time.captureFramerate > 0 ? 1f / Time.captureFramerate : 1f / 60;
				Time.now += Time.deltaTime;
				foreach (MonoBehaviour behaviour in Live().Where(b => !b.started))
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
				// As in Unity, physics steps after the pending Start calls and before Update, so a velocity set in Start moves the body this frame.
				foreach (Rigidbody body in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
				{
					body.transform.position += body.velocity * Time.deltaTime;
				}
				Send("Update");
				foreach (Invocation invocation in invokes.ToList())
				{
					if (invocation.owner.destroyed) invokes.Remove(invocation);
					for (; !invocation.owner.destroyed && invocation.due <= Time.now + Early; invocation.due += invocation.repeatRate) invocation.owner.Call(invocation.method);
				}
				foreach (Routine routine in routines.ToList())
				{
					if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy) routines.Remove(routine);
					else if (routine.frame < Time.frameCount && routine.due <= Time.now + Early) routine.Resume();
				}
				Send("LateUpdate");
				Send("OnGUI");
				EndFrame();
			}
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour behaviour in Live().Where(b => b.started)) behaviour.Call(message);
		}

		static void EndFrame()
		{
			if (levelToLoad >= 0) doomed.AddRange(objects.Where(o => o.transform.parent == null && !o.keep));
			for (; doomed.Count > 0; doomed.RemoveAt(0)) Kill(doomed[0]);
			if (levelToLoad < 0) return;
			Application.loadedLevel = levelToLoad;
			levelToLoad = -1;
			Debug.Log("Loaded level " + Application.loadedLevel);
		}

		// Destroy taking effect: OnDisable, then OnDestroy, children too.
		static void Kill(Object target)
		{
			if (target.destroyed) return;
			if (target is GameObject gameObject)
			{
				foreach (Transform child in gameObject.transform.children.ToList()) Kill(child.gameObject);
				foreach (Component component in gameObject.components.Skip(1).ToList()) Kill(component);
				gameObject.destroyed = gameObject.transform.destroyed = true;
				gameObject.transform.parent?.children.Remove(gameObject.transform);
				objects.Remove(gameObject);
				return;
			}
			Component killed = (Component)target;
			if (killed is MonoBehaviour behaviour && behaviour.awoken)
			{
				if (behaviour.gameObject.activeInHierarchy && behaviour.enabled) behaviour.Call("OnDisable");
				behaviour.Call("OnDestroy");
			}
			killed.destroyed = true;
			killed.gameObject.components.Remove(killed);
		}
	}
}
