using UnityEngine;

/// <summary>
/// Keeps isConection up to date from the device's reachability. It sends no request anywhere.
/// </summary>
public class InternetCheckingScript : MonoBehaviour {
	public static bool isConection;

	// Update is called once per frame
	void Update () {
		isConection = Application.internetReachability != NetworkReachability.NotReachable;
	}
}
