/*
 * Pressing space starts a coroutine that shows the background, text and progress bar, begins
 * loading levelToLoad asynchronously, and each frame until the load finishes writes the percent
 * into the text and the bar's x scale.
 */
using UnityEngine;
using System.Collections;

public class LoadingScreen : MonoBehaviour {
	public string levelToLoad ;
	public GameObject BackGround ;
	public GameObject Text ;
	public GameObject ProgressLevel ;

	private int LoadProgress ;
		// Use this for initialization
	void Start () {
		BackGround.SetActive (false) ;
		Text.SetActive (false) ;
		ProgressLevel.SetActive (false) ;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown ("space")) {
			StartCoroutine(DisplayLoadingScreen(levelToLoad))	;
		}
	}


	IEnumerator DisplayLoadingScreen(string Level)
	{

		BackGround.SetActive (true) ;
		Text.SetActive (true) ;
		ProgressLevel.SetActive (true) ;
		// The bar's x scale is the raw percent, so 45% gives a width of 45, while y and z are
		// copied from this object's scale rather than the bar's.
		ProgressLevel.transform.localScale = new Vector3 (LoadProgress, transform.localScale.y, transform.localScale.z) ;
		Text.guiText.text = " Loading Progress " + LoadProgress + "%";
		AsyncOperation async = Application.LoadLevelAsync (Level);
		while (!async.isDone) {
			LoadProgress=(int)(async.progress * 100);
			Text.guiText.text = " Loading Progress " + LoadProgress + "%";
			ProgressLevel.transform.localScale= new Vector3(LoadProgress,transform.localScale.y,transform.localScale.z);
			yield return null;
		}
	}
}
