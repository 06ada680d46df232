/*
 * Model choice button. While ModelManager.isModelSelected is set, a click on this collider stores
 * setCountToSelect as the chosen model. It also makes the Next button opaque, dims the Back
 * button, enlarges this button and sets the static isOneModelSelectedForNext.
 */
using UnityEngine;

public class TrainModelSelectorScript : MonoBehaviour 
{
	public int setCountToSelect;
	public GameObject NextButtonObject;
	public GameObject BackButtonObject;
	public static bool isOneModelSelectedForNext;
	// Use this for initialization
	void Start () 
	{
		// At start Next is dimmed to half alpha and Back is fully opaque, until a model is picked.
		NextButtonObject.GetComponent <SpriteRenderer>().color = new Color(1f,1f,1f,0.5f);
		BackButtonObject.GetComponent <SpriteRenderer>().color = new Color(1f,1f,1f,1f);

		isOneModelSelectedForNext = false;
	}

	void Update () {
		if(Input.GetMouseButtonDown(0) && ModelManager.isModelSelected)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (collider.Raycast(ray,out hit, 1000f) )
			{
				ModelManager.modelSelectorCount = setCountToSelect;
				NextButtonObject.GetComponent <SpriteRenderer>().color = new Color(1f,1f,1f,1f);
				BackButtonObject.GetComponent <SpriteRenderer>().color = new Color(1f,1f,1f,0.5f);
				// Each selection adds 0.5 to every scale axis, e.g. 1 becomes 1.5. Clearing
				// isModelSelected below blocks further selections until it is set again.
				transform.localScale = new Vector3 (transform.localScale.x + 0.5f, transform.localScale.y + 0.5f, transform.localScale.z + 0.5f);
				isOneModelSelectedForNext = true;
				ModelManager.isModelSelected = false;
			}
		}
	}
}
