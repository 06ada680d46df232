using UnityEngine;

public class ModelManager : MonoBehaviour {

	public static bool isModelSelected;
	public static int modelSelectorCount;

	// Use this for initialization
	void Start () {
		// Selection state is static, so it is reset each time this scene starts.
		isModelSelected = true;
		modelSelectorCount = 0;

	}
	
	// Update is called once per frame
	void Update () {

	}
}
