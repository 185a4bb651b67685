using UnityEngine;

/// <summary>
/// This global-namespace class hides UnityEngine.Animation wherever the bare name Animation is
/// used.
/// </summary>
public class Animation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
