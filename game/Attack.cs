/*
 * During an attack, stops walking and sets cloud_charfinal's patrol speed to 6; on game over,
 * plays idle and freezes the rigidbody.
 */
using UnityEngine;

public class Attack : MonoBehaviour {

	public AnimationClip Run;


	void  Start (){
	}
	
	void  Update (){
		if(FPSInputController.attack == true)
		{
			gameObject.animation.Stop("walk");

			
			if(gameObject.name == "cloud_charfinal"){
				GameObject.Find("cloud_charfinal").GetComponent<PatrolBehavior>().patrolWalkSpeed = 6f;
			}

		}

		if (GameOver.gameOver == true)
						{
			gameObject.animation.Play ("idle");
			print ("Idle");
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				}
	}
}
