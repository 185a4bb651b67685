/*
 * Start and Update are both empty, so nothing happens per frame.
 */
using UnityEngine;

public class AnimatedSoldier2 : MonoBehaviour {

	void  Start (){
		
	}
	
	void  Update (){
		

	}
}
