/*
 * Swaps this object's mesh, materials, textures and shaders to the set for whichever era flag on
 * CameraRayCastScript is found true first. Start sets isTree2Changed to true, and each branch
 * clears it after swapping. That allows at most one swap for this component's lifetime, and a
 * later change of era flag has no effect.
 */
using UnityEngine; 

public class Tree2ChangerScript : MonoBehaviour {
	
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
	
	private bool isTree2Changed;
	
	public Shader shader1;
	public Shader shader2;
	public Shader shader3;
	
	// Use this for initialization
	void Start () {
		
		isTree2Changed = true;
	}
	
	// Update is called once per frame
	void Update () {
		
		// mesh change stuff
		
		if(CameraRayCastScript.isGreenEraTexture && isTree2Changed) {
			
			gameObject.GetComponent<MeshFilter>().mesh = mesh1;
			
			// Copies the material array, edits the copy and assigns it back, because writing into
			// the returned array alone does not change the renderer. This needs at least two
			// material slots.
			Material[] treeMaterials = renderer.materials;
			treeMaterials[0] = mat1;
			treeMaterials[1] = mat11;
			renderer.materials = treeMaterials;

			renderer.materials[0].shader = shader1;
			renderer.materials[1].shader = shader1;
			
			renderer.materials[0].mainTexture = texture1;
			renderer.materials[1].mainTexture = texture11;
			
			Debug.Log ("1");
			
			isTree2Changed = false;
		}
		
		if(CameraRayCastScript.isModernEraTexture && isTree2Changed) {
			
			// Cuts the renderer to one slot, so a second material, as set up in the green branch,
			// cannot stay beside mat2.
			gameObject.GetComponent<MeshRenderer>().materials = new Material[1];
			
			gameObject.GetComponent<MeshFilter>().mesh = mesh2;
			renderer.material = mat2;
			
			// Sets the texture and shader on the renderer's own material instance rather than on
			// the mat2 asset.
			renderer.material.mainTexture = texture2;
			renderer.material.shader = shader2;
			
			Debug.Log ("2");
			
			isTree2Changed = false;
		}
		
		if(CameraRayCastScript.isCityEraTexture && isTree2Changed) {
			
			gameObject.GetComponent<MeshRenderer>().materials = new Material[1];
			
			gameObject.GetComponent<MeshFilter>().mesh = mesh3;
			renderer.material = mat3;
			
			renderer.material.mainTexture = texture3;
			renderer.material.shader = shader3;
			
			Debug.Log ("3");
			
			isTree2Changed = false;
		}
	}
}
