// The start: a console host that does the engine's part on the stand-in from stubs/. It builds the
// main menu, runs frames, hands in the user's input read one command a line, and builds a level
// when the menu loads one. The tests build their scenes here too.
using System;
using System.Globalization;
using UnityEngine;

public static class Host {

	/// <summary>
	/// Run turns a wait into frames of this length, so 1 second is 30 frames and each input command
	/// other than wait runs one frame.
	/// </summary>
	public const float FrameTime = 1f / 30f;

	/// <summary>
	/// Printed once at start-up and again whenever a line cannot be read as one of these commands.
	/// </summary>
	const string Usage = "tap X Y | key NAME | axis NAME VALUE | button NAME 1|0 | wait SECONDS";

	// The menu's custom styles, by the index at which MenuManager takes them.
	const string MenuStyles = "back levels 2 3 more-games 5 6 7 settings yes no on off 13 14 15 16 17 18 19 20 21 level1 level2 level3 level4 level5 play";

	/// <summary>
	/// Level takes index 1 as the main camera and index 0 as the patrol camera, and uses index 2 as
	/// the gun view camera. Main prints a view line for each of these names that GameObject.Find
	/// can see after a command.
	/// </summary>
	static readonly string[] Cameras = { "Patrol Camera", "Main Camera", "Gun View Camera" };

	/// <summary>
	/// Makes a bare asset that has only a name, which is what the GUI and sound calls print.
	/// </summary>
	static T Named<T> (string name) where T : UnityEngine.Object, new() {
		return new T { name = name };
	}

	/// <summary>
	/// A null parent makes the child a root object, so its local position is also its world
	/// position.
	/// </summary>
	static GameObject Child (string name, Transform parent, float x, float y, float z) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent;
		child.transform.localPosition = new Vector3(x, y, z);
		return child;
	}

	/// <summary>The main menu, scene 0.</summary>
	public static MenuManager Menu () {
		// Destroys whatever scene was built before and sets Application.loadedLevel to 0.
		Engine.Load(0);
		GameObject gameObject = new GameObject("Menu");
		gameObject.AddComponent<GoogleAnalyticsV3>();
		MenuManager menu = gameObject.AddComponent<MenuManager>();
		menu.music = gameObject.AddComponent<AudioSource>();
		// The style names are split on spaces, so each style's index is its place in MenuStyles.
		// For example "settings" is index 8, and each numeric name equals its own index.
		menu.guiSkin = new GUISkin { customStyles = Array.ConvertAll(MenuStyles.Split(' '), name => new GUIStyle { name = name }), button = new GUIStyle { name = "button" } };
		menu.play = new GUIStyle { name = "layout" };
		menu.p = Named<Texture>("p");
		menu.BG = Named<Texture>("background");
		menu.settings = Named<Texture>("settings panel");
		menu.texQuit = Named<Texture>("quit dialog");
		menu.levelBG = Named<Texture>("levels panel");
		menu.missionTexture = Named<Texture>("lock");
		return menu;
	}

	/// <summary>A level's scene, 2 to 6; the timer is in scenes 2 to 5, the ones that it counts down.</summary>
	public static void Level (int scene) {
		// Destroys the menu or previous level before anything is built, so a level never shares
		// the scene with the menu.
		Engine.Load(scene);
		// Tagged so that GameObject.FindWithTag("Player") finds it.
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<FPSInputController>();
		FPSWalker walker = player.AddComponent<FPSWalker>();
		// The main camera is a child at eye height, 1.6 above the player, and FPSWalker gets its
		// transform.
		GameObject main = Child(Cameras[1], player.transform, 0f, 1.6f, 0f);
		walker.cam = main.transform;

		CameraStatus cameras = new GameObject("Cameras").AddComponent<CameraStatus>();
		cameras.patrolingCamera = Child(Cameras[0], null, 0f, 30f, -20f);
		cameras.mainCamra = main;
		cameras.gunViewCamra = Child(Cameras[2], player.transform, 0f, 1.6f, 0f);
		cameras.gun = Child("Gun", cameras.gunViewCamra.transform, 0.3f, -0.3f, 0.6f);

		// Only scenes 2 to 5 get the timer; scene 6 is built without it.
		if (scene <= 5) {
			GameObject clock = new GameObject("Timer");
			clock.AddComponent<GUIText>();
			timer countdown = clock.AddComponent<timer>();
			countdown.skin = new GUISkin { customStyles = new[] { new GUIStyle { name = "0" }, new GUIStyle { name = "time" } } };
			countdown.cock = Named<Texture>("clock");
		}

		GameObject soldier = new GameObject("Marine_Troop_RocketGun");
		soldier.transform.position = new Vector3(0f, 0f, 30f);
		// At (0, 0, 30) and turned 180 degrees about y, the soldier's forward is -z, which faces
		// the player at the origin.
		soldier.transform.eulerAngles = new Vector3(0f, 180f, 0f);
		soldier.AddComponent<UnityEngine.Animation>();
		soldier.AddComponent<Rigidbody>();
		soldier.AddComponent<AudioSource>();
		Child("Rocket", soldier.transform, 0.3f, 1.5f, 0.5f);
		RocketSoldierAI ai = soldier.AddComponent<RocketSoldierAI>();
		ai.rocketPostion = Child("Rocket Position", soldier.transform, 0.3f, 1.5f, 1f);
		ai.model = soldier.transform;
		ai.player = player.transform;
		ai.moveAnim = Named<AnimationClip>("MRG_Run");
		ai.attackAnim = Named<AnimationClip>("MRG_Fire");
		ai.dieAnim = Named<AnimationClip>("MRG_Daying_squat");
		ai.IdleAnim = Named<AnimationClip>("MRG_Idle");
		ai.zombieFootStep = Named<AudioClip>("footstep");
		ai.zombieAttack1 = Named<AudioClip>("attack 1");
		ai.zombieAttack2 = Named<AudioClip>("attack 2");
		ai.HeliRocketFireSound = Named<AudioClip>("rocket fire");

		GameObject enemy = new GameObject("cloud_charfinal");
		enemy.transform.position = new Vector3(20f, 0f, 20f);
		enemy.AddComponent<UnityEngine.Animation>().Play("walk");
		enemy.AddComponent<Rigidbody>();
		enemy.AddComponent<Attack>().Run = Named<AnimationClip>("walk");
		enemy.AddComponent<AnimatedSoldier>();
		// Walks forward 2 units a second, about 0.067 a frame at FrameTime.
		enemy.AddComponent<PatrolBehavior>().patrolWalkSpeed = 2f;

		ArrowDirection1 arrow = new GameObject("Arrow").AddComponent<ArrowDirection1>();
		arrow.player = player.transform;
		arrow.target = new[] { soldier.transform, enemy.transform };
		arrow.rotationSpeed = 5f;

		Child("Helicopter Rotor", null, -10f, 8f, 40f).AddComponent<BackWing>();

		GameObject sound = new GameObject("Level Sound");
		sound.AddComponent<AudioSource>();
		AudioEffects effects = sound.AddComponent<AudioEffects>();
		effects.desert = Named<AudioClip>("desert");
		effects.gunSounds = Named<AudioClip>("gun");
	}

	/// <summary>Runs frames for that long, at least one; a level that the game asks for is built after its frame.</summary>
	public static void Run (float seconds) {
		// The frame count is max(1, round(seconds / FrameTime)): wait 1 gives 30 frames and wait 0
		// gives 1. The loop stops early once Application.Quit has set Quitting.
		for (int frame = Math.Max(1, (int)Math.Round(seconds / FrameTime)); frame > 0 && !Engine.Quitting; frame--) {
			Engine.Frame(FrameTime);
			// LevelToLoad is set by Application.LoadLevel during a frame. It is cleared before
			// Level runs, so the new scene is built once, and its Awake and Start come in the next
			// frame.
			if (Engine.LevelToLoad is int scene) {
				Engine.LevelToLoad = null;
				Level(scene);
			}
		}
	}

	static void Main () {
		Console.WriteLine("screen " + Screen.width + " x " + Screen.height + "; input: " + Usage);
		Menu();
		int shown = 0;
		// The first pass uses "wait 0", so one frame runs and the menu prints before any input. A
		// null line at the end of input ends the loop.
		for (string line = "wait 0"; line != null && !Engine.Quitting; line = Console.ReadLine()) {
			// An empty line leaves words empty, so words[0] throws IndexOutOfRangeException and
			// the usage line is printed.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float seconds = FrameTime;
			try {
				switch (words[0]) {
					case "tap": Engine.Tap(Number(words[1]), Number(words[2])); break;
					// Enum.Parse throws ArgumentException for a name KeyCode does not define, such
					// as anything other than Space or Escape.
					case "key": Engine.PressKey(Enum.Parse<KeyCode>(words[1])); break;
					case "axis": Engine.SetAxis(words[1], Number(words[2])); break;
					// Any value other than "1" releases the button.
					case "button": Engine.SetButton(words[1], words[2] == "1"); break;
					case "wait": seconds = Number(words[1]); break;
					// An unknown command throws here so it reaches the same usage handler.
					default: throw new FormatException();
				}
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
				Console.WriteLine("input: " + Usage);
				// A line that cannot be read runs no frame.
				continue;
			}
			Run(seconds);
			Console.WriteLine("> " + line + "  (time " + Time.time.ToString("0.0", CultureInfo.InvariantCulture) + " s, scene " + Application.loadedLevel + ")");
			// shown carries over between commands, so each log entry is printed once. Equal
			// entries in a row are folded: a log of a, a, a, b prints "a (x3)" and then "b".
			for (int repeat; shown < Engine.Log.Count; shown += repeat) {
				for (repeat = 1; shown + repeat < Engine.Log.Count && Engine.Log[shown + repeat] == Engine.Log[shown]; repeat++) {
				}
				Console.WriteLine("  log: " + Engine.Log[shown] + (repeat > 1 ? " (x" + repeat + ")" : ""));
			}
			// Drawn holds only what the last frame drew.
			foreach (string drawn in Engine.Drawn) {
				Console.WriteLine("  drawn: " + drawn);
			}
			foreach (string name in Cameras) {
				if (GameObject.Find(name)) {
					Console.WriteLine("  view: " + name);
				}
			}
		}
	}

	static float Number (string text) {
		// The invariant culture makes "0.5" parse the same on any machine locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
}
