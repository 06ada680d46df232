/*
 * Replaces this tree's mesh, materials, textures and shaders once, to match whichever era flag in
 * CameraRayCastScript is set. The green era uses two materials on mesh1. The modern and city eras
 * each use one material on their own mesh at scale 20, and the city tree is also rotated to -90 on
 * x.
 */
using UnityEngine;

public class TreeObjectChanger : MonoBehaviour {

	public Mesh mesh1;
	public Mesh mesh2;
	public Mesh mesh3;

	public Material mat1;
	public Material mat11;
	public Material mat2;
	public Material mat3;

	public Texture texture1;
	public Texture texture11;
	public Texture texture2;
	public Texture texture3;

	private bool isTreeChanged;


	public Shader shader1;
	public Shader shader2;
	public Shader shader3;

	
	// Use this for initialization
	void Start () {
		// Same one-shot pattern: the first matching era in the order green, modern, city wins, and
		// later flag changes are ignored.
		isTreeChanged = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (CameraRayCastScript.isGreenEraTexture && isTreeChanged) {
			gameObject.GetComponent <MeshFilter> ().mesh = mesh1;
			// Shaders and textures are then set through renderer.materials, which Unity instances
			// per renderer, so the mat1 and mat11 assets themselves are not edited.
			renderer.materials = new Material[] { mat1, mat11 };
			renderer.materials [0].shader = shader1;
			renderer.materials [1].shader = shader1;
			renderer.materials [0].mainTexture = texture1;
			renderer.materials [1].mainTexture = texture11;
			Debug.Log ("1");
			isTreeChanged = false;
		}

		if (CameraRayCastScript.isModernEraTexture && isTreeChanged) {

		
			// Replacing the array with one slot first drops the second material the green era may
			// have used, before mat2 is assigned.
			gameObject.GetComponent<MeshRenderer>().materials = new Material[1];

			gameObject.GetComponent <MeshFilter> ().mesh = mesh2;
			renderer.material = mat2;
			renderer.material.mainTexture = texture2;
			renderer.material.shader = shader2;
			// Scale 20 overwrites the object's earlier scale; the green branch leaves scale and
			// rotation unchanged.
			transform.localScale = new Vector3(20f,20f,20f);
			Debug.Log ("2");
			isTreeChanged = false;
		}
		if (CameraRayCastScript.isCityEraTexture && isTreeChanged) {


			gameObject.GetComponent<MeshRenderer>().materials = new Material[1];

			gameObject.GetComponent <MeshFilter> ().mesh = mesh3;
			renderer.material = mat3;
			renderer.material.mainTexture = texture3;
			renderer.material.shader = shader3;
			transform.localScale = new Vector3(20f,20f,20f);
			// Only the city mesh is rotated to -90 on x.
			transform.eulerAngles = new Vector3(-90f,0f,0f);
			Debug.Log ("3");
			isTreeChanged = false;
		}
	}
}
