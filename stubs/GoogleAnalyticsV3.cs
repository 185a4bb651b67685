// Stand-in for the Google Analytics plug-in (GoogleAnalyticsV3), a service that is not rebuilt
// here: a component whose instance is set when it wakes, as the plug-in's is, and whose calls go to
// the engine's log.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {

	public static GoogleAnalyticsV3 instance;

	void Awake () {
		instance = this;
	}

	public void StartSession () {
		Engine.Log.Add("analytics session start");
	}

	public void LogScreen (string title) {
		Engine.Log.Add("analytics screen " + title);
	}
}
