// Stand-in for the Unity engine's services (UnityEngine), which cannot run on this machine: time,
// input, stored preferences, the application and a plain GUI renderer. What a device would show or
// do goes to the engine's log (Engine.cs) for the host to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsEditor = 7,
		Android = 11,
	}

	public enum AndroidActivityIndicatorStyle
	{
		InversedSmall = 3,
	}

	public enum KeyCode
	{
		Space = 32,
		Escape = 27,
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static void LoadLevel (int index) {
			Engine.Log.Add("load level " + index);
			Engine.LevelToLoad = index;
		}

		public static void OpenURL (string url) { Engine.Log.Add("open " + url); }

		public static void Quit () {
			Engine.Log.Add("quit");
			Engine.Quitting = true;
		}
	}

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { Handheld.style = style; }

		public static void StartActivityIndicator () { Engine.Log.Add("activity indicator " + style); }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static string GetString (string key) { return values.TryGetValue(key, out object value) ? value as string ?? "" : ""; }

		public static void SetString (string key, string value) { values[key] = value; }

		public static int GetInt (string key) { return values.TryGetValue(key, out object value) && value is int number ? number : 0; }

		public static void SetInt (string key, int value) { values[key] = value; }

		public static void Save () {
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime { get; internal set; }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float time { get; internal set; }
	}

	/// <summary>A frame's input, as the host sets it: axes and buttons stay held, a key or a tap lasts one frame.</summary>
	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<string> buttons = new HashSet<string>();
		internal static KeyCode? key;
		internal static float[] tap;

		public static bool anyKeyDown { get; internal set; }

		public static float GetAxis (string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0f; }

		public static bool GetButton (string buttonName) { return buttons.Contains(buttonName); }

		public static bool GetKeyUp (KeyCode key) { return Input.key == key; }
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains (float[] point) { return point[0] >= x && point[0] < x + width && point[1] >= y && point[1] < y + height; }

		public override string ToString () { return string.Format("({0:0}, {1:0}, {2:0}, {3:0})", x, y, width, height); }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public class Texture : Object
	{
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
		public GUIStyle button;
	}

	/// <summary>Text that the engine shows on screen each frame.</summary>
	public class GUIText : Behaviour
	{
		public string text;
	}

	/// <summary>Draws into the frame's list (Engine.Drawn); a button takes the frame's tap when it falls inside it.</summary>
	public static class GUI
	{
		public static GUISkin skin;

		public static void DrawTexture (Rect position, Texture image) { Engine.Drawn.Add("texture " + image.name + " " + position); }

		public static void Label (Rect position, string text, GUIStyle style) { Engine.Drawn.Add("label " + text + " " + position); }

		public static bool Button (Rect position, string text, GUIStyle style) {
			Engine.Drawn.Add("button " + style.name + " " + position);
			if (Input.tap == null || !position.Contains(Input.tap)) {
				return false;
			}
			Input.tap = null;
			return true;
		}
	}

	/// <summary>Layout buttons have no place of their own here, so no tap reaches them.</summary>
	public static class GUILayout
	{
		public static bool Button (Texture image) {
			Engine.Drawn.Add("layout button " + image.name);
			return false;
		}
	}
}
