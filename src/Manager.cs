/*
 * Tracks a level's outcome through static flags shared with other scripts. When noOfCollision
 * equals TotalNumberOfTrain while isOver is false, it records progress in PlayerPrefs for the era
 * flagged by CameraRayCastScript, shows GameOverObject and plays the win sound; when isOver is
 * set, it plays the loss sound and shows TryAgainObject a second later. Each outcome block runs
 * once per scene through its loop-stop flag, which Start resets.
 */
using UnityEngine;
using System.Collections;

public class Manager : MonoBehaviour {
	public int rockBlastCount;
	public int TotalNumberOfTrain;
	/// <summary>
	/// MoverScript increments this as each train reaches a stopping path; reaching
	/// TotalNumberOfTrain is the win condition.
	/// </summary>
	public static int noOfCollision;
	public static bool isOver;
	public static bool isCompleted ;	
	public static bool isFailed ;
	public GameObject TryAgainObject ;
	public GameObject GameOverObject ;
	public GameObject PauseBtn ;
	public static int _currentLevelForEra1 ;
	public static int _currentLevelForEra2 ;
	public static int _currentLevelForEra3 ;
	public static bool onEscape ;
	public static int noOfDinamite ;
	bool isCurrent ;

	[HideInInspector]
	bool _isFailedLoopStop;
	[HideInInspector]
	bool _isCompletedLoopStop;

	// Use this for initialization
	void Start () {
		noOfDinamite = rockBlastCount;
		isOver = false;
		noOfCollision = 0;
		// isCompleted and isFailed both start true; MoverScript moves trains only while both stay
		// true, and the win check below also requires isCompleted.
		isCompleted = true ;		
		isFailed = true ;
		TryAgainObject.SetActive (false) ;
		GameOverObject.SetActive(false) ;
		isCurrent = true ;
		_currentLevelForEra1 = PlayerPrefs.GetInt ("CurrentLevel") ;
		_currentLevelForEra2 =PlayerPrefs.GetInt ("CurrentlevelForEra2") ;
		_currentLevelForEra3 = PlayerPrefs.GetInt ("CurrentlevelForEra3") ;
		onEscape = true ;
		_isFailedLoopStop=true ;
		_isCompletedLoopStop=true ;
	}
	
	// Update is called once per frame
	void Update () {
		if (noOfCollision == TotalNumberOfTrain && !isOver && isCompleted && _isCompletedLoopStop) {
			// The scene name must parse as an integer, such as "7"; the saved level only ever
			// rises, so replaying level 3 after finishing 7 leaves 7.
			if(int.Parse(Application.loadedLevelName)>=PlayerPrefs.GetInt("SavedLevel")&&CameraRayCastScript.isGreenEraTexture)
			{
				PlayerPrefs.SetInt("SavedLevel",int.Parse(Application.loadedLevelName));
			}
		

			if(int.Parse(Application.loadedLevelName)>=PlayerPrefs.GetInt("SavedLevelForEra2")&&CameraRayCastScript.isModernEraTexture)
			{
				PlayerPrefs.SetInt("SavedLevelForEra2",int.Parse(Application.loadedLevelName));
			}


			if(int.Parse(Application.loadedLevelName)>=PlayerPrefs.GetInt("SavedLevelForEra3")&&CameraRayCastScript.isCityEraTexture)
			{
				PlayerPrefs.SetInt("SavedLevelForEra3",int.Parse(Application.loadedLevelName));
			}
		

			// isCurrent lets one era's current-level counter rise at most once per scene, and only
			// when this level is at or past it: with CurrentLevel 5, finishing level 5 stores 6,
			// while finishing level 2 stores nothing.
			if (int.Parse (Application.loadedLevelName) >= _currentLevelForEra1 && isCurrent && CameraRayCastScript.isGreenEraTexture) {
				_currentLevelForEra1++;
				PlayerPrefs.SetInt("CurrentLevel",_currentLevelForEra1);

				isCurrent = false;		
							
			}

			
			if (int.Parse (Application.loadedLevelName) >= _currentLevelForEra2 && isCurrent && CameraRayCastScript.isModernEraTexture) {

					_currentLevelForEra2++;

				PlayerPrefs.SetInt("CurrentlevelForEra2",_currentLevelForEra2);

				isCurrent = false;
				
			}

			if (int.Parse (Application.loadedLevelName) >= _currentLevelForEra3 && isCurrent && CameraRayCastScript.isCityEraTexture) {
				_currentLevelForEra3++;
				PlayerPrefs.SetInt("CurrentlevelForEra3",_currentLevelForEra3);
				isCurrent = false;
				
			}

			//winningDetails.
			GameOverObject.SetActive(true) ;
			if(AudioSourceManagerScript.isSoundOn)
			{
				Camera.main.gameObject .GetComponent <AudioSourceManagerScript>().Pause() ;
				Camera.main.gameObject .GetComponent <WinAndLooseSoundScript>(). OnWin();
			}
			PauseBtn.SetActive(false) ;
			_isCompletedLoopStop = false ;

		}

		if (isOver &&isFailed && _isFailedLoopStop) {

			//loosingDetails.
			if(AudioSourceManagerScript.isSoundOn)
			{
				Camera.main.gameObject .GetComponent <AudioSourceManagerScript>().Pause() ;
				Camera.main.gameObject .GetComponent <WinAndLooseSoundScript>(). OnLoose();
			}
			// Starting a coroutine keeps the one-second delay in wait from blocking this frame;
			// wait hides the pause button at once.
			StartCoroutine("wait");
			_isFailedLoopStop =false ;
		}

		// Escape sets the shared pause flag on every frame it is held while onEscape is true.
		if (Input.GetKey(KeyCode.Escape)&& onEscape==true) {
			OnPauseDailogScript.isPauseOn = true ;
						
		}

	}

	IEnumerator wait()
	{
		PauseBtn.SetActive(false) ;
		yield return new WaitForSeconds(1f) ;
		TryAgainObject.SetActive (true) ;

	}

	void OnApplicationPause (bool pauseStatus)
	{
		AudioListener.pause = pauseStatus;
	}

}
