/*
 * Loops the desert clip and limits how often gun shots play, using ready flags that are cleared
 * when a clip plays and set again later by Invoke, then sets the audio source's enabled state from
 * the pause, game-over and completion flags.
 */
using UnityEngine;

public class AudioEffects : MonoBehaviour {

	public AudioClip desert;
	private bool desertSound ;

	public AudioClip gunSounds;
	private bool gunSoundReady ;


	void Start () {
		desertSound = true ;
		gunSoundReady = true;
	}
	void ActivateDesertSound ()  {
		desertSound = true ;
	}
	void ActivateGunSound ()  {
		gunSoundReady = true ;
	}
	void Update () {

		if (desertSound) {
			gameObject.audio.PlayOneShot (desert);
			desertSound = false ; 
			// Re-arms after 8 seconds; Invoke finds the method by name, so renaming it breaks the
			// loop.
			Invoke ("ActivateDesertSound", 8);
		} 

		if (FPSInputController.attack && gunSoundReady) {
			gameObject.audio.PlayOneShot (gunSounds);
			gunSoundReady = false ; 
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
