using UnityEngine;

public class ParticleOffInCave : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Hides child 1 between CaveEnter and CaveExit, but only while model 2 is selected.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "CaveEnter" && EngineMeshSelector.isModel2Selected == true) {

			transform.GetChild(1).gameObject.SetActive(false);
		}
		if (other.gameObject.name == "CaveExit" && EngineMeshSelector.isModel2Selected == true) {
			
			transform.GetChild(1).gameObject.SetActive(true);
		}

	}
}
