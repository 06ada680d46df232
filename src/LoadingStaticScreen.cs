using UnityEngine;

/// <summary>
/// Holds only a scene name and has no behaviour of its own.
/// </summary>
public class LoadingStaticScreen : MonoBehaviour {
	public string LevelToLoad ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
