/*
 * Starts on the patrol camera with radar on, and on any key press switches to the main and
 * gun-view cameras, publishing crosshair, radar and screen-touched state through static flags for
 * other scripts.
 */
using UnityEngine;

public class CameraStatus : MonoBehaviour {

	public GameObject patrolingCamera;
	public GameObject mainCamra;
	public GameObject gunViewCamra;
	public GameObject gun;



	private bool changeCamera ;

	private bool firstLook ;
	private bool enemyActive ;

	private bool loopCamera ;

	public static bool isCrosshair ;
	public static bool isHealthStop ;
	public static bool isReadarActive ;

	public static bool isScreenTouchr = false; 



	private bool isCamraActiveReload = true;
	private bool isCamraActiveHitDown = true;
	private bool isCamraActiveFire = true;


	void Start () {
		isReadarActive = true ;
		patrolingCamera.SetActive (true);
		mainCamra.SetActive (false);
		gunViewCamra.SetActive (false);

		}


	void Update () {

		// Runs again on every later key press, but only re-applies the same states.
		if (Input.anyKeyDown == true ) {
			firstLook = true ; 
			isReadarActive = false ;
			isScreenTouchr = true ;
			patrolingCamera.SetActive (false);
			mainCamra.SetActive (true);
			gunViewCamra.SetActive (true);
			isCrosshair = true ;
					}
				}  
}
