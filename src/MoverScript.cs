/*
 * Moves a train along named iTween paths. Each frame while ReadyScriptOnLevelLoad.isReady and both
 * Manager flags are true, the fraction along pathName rises by that path's increment, the train is
 * placed there and is periodically turned to face its motion. Reaching a path in pathToStop
 * freezes the train and counts an arrival in Manager; being on a derailable path while
 * isTrackDstuck is set switches it to the crash path and sets Manager.isOver.
 */
using UnityEngine;
using System.Collections;

public class MoverScript : MonoBehaviour {

	[HideInInspector]
	public string pathName;
	public string pathNameToStart;
	/// <summary>
	/// pathTrack and incValue are parallel arrays, as are trackAccPrevPath and dStruckedPath;
	/// entries at the same index belong together.
	/// </summary>
	public string[] pathToStop; 
	public string[] trackAccPrevPath;
	public string[] dStruckedPath;
	public string[] pathTrack;
	public float[] incValue;
	[HideInInspector]
	int i ;
	int count;
	int k;
	int l;
	Vector3 moveDirection;
	Vector3 PrevPos;
	public int j;
	public int countToTurn;
	public float fraction;
	[HideInInspector]
	public float fractionIncrementerValue;
	[HideInInspector]
	public bool fractionStop;
	[HideInInspector]
	public bool isTrackDstuck;

	public Texture AccTexture;

	public static int ScoreCounter ;
	public static int Score ;
	static int scoredFrame ;

	//Shaking Timer details.
	public float duration;
	public float fromXCam;
	public float toXCam;
	public float fromYCam;
	public float toYCam;
	public AudioClip CrashSound;
	// Use this for initialization
	void Start () {
		pathName = pathNameToStart;
		fractionStop = true ;
		isTrackDstuck = false ;
		fraction = 0 ;
		PrevPos = gameObject.transform.position ;
		ScoreCounter = 0 ;
		Score =0 ;

	
	}
	
	// Update is called once per frame
	void Update () {
		if (ReadyScriptOnLevelLoad.isReady && Manager.isCompleted && Manager.isFailed) {
				
							for (i = 0; i < pathToStop.Length; i++) {
								if (pathName == pathToStop [i] && fraction >= 1) {
										// The train has reached its station: its arrival counts once.
										if (fractionStop) Manager.noOfCollision++;
										fraction = 1;
										fractionStop = false;
								}
						}

						for (k = 0; k < pathTrack.Length; k++) {
								if (pathName == pathTrack [k]) {
										// A path missing from pathTrack keeps the previous
										// increment, so the train carries its old speed onto it.
										fractionIncrementerValue = incValue [k];
								}
						}			
			

						if (fractionStop == true) {
								fraction = fraction + fractionIncrementerValue;
						}
			
						iTween.PutOnPath (gameObject, iTweenPath.GetPath (pathName), fraction);	
						// PrevPos is refreshed every j frames, and the heading is set
						// countToTurn-1 frames later from the motion since then: with j 10 and
						// countToTurn 5, the train turns once per 10 frames using 4 frames of
						// movement, and a countToTurn above j never turns it.
						if (count >= j) {
								PrevPos = gameObject.transform.position;
								count = 0;
						}
						count ++;
		
					
						moveDirection = gameObject.transform.position - PrevPos;
						if (moveDirection != Vector3.zero && count == countToTurn) {
							
							// Atan2(x, z) gives the yaw measured from +z, so motion along +x
							// yields 90 degrees.
							float angle = Mathf.Atan2 (moveDirection.x, moveDirection.z) * Mathf.Rad2Deg;
							transform.rotation = Quaternion.AngleAxis (angle, Vector3.up);
						}
						

						
			for (l=0; l<trackAccPrevPath.Length; l++) {
				
				if (pathName == trackAccPrevPath [l] && isTrackDstuck == true) {
					// The increment is zeroed here, but the pathTrack lookup reloads it on the
					// next frame if the crash path is listed there.
					pathName = dStruckedPath [l];
					fractionIncrementerValue = 0f;
					
					
					StartCoroutine ("Shake");
					Handheld.Vibrate();
					transform.GetChild (0).gameObject.renderer.material.mainTexture = AccTexture;
					transform.GetChild (1).gameObject.SetActive (false);
					audio.PlayOneShot(CrashSound,1f);
					Manager.isOver = true ;
					
				}
			}


		}
		if (Manager.isCompleted && Manager.isFailed && !OnPauseDailogScript.isPauseOn && scoredFrame != Time.frameCount) {

			// Score rises by 1 every 10 frames while play runs unpaused, so 300 frames gives 30.
			// Only the first train to update in a frame counts it, however many trains there are.
			scoredFrame = Time.frameCount;
			ScoreCounter++;
			if (ScoreCounter%10==0) {
				Score++;
			}
		}
		
	}


	IEnumerator Shake()
	{
		float elapsed = 0.0f;

		Vector3 originalCamPos = Camera.main.transform.position;

		// Moves the camera to random x and y positions within the given ranges for duration
		// seconds, keeping z, then puts it back.
		while (elapsed < duration) {
			
			elapsed += Time.deltaTime;          
			
			float x = Random.Range (fromXCam, toXCam);
			float  y = Random.Range (fromYCam, toYCam);
			Camera.main.transform.position = new Vector3(x,y,originalCamPos.z);
			yield return null;
		}
		
		Camera.main.transform.position = originalCamPos;
	}
	
}
