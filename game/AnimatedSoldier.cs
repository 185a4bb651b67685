/*
 * Each frame, plays idle unless the shared attack flag is set.
 */
using UnityEngine;

public class AnimatedSoldier : MonoBehaviour {

	void  Start (){
		
	}
	
	void  Update (){
		if(FPSInputController.attack == false)
		{
			gameObject.animation.Play("idle");
		}
	}
}
