using UnityEngine;

public class BackWing : MonoBehaviour {
	float spinSpeed; 
	// Use this for initialization
	void Start () {
		spinSpeed = 0 ;
	}
	
	// Update is called once per frame
	void Update () {
		if(GamePlay.isPause == false){
		// Spin rate eases toward 1000 degrees per second by a fixed fraction per frame.
		spinSpeed = Mathf.Lerp (spinSpeed, 1000, Time.fixedDeltaTime*0.2f);
		transform.Rotate (Time.deltaTime * spinSpeed, 0 , 0 );
		}
	}
}
