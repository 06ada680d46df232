/*
 * Ready button shown when a level loads. The pause button stays hidden until this object is
 * clicked and released. On release it plays the camera's audio manager, sets the static isReady
 * flag, clears Manager.onEscape and swaps itself for the pause button.
 */
using UnityEngine;

public class ReadyScriptOnLevelLoad : MonoBehaviour {

	public static bool isReady;
	public GameObject PauseBtnObject;

	private bool isBtnPressed;
	public static bool isStart;
	
	// Use this for initialization
	void Start ()
	{
		isReady = false;
		PauseBtnObject.SetActive(false);
		isBtnPressed = false;
		isStart = true;
	}
	
	
	
	// Update is called once per frame
	void Update ()
	{
		Debug.Log(isStart);

		if (Input.GetMouseButtonDown (0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (collider.Raycast(ray,out hit, 1000f) )
			{
				
				isBtnPressed = true;
			}
		}
		
		// isStart is public static and set true in Start; if it is cleared elsewhere, releases are
		// ignored. Deactivating this object ends its Update, so this branch runs once.
		if ( Input.GetMouseButtonUp (0) && isBtnPressed && isStart)
		{


			Camera.main.gameObject.GetComponent<AudioSourceManagerScript>().Play();

			isReady = true;
			Manager.onEscape = false;
			gameObject.SetActive(false);
			PauseBtnObject.SetActive(true);
			isBtnPressed = false;
		}

		
	}
}
