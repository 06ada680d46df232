/*
 * Rock that can be blasted with dynamite. Clicking it while Manager.rockBlastCount is positive
 * shows the dynamite, spends one count and disables its collider. After 3 seconds, four child
 * stones are thrown apart with impulses and a fifth child appears. One second after that,
 * Manager.noOfDinamite is lowered. If the train's child-stone trigger recorded this rock as its
 * parent, the train's fractionStop is set true and the camera audio plays.
 */
using UnityEngine;
using System.Collections;

public class RockBlast : MonoBehaviour {

	private GameObject child1;
	private GameObject child2;
	private GameObject child3;
	private GameObject child4;
	private GameObject child5;
	
	private GameObject Dinamite;

	private bool isblast;

	private MoverScript mvScript;
	private TrainCollisionWithChildStone TCScript;
	public string trainName;
	private Manager manager;

	public GameObject _Gray;
	public GameObject _Black;
	private int Count;
	// Use this for initialization
	void Start ()
	{
		// Start expects at least six children in this order: indices 0 to 3 are the stones thrown,
		// 4 stays hidden until the blast, and 5 is the dynamite.
		child1 = transform.GetChild (0).gameObject;
		child2 = transform.GetChild (1).gameObject;
		child3 = transform.GetChild (2).gameObject;
		child4 = transform.GetChild (3).gameObject;
		child5 = transform.GetChild (4).gameObject;

		Dinamite = transform.GetChild (5).gameObject;


		isblast = true;
		mvScript = GameObject.Find (trainName).GetComponent <MoverScript> ();
		TCScript = gameObject.GetComponentInChildren <TrainCollisionWithChildStone> ();
		manager = Camera.main.GetComponent <Manager> ();

		child5.SetActive (false);
		Dinamite.SetActive (false);
	}
	
	
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			// Both conditions must hold: the ray hits this rock and at least one blast remains; a
			// count of 0 ignores the click.
			if (collider.Raycast (ray, out hit, 1000f) && manager.rockBlastCount > 0) {

				Dinamite.SetActive (true);
				manager.rockBlastCount--;
				DinamiteScript.stopDinamiteDraw = true;
				Count++;



				// The coroutine is started by name. Wait calls Blast after 3 seconds and only then
				// clears isblast, so a later call to Blast does nothing.
				StartCoroutine ("Wait");
				gameObject.collider.enabled = false;
			}
			
		}

		// Before the click Count is 0 and black is shown; after one click it is 1 and gray is
		// shown.
		if (Count % 2 == 0) {
			_Gray.SetActive (false);
			_Black.SetActive (true);
		}
		
		if (Count % 2 == 1) {
			_Gray.SetActive (true);
			_Black.SetActive (false);
		}
	
	}

	void Blast()
	{
		if (isblast) {
			// All impulses share an upward 7 and differ in sideways x, so the stones spread left
			// and right.
			child1.rigidbody.AddForce (new Vector3 (-5f, 7f, 0), ForceMode.Impulse);
			child2.rigidbody.AddForce (new Vector3 (-1.3f, 7f, 0), ForceMode.Impulse);
			child3.rigidbody.AddForce (new Vector3 (1.7f, 7f, 0), ForceMode.Impulse);
			child4.rigidbody.AddForce (new Vector3 (1.2f, 7f, 0), ForceMode.Impulse);
			child5.SetActive (true);
			Dinamite.SetActive (false);
			StartCoroutine ("WaitAfterBlast");


		}
	}


	IEnumerator Wait()
	{
		yield return new WaitForSeconds (3f);
		Blast ();
		isblast = false;
	}
	IEnumerator WaitAfterBlast()
	{
		yield return new WaitForSeconds (1f);
		Manager.noOfDinamite--;
		// ParentStoneGameObject is set by the child stone's trigger when the named train enters
		// it, so only the rock the train touched acts on the train.
		if (TCScript.ParentStoneGameObject == gameObject) {
			Debug.Log(mvScript.gameObject.name);
			mvScript.fractionStop = true;

			// This condition is true unless all three Manager flags are true at once.
			if(Manager.isOver == false || Manager.isFailed == false || Manager.isCompleted == false)
			{

				Camera.main.gameObject.GetComponent<AudioSourceManagerScript>().Play();
			}
		}
	}


}
