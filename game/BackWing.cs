using UnityEngine;

public class BackWing : MonoBehaviour {
	float lerp; 
	// Use this for initialization
	void Start () {
		lerp = 0 ;
	}
	
	// Update is called once per frame
	void Update () {
		if(GamePlay.isPause == false){
		// Spin rate eases toward 1000 degrees per second by a fixed fraction per frame.
		lerp = Mathf.Lerp (lerp, 1000, Time.fixedDeltaTime*0.2f);
		transform.Rotate (Time.deltaTime * lerp, 0 , 0 );
		}
	}
}
