/*
 * Shows a star rating for a finished level by enabling the first one, two or three children of
 * this object according to MoverScript.Score.
 */
using UnityEngine;

public class LevelCompletedScript : MonoBehaviour {
	public int _for1Star;
	public int _for2Star;
	// Use this for initialization
	void  Start () {

		transform.GetChild(0).gameObject.SetActive(false);
		transform.GetChild(1).gameObject.SetActive(false);


		transform.GetChild(2).gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// Lower scores earn more stars: with _for1Star 20 and _for2Star 40, a score of 15 shows
		// three children, 30 shows two and 50 shows one.
		if(MoverScript.Score<=_for1Star)
		{
			transform.GetChild(0).gameObject.SetActive(true);
			transform.GetChild(1).gameObject.SetActive(true);
			transform.GetChild(2).gameObject.SetActive(true);
		}
		if(MoverScript.Score>_for1Star &&MoverScript.Score<=_for2Star)
		{
			transform.GetChild(0).gameObject.SetActive(true);
			transform.GetChild(1).gameObject.SetActive(true);
		}
		if(MoverScript.Score>_for2Star)
		{
			transform.GetChild(0).gameObject.SetActive(true);
		}
	}
}
