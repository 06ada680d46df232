/*
 * Trigger on a rock's child stone. When the named train enters it, it sets the train's
 * fractionStop false and records the parent rock for RockBlast. It also pauses the camera audio if
 * no GhostTrain1 object was found at start. Each frame, once no dynamite is left while
 * fractionStop is false and fraction is below 1, it marks the level over and failed.
 */
using UnityEngine;

public class TrainCollisionWithChildStone : MonoBehaviour {

	public string trainName;
	private MoverScript mvScript;

	[HideInInspector]public GameObject ParentStoneGameObject;
	private bool isFinished;
	private bool isCollided;

	private GameObject ghostTrain;
	// Use this for initialization
	void Start ()
	{
		mvScript = GameObject.Find (trainName).GetComponent <MoverScript> ();
		isFinished = true;
		// isCollided lets the trigger act only on the first entry by the train.
		isCollided = true;


		// Looked up once in Start; it stays null if no object of that name exists at that time.
		ghostTrain = GameObject.Find ("GhostTrain1");
	}
	
	
	
	
	
	
	// Update is called once per frame
	void Update ()
	{

		if (mvScript.fractionStop == false && Manager.noOfDinamite == 0 && isFinished == true && mvScript.fraction <1) {

			Manager.isOver = true;
			Manager.isFailed = true;
			Debug.Log("XXXXXXXXXXXXXXXXXXXXXXXXXX");


			// Clearing isFinished keeps the failure flags from being set again on later frames.
			isFinished = false;
		}
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name  == trainName && isCollided	) {
			mvScript.fractionStop = false;
			ParentStoneGameObject = transform.parent.gameObject;
			if(ghostTrain == null)
			{
				
				Camera.main.gameObject.GetComponent<AudioSourceManagerScript>().Pause();
			}
			
			isCollided = false;
		}
	}

}
