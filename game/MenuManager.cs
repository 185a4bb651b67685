/*
 * Draws the main menu each frame with Unity's immediate-mode GUI, choosing one of four screens
 * from flags: main buttons, settings, level select or the quit dialog. Awake applies the stored
 * music and sound switches to the music source and the global listener volume. Start puts the
 * animation offsets at their starting values and caps stored item counts. On the level screen, a
 * level is playable once the stored progress is high enough, and Load shows a spinner before the
 * scene is loaded. Locked levels flash a texture through the Invoke chain Blink then BlinkTrue.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {
	
	public AudioSource music;
	/// <summary>
	/// Static, so every MenuManager shares it and Start leaves it as it was. While true, OnGUI
	/// draws the quit dialog and clears the level screen and settings on every pass.
	/// </summary>
	public static bool isQuit = false;
	public Texture p;
	public GUISkin guiSkin;
	public Texture settings;
	public GUIStyle play;
	/// <summary>
	/// When true, and no other screen is open, OnGUI draws the settings panel and returns before
	/// the main buttons are drawn.
	/// </summary>
	public bool issetting = false;
	public Texture BG;
	/// <summary>
	/// Flash state for locked levels. blinking decides whether the mission texture is drawn, and
	/// once stops a second Blink from being scheduled while one is pending.
	/// </summary>
	private bool blinking = true;
	private bool once = true;
	//for quit
	public Texture texQuit;
	//time
	public float timeConsumed;
	public float seconds;
	public float minutes;
	public float hours;
	public float miliSeconds;
	//show screen
	public static bool enterStore = false;
	public bool help = false;
	private bool buyRocket = false;
	private bool buyHealth = false;
	private bool warr1 = false;
	private bool warr2 = false;
	
	public static bool levelScreen = false;
	/// <summary>
	/// Each level button sets exactly one of these, and only that level's block runs. None is set
	/// at first, and the back button leaves the choice in place.
	/// </summary>
	private bool level1 = false;
	private bool level2 = false;
	private bool level3 = false;
	private bool level4 = false;
	private bool level5 = false;
	
	//moving GUIs
	
	private float moveit;
	private float moveLevels;
	private float moveCaution; 
	private float movedetails;
	private float moveExit;
	private float moveSetting;
	private float moveRocket;
	private float moveHealth;
	private float moveRDia;
	private float moveRGHButton;
	private float moveLR;
	private float moveLG;
	private float moveLM;
	private float moveLH;
	
	// store and level GUIs
	
	public Texture currentAmount;
	public Texture rocketDetail;
	public Texture healthDetail;
	public Texture warning1;
	public Texture warning2;
	public Texture missionTexture;
	public Texture levelBG;
	
	//loading
	public static bool loading = false;
	
	void Awake()
	{
		
		// Time.timeScale persists across scene loads, and the smoothDeltaTime used by the lerps in
		// OnGUI scales with it, so the lerps would freeze at 0.
		Time.timeScale = 1;
		music.enabled = true;
		
		AudioListener.volume = 1;
		
		// Any stored value other than "False" counts as on, including a missing key, which reads
		// as an empty string. It is written back as "True" so the exact "True" checks in the
		// settings panel match.
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			PlayerPrefs.SetString("MusicOn","False");
			music.enabled = false;
			
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn","True");
			music.enabled = true;
			PlayerPrefs.Save();
		}
		
		// Sound is muted through the global AudioListener volume, so it silences every source, not
		// only the music.
		if( PlayerPrefs.GetString("SoundOn")  == "False")
		{
			PlayerPrefs.SetString("SoundOn", "False");
			AudioListener.volume = 0f;
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
			AudioListener.volume = 1;
			PlayerPrefs.Save();
		}
		
		
		
	}
	
	void loadingDone()
	{
		loading = false;
	}
	
	void Start () 
	{
		
		GoogleAnalyticsV3.instance.StartSession();
		
		if (GoogleAnalyticsV3.instance != null) {
			GoogleAnalyticsV3.instance.LogScreen("Main Menu");
		}
		
		loading = true;
		levelScreen = false;
		timeConsumed = Time.time;
		moveit = -0.3f;
		
		moveLevels = -0.3f;
		
		moveCaution = 1.1f;
		movedetails = 1.1f;
		moveLR = 1.289f;
		moveLG = 1.385f;
		moveLH = 1.48f;
		moveLM = 1.691f;
		moveExit = -0.5f;
		moveSetting = -0.5f;
		
		moveRocket = -0.2f;
		moveHealth = 1.1f;
		moveRDia = 1f;
		moveRGHButton = 1.035f;
		
		warr1 = false;
		warr2 = false;
		
		// Values at or above 99 are rewritten as 99, so 120 becomes 99. Lower values are left
		// alone.
		if(PlayerPrefs.GetInt("RocketAmount") >= 99)
		{
			PlayerPrefs.SetInt("RocketAmount",99);
		}
		
		if(PlayerPrefs.GetInt("HealthPacks") >= 99)
		{
			PlayerPrefs.SetInt("HealthPacks",99);
		}
	}
	
	void OnGUI()
	{
		// Immediate-mode GUI draws in call order, so the full-screen background has to come first
		// or it would cover the buttons.
		GUI.DrawTexture(new Rect(Screen.width*0,Screen.height*0,Screen.width,Screen.height),BG);
		
		// With t = 1.5 * smoothDeltaTime (about 0.025 at 60 fps), the first pass moves moveit from
		// -0.3 to -0.2925. It then closes in on 0 by a fixed share of the gap each frame.
		moveit = Mathf.Lerp(moveit,0f, 1.5f * Time.smoothDeltaTime);
		
		moveCaution = Mathf.Lerp(moveCaution,0.4f, 1.5f * Time.smoothDeltaTime);
		//calculate total time
		timeConsumed = Time.time;
		// With Time.time = 3725.5 these give hours 1.035, minutes 2.09, seconds 5.5 and
		// miliSeconds 50. They are fractional floats, not whole units.
		hours = timeConsumed/3600f % 24f;
        minutes = timeConsumed/60f % 60f;
        seconds = timeConsumed % 60f;
        // The fraction of a second is scaled to 0–99.
        miliSeconds = timeConsumed % 1f * 100f;
        
		
		GUI.skin = guiSkin;
		
		// On the main or level screen, Escape opens the quit dialog. In settings or the store it
		// closes them.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			loading = false;
			
			if(!issetting && !enterStore)
			{
				isQuit = true;
			}
			else
			{
				enterStore = false;
				issetting = false;
			}
		}
		
		// Main screen only: settings is drawn here as a sub-screen, and the return at its end
		// hides the buttons below.
		if(!isQuit && !enterStore && !levelScreen)
		{	//if setting called
			if(issetting)
			{
				GUI.DrawTexture(new Rect(Screen.width*0,Screen.height*0.2f,Screen.width*1f, Screen.height*0.45f), settings);	
				
				//music button
				if(PlayerPrefs.GetString("MusicOn") == "True")
				{
					// Styles 11 and 12 show the on and off states. A click flips the preference,
					// enables or disables the music source and saves at once.
					if(GUI.Button(new Rect(Screen.width*0.7f, Screen.height*0.382f,Screen.width*0.06f,Screen.height*0.07f), string.Empty, guiSkin.customStyles[ 11 ]))
					{
						PlayerPrefs.SetString("MusicOn", "False");
						music.enabled = false;
						
						PlayerPrefs.Save();
					}
					
				}
				else
				{
					if(GUI.Button(new Rect(Screen.width*0.7f, Screen.height*0.382f,Screen.width*0.06f,Screen.height*0.07f), string.Empty, guiSkin.customStyles[ 12 ]))
					{
						PlayerPrefs.SetString("MusicOn", "True");
						music.enabled = true;
						PlayerPrefs.Save();
					}
				}
				
				//sound button
				if(PlayerPrefs.GetString("SoundOn") == "True")
				{
					// Same toggle pattern as music, but it switches the global listener volume
					// between 0 and 1.
					if(GUI.Button(new Rect(Screen.width*0.7f, Screen.height*0.5f,Screen.width*0.06f,Screen.height*0.07f), string.Empty, guiSkin.customStyles[ 11 ]))
				{
						PlayerPrefs.SetString("SoundOn", "False");
					AudioListener.volume = 0f;
					PlayerPrefs.Save();
				}
				
				}
				else
				{
					if(GUI.Button(new Rect(Screen.width*0.7f, Screen.height*0.5f,Screen.width*0.06f,Screen.height*0.07f), string.Empty, guiSkin.customStyles[ 12 ]))
					{
						PlayerPrefs.SetString("SoundOn", "True");
						AudioListener.volume = 1;
						PlayerPrefs.Save();
					}
				}
				
				//disabling custom style button
				GUI.skin.button = play;
				
				// GUI.skin is guiSkin here, so this assigns that skin's own button style. The
				// layout button with texture p is drawn and its click is ignored.
				GUILayout.Button(p);
				
				// Back closes settings and restores every animation offset, so the next screen
				// starts from its opening values.
				if(GUI.Button(new Rect(Screen.width*0.386f, Screen.height*0.86f,Screen.width*0.2f,Screen.height*0.08f), string.Empty, guiSkin.customStyles[ 0 ])) 
				{
					moveLevels = -0.3f;
					moveit = -0.3f;
					
					moveCaution = 1.1f;
					
					moveExit = -0.5f;
					moveSetting = -0.5f;
					moveRocket = -0.2f;
					moveHealth = 1.1f;
					warr1 = false;
					warr2 = false;
					moveRDia = 1f;
					moveRGHButton = 1.035f;
					moveLR = 1.289f;
					moveLG = 1.385f;
					moveLH = 1.48f;
					moveLM = 1.691f;
					issetting = false;
				}
				return;
			}
			
			//buttons
			
			if(GUI.Button(new Rect(Screen.width*0.44f, Screen.height*0.87f,Screen.width*0.1f,Screen.height*0.04f), string.Empty, guiSkin.customStyles[ 8 ])) 
	    	{
			    // This takes effect on the next pass, because the settings block has already run
			    // in this one.
			    issetting = true;
				loading = false;
			}
			
			GUI.skin.button = play;
			
			GUILayout.Button(p);
			
			// levelScreen is checked further down in this same pass, so the level screen is drawn
			// over the main buttons at once.
			if(GUI.Button(new Rect(Screen.width*0.1f, Screen.height*0.87f,Screen.width*0.1f,Screen.height*0.04f), string.Empty, guiSkin.customStyles[ 1 ])) 
	    	{
				loading = false;
				moveit = -0.3f;
				moveLevels = -0.3f;
				
				moveCaution = 1.1f;
				
				moveExit = -0.5f;
				moveSetting = -0.5f;
				moveRocket = -0.2f;
				moveHealth = 1.1f;
				warr1 = false;
				warr2 = false;
				moveRDia = 1f;
				moveRGHButton = 1.035f;
				moveLR = 1.289f;
				moveLG = 1.385f;
				moveLH = 1.48f;
				moveLM = 1.691f;
				issetting = false;
				levelScreen = true;
				
				
			}
			
			if(GUI.Button(new Rect(Screen.width*0.78f, Screen.height*0.87f,Screen.width*0.1f,Screen.height*0.04f), string.Empty, guiSkin.customStyles[ 4 ])) 
	    	{
				loading = false;
				// The store page opens on every platform except the Windows editor.
				if(Application.platform != RuntimePlatform.WindowsEditor)
				{
					Application.OpenURL("https://play.google.com/store/search?q=zenromex&hl=en");
				}
				
			}
		}
		
		if(levelScreen)
		{
			GUI.DrawTexture(new Rect(Screen.width*0.02f,Screen.height*0.06f,Screen.width*0.9f,Screen.height*0.9f),levelBG);
			
			// Each level button restarts the caution offset at 1.1 and selects only its own level.
			if(GUI.Button(new Rect(Screen.width*0.07f, Screen.height*0.21f,Screen.width*0.24f,Screen.height*0.1f), string.Empty, guiSkin.customStyles[ 22 ])) 
	    	{
				moveCaution = 1.1f;
				level2 = false;
				level3 = false;
				level4 = false;
				level5 = false;
				level1 = true;
			}

			if(GUI.Button(new Rect(Screen.width*0.07f, Screen.height*0.33f,Screen.width*0.24f,Screen.height*0.1f), string.Empty, guiSkin.customStyles[ 23 ])) 
	    	{
				moveCaution = 1.1f;
				level1 = false;
				level3 = false;
				level4 = false;
				level5 = false;
				level2 = true;
			}
			
			if(GUI.Button(new Rect(Screen.width*0.07f, Screen.height*0.45f,Screen.width*0.24f,Screen.height*0.1f), string.Empty, guiSkin.customStyles[ 24 ])) 
	    	{
				moveCaution = 1.1f;
				level2 = false;
				level1 = false;
				level4 = false;
				level5 = false;
				level3 = true;
			}

			if(GUI.Button(new Rect(Screen.width*0.07f, Screen.height*0.57f,Screen.width*0.24f,Screen.height*0.1f), string.Empty, guiSkin.customStyles[ 25 ])) 
	    	{
				moveCaution = 1.1f;
				level2 = false;
				level3 = false;
				level1 = false;
				level5 = false;
				level4 = true;
			}

			if(GUI.Button(new Rect(Screen.width*0.07f, Screen.height*0.69f,Screen.width*0.24f,Screen.height*0.1f), string.Empty, guiSkin.customStyles[ 26 ])) 
	    	{
				moveCaution = 1.1f;
				level2 = false;
				level3 = false;
				level4 = false;
				level1 = false;
				level5 = true;
			}
			
			if(GUI.Button(new Rect(Screen.width*0.64f, Screen.height*0.82f,Screen.width*0.12f,Screen.height*0.12f), string.Empty, guiSkin.customStyles[ 0 ])) 
	    	{
				moveit = -0.3f;
				moveLevels = -0.3f;
				
				moveCaution = 1.1f;
				
				moveExit = -0.5f;
				moveSetting = -0.5f;
				moveRocket = -0.2f;
				moveHealth = 1.1f;
				warr1 = false;
				warr2 = false;
				moveRDia = 1f;
				moveRGHButton = 1.035f;
				moveLR = 1.289f;
				moveLG = 1.385f;
				moveLH = 1.48f;
				moveLM = 1.691f;
				levelScreen = false;
			}
			
			
			if(level1)
			{
				// The top of OnGUI also eases this toward 0.4 on every pass, so while a level is
				// selected the value settles between 0.4 and 0.6.
				moveCaution = Mathf.Lerp(moveCaution,0.6f, 1.5f * Time.smoothDeltaTime);
				
				// Level N is playable when LevelStatus is at least N-1, and it loads scene N+1. A
				// missing key reads as 0, so level 1 is open, and a stored 2 opens levels 1 to 3.
				if(PlayerPrefs.GetInt("LevelStatus") >=0)
				{
					if(GUI.Button(new Rect(Screen.width*0.78f, Screen.height*0.82f,Screen.width*0.12f,Screen.height*0.12f), string.Empty, guiSkin.customStyles[ 27 ])) 
	    			{
						// The spinner is started before the synchronous LoadLevel call so it shows
						// while the scene loads.
						Load();
						Application.LoadLevel(2);
					}
				}
				else
				{
					// A locked level 1 only keeps the blink cycle running and draws nothing.
					if(blinking == true  && once == true)
					{
						Invoke("Blink",0.7f);
						once = false;
					}
				}
			}
			
			if(level2)
			{
				moveCaution = Mathf.Lerp(moveCaution,0.6f, 1.5f * Time.smoothDeltaTime);
				
				if(PlayerPrefs.GetInt("LevelStatus") >=1)
				{
					if(GUI.Button(new Rect(Screen.width*0.78f, Screen.height*0.82f,Screen.width*0.12f,Screen.height*0.12f), string.Empty, guiSkin.customStyles[ 27 ])) 
	    			{
						Load();
						Application.LoadLevel(3);
					}
				}
				else
				{
					// Locked levels 2 to 5 draw missionTexture while blinking is true. The next
					// Blink is scheduled only on those frames.
					if(blinking == true )
					{
						GUI.DrawTexture(new Rect(Screen.width*0.78f, Screen.height*0.82f,Screen.width*0.12f,Screen.height*0.12f),missionTexture);
						if(once == true)
						{
							Invoke("Blink",0.7f);
							once = false;
						}
					}
				}
			}
			
			if(level3)
			{
				moveCaution = Mathf.Lerp(moveCaution,0.6f, 1.5f * Time.smoothDeltaTime);
				
				if(PlayerPrefs.GetInt("LevelStatus") >=2)
				{
					if(GUI.Button(new Rect(Screen.width*0.78f, Screen.height*0.82f,Screen.width*0.12f,Screen.height*0.12f), string.Empty, guiSkin.customStyles[ 27 ])) 
	    			{
						Load();
						Application.LoadLevel(4);
					}
				}
				else
				{
					if(blinking == true )
					{
						GUI.DrawTexture(new Rect(Screen.width*0.78f, Screen.height*0.82f,Screen.width*0.12f,Screen.height*0.12f),missionTexture);
						if(once == true)
						{
							Invoke("Blink",0.7f);
							once = false;
						}
					}
				}
			}
			
			if(level4)
			{
				moveCaution = Mathf.Lerp(moveCaution,0.6f, 1.5f * Time.smoothDeltaTime);
				
				if(PlayerPrefs.GetInt("LevelStatus") >=3)
				{
					if(GUI.Button(new Rect(Screen.width*0.78f, Screen.height*0.82f,Screen.width*0.12f,Screen.height*0.12f), string.Empty, guiSkin.customStyles[ 27 ])) 
	    			{
						Load();
						Application.LoadLevel(5);
					}
				}
				else
				{
					if(blinking == true )
					{
						GUI.DrawTexture(new Rect(Screen.width*0.78f, Screen.height*0.82f,Screen.width*0.12f,Screen.height*0.12f),missionTexture);
						if(once == true)
						{
							Invoke("Blink",0.7f);
							once = false;
						}
					}
				}
			}
			
			if(level5)
			{
				moveCaution = Mathf.Lerp(moveCaution,0.6f, 1.5f * Time.smoothDeltaTime);
				
				if(PlayerPrefs.GetInt("LevelStatus") >=4)
				{
					if(GUI.Button(new Rect(Screen.width*0.78f, Screen.height*0.82f,Screen.width*0.12f,Screen.height*0.12f), string.Empty, guiSkin.customStyles[ 27 ])) 
	    			{
						Load();
						Application.LoadLevel(6);
					}
				}
				else
				{
					if(blinking == true )
					{
						GUI.DrawTexture(new Rect(Screen.width*0.78f, Screen.height*0.82f,Screen.width*0.12f,Screen.height*0.12f),missionTexture);
						if(once == true)
						{
							Invoke("Blink",0.7f);
							once = false;
						}
					}
				}
			}
		}
		
		//if quit called
		if(isQuit)
		{
			// Both are cleared on every pass while the dialog is open, so cancelling returns to
			// the main screen.
			levelScreen = false;
			issetting = false;
			moveExit = Mathf.Lerp(moveExit,0f, 1.5f * Time.smoothDeltaTime);
			
			GUI.DrawTexture(new Rect(Screen.width*0,Screen.height*0.25f,Screen.width*1f, Screen.height*0.4f), texQuit);
			
			
				if(GUI.Button(new Rect(Screen.width*0.2f, Screen.height*0.44f,Screen.width*0.1f,Screen.height*0.07f), string.Empty, guiSkin.customStyles[ 9 ])) 
	    		{
					// Application.Quit is ignored in the Editor.
					Application.Quit ();
				}
			
				// Cancel restores the offsets and clears isQuit, and the main screen is drawn
				// again on the next pass.
				if(GUI.Button(new Rect(Screen.width*0.7f, Screen.height*0.44f,Screen.width*0.1f,Screen.height*0.07f), string.Empty, guiSkin.customStyles[ 10 ])) 
	    		{
					moveit = -0.3f;
					moveLevels = -0.3f;
					
					moveCaution = 1.1f;
					movedetails = 1.1f;
					moveExit = -0.5f;
					moveSetting = -0.5f;
					moveRocket = -0.2f;
					moveHealth = 1.1f;
					warr1 = false;
					warr2 = false;
					moveRDia = 1f;
					moveRGHButton = 1.035f;
					moveLR = 1.289f;
					moveLG = 1.385f;
					moveLH = 1.48f;
					moveLM = 1.691f;
					isQuit = false;
				}
			
				//disabling custom style button
				GUI.skin.button = play;
				
				GUILayout.Button(p);
		}
		
		
	}
	
	/// <summary>
	/// Runs 0.7 s after being scheduled. It hides the texture, re-arms once and brings the texture
	/// back 0.3 s later, giving a 0.7 s on and 0.3 s off flash.
	/// </summary>
	void Blink()
	{
		blinking = false;
		once = true;
		Invoke("BlinkTrue",0.3f);
	}
	
	void BlinkTrue()
	{
		blinking = true;
	}
	
	
	/// <summary>
	/// Sets the Android spinner style, then starts the handheld activity indicator, which stays up
	/// while the caller loads the scene.
	/// </summary>
	void Load()
	{	
		
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.InversedSmall);  
			
		
		
			Handheld.StartActivityIndicator ();
		
			
		
	}
	
}
