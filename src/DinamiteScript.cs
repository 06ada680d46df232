using UnityEngine;

/// <summary>
/// The dynamite hint. RockBlast sets stopDinamiteDraw when a charge is spent, and the hint is then
/// hidden. Each level's start clears the flag.
/// </summary>
public class DinamiteScript : MonoBehaviour {
	public static bool stopDinamiteDraw;

	// Use this for initialization
	void Start () {
		stopDinamiteDraw = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (stopDinamiteDraw) {
			gameObject.SetActive (false);
		}
	}
}
