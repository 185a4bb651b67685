using UnityEngine;

public class AudioEffects : MonoBehaviour {

	public AudioClip desert;
	private bool desertSound ;

	public AudioClip gunSounds;
	private bool gunSounds2 ;


	void Start () {
		desertSound = true ;
		gunSounds2 = true;
	}
	void Activateit ()  {
		desertSound = true ;
	}
	void ActivateGunSound ()  {
		gunSounds2 = true ;
	}
	void Update () {

		// Invoke re-arms each flag: desert plays every 8 seconds, gun sound at most every 4
		// seconds while attacking.
		if (desertSound) {
			gameObject.audio.PlayOneShot (desert);
			desertSound = false ; 
			Invoke ("Activateit", 8);
		} 

		if (FPSInputController.attack && gunSounds2) {
			gameObject.audio.PlayOneShot (gunSounds);
			gunSounds2 = false ; 
			Invoke ("ActivateGunSound", 4);
				}


		



		// Later checks override earlier ones, so pause, game over or completion always leaves
		// audio disabled.
		if (GamePlay.isPause) {
			gameObject.audio.enabled = false ;
				}
		else {
			gameObject.audio.enabled = true ;
			}
				
				if(enimieslength.complete == false && !GamePlay.isPause){
					gameObject.audio.enabled = true ;
				}

		if (GamePlay.isGameOver == true || enimieslength.complete == true) {
			gameObject.audio.enabled = false ;
				}

	}
}
