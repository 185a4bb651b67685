// Stand-in for the Unity engine's player loop, which cannot run on this machine: the host's side of
// the engine and no Unity API. The host builds a scene, sets each frame's input and runs frames;
// what the device would show or play goes to Log, and what the last frame drew to Drawn.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		struct Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due;
			public float repeat;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Invocation> invocations = new List<Invocation>();

		public static readonly List<string> Log = new List<string>();
		public static readonly List<string> Drawn = new List<string>();

		/// <summary>The scene that Application.LoadLevel asked for, until the host loads it.</summary>
		public static int? LevelToLoad;
		public static bool Quitting;

		/// <summary>Clears everything a run keeps: the scene, the log, time, input and the stored preferences.</summary>
		public static void Reset () {
			Load(0);
			Log.Clear();
			Drawn.Clear();
			PlayerPrefs.values.Clear();
			Input.axes.Clear();
			Input.buttons.Clear();
			Time.time = 0f;
			AudioListener.volume = 1f;
			LevelToLoad = null;
			Quitting = false;
		}

		/// <summary>Destroys the scene, so that the host can build the scene with that index in its place.</summary>
		public static void Load (int level) {
			foreach (GameObject gameObject in objects.ToArray()) {
				gameObject.Destroy();
			}
			invocations.Clear();
			Application.loadedLevel = level;
		}

		public static void SetAxis (string name, float value) { Input.axes[name] = value; }

		public static void SetButton (string name, bool held) {
			if (!held) {
				Input.buttons.Remove(name);
			} else if (Input.buttons.Add(name)) {
				Input.anyKeyDown = true;
			}
		}

		public static void PressKey (KeyCode key) {
			Input.key = key;
			Input.anyKeyDown = true;
		}

		/// <summary>A tap at a screen point, in GUI coordinates (origin top left).</summary>
		public static void Tap (float x, float y) {
			Input.tap = new[] { x, y };
			Input.anyKeyDown = true;
		}

		internal static void Schedule (MonoBehaviour target, string method, float time, float repeat) {
			invocations.Add(new Invocation { target = target, method = method, due = Time.time + time, repeat = repeat });
		}

		/// <summary>
		/// One frame: Awake for new components, Start before a component's first Update, the bodies
		/// move, Update, due Invokes, then OnGUI; the frame's key and tap are then used up.
		/// </summary>
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Drawn.Clear();
			List<Component> scene = Components();
			foreach (Component component in scene.FindAll(c => !c.awoken)) {
				component.awoken = true;
				Call(component, "Awake");
			}
			foreach (Component component in scene.FindAll(c => Enabled(c) && !c.started)) {
				component.started = true;
				Call(component, "Start");
			}
			foreach (Rigidbody body in scene.FindAll(c => c is Rigidbody)) {
				if (body.constraints != RigidbodyConstraints.FreezeAll) {
					body.position = body.position + body.velocity * deltaTime;
				}
			}
			foreach (Component component in scene.FindAll(c => c.started)) {
				if (Enabled(component)) {
					Call(component, "Update");
				}
			}
			for (int i; (i = invocations.FindIndex(v => v.due <= Time.time)) >= 0;) {
				Invocation invocation = invocations[i];
				invocations.RemoveAt(i);
				if (invocation.repeat > 0f) {
					invocation.due += invocation.repeat;
					invocations.Add(invocation);
				}
				if (!invocation.target.destroyed) {
					Call(invocation.target, invocation.method);
				}
			}
			foreach (Component component in Components()) {
				if (component.started && Enabled(component)) {
					Call(component, "OnGUI");
				}
				if (component is GUIText text && Enabled(text)) {
					Drawn.Add("text " + text.text);
				}
			}
			Input.key = null;
			Input.tap = null;
			Input.anyKeyDown = false;
		}

		static List<Component> Components () {
			List<Component> found = new List<Component>();
			foreach (GameObject gameObject in objects.ToArray()) {
				if (gameObject.activeInHierarchy) {
					found.AddRange(gameObject.components);
				}
			}
			return found;
		}

		static bool Enabled (Component component) {
			return !component.destroyed && component.gameObject.activeInHierarchy && (!(component is Behaviour behaviour) || behaviour.enabled);
		}

		/// <summary>Calls a script's message by name; an error is logged and the frame goes on, as in the engine.</summary>
		static void Call (Component component, string method) {
			MethodInfo message = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes);
			try {
				message?.Invoke(component, null);
			} catch (TargetInvocationException e) {
				Log.Add("error in " + component.GetType().Name + "." + method + ": " + e.InnerException.Message);
			}
		}
	}
}
