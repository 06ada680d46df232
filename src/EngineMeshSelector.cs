/*
 * Applies the engine model chosen in ModelManager.modelSelectorCount to this object once. While
 * isSelected is true, each Update checks the count against 1 through 6. The first match sets the
 * mesh, texture and, for models 2 to 6, a local position, then clears isSelected so the choice is
 * not reapplied. Any other count leaves isSelected true and the check repeats next frame. Models 2
 * to 6 also hide the Steam object and set isModel2Selected to false, while model 1 leaves both
 * unchanged.
 */
using UnityEngine;

public class EngineMeshSelector : MonoBehaviour {
	public Mesh mesh1;
	public Mesh mesh2;
	public Mesh mesh3;
	public Mesh mesh4;
	public Mesh mesh5;
	public Mesh mesh6;
	public Texture texture1;
	public Texture texture21;
	public Texture texture22;
	public Texture texture3;
	public Texture texture4;
	public Texture texture5;
	public Texture texture6;
	/// <summary>
	/// Set true in Start and cleared after the first matching count, so the swap happens at most
	/// once per Start.
	/// </summary>
	private bool isSelected;
	/// <summary>
	/// Static: set true in Start and cleared when model 2, 3, 4, 5 or 6 is applied, so it stays
	/// true only for model 1 or before any match.
	/// </summary>
	public static bool isModel2Selected ;
	public Vector3 Model2locoPosition;
	public Vector3 Model3Position;
	public Vector3 Model4Position;
	public Vector3 Model5Position;
	public Vector3 Model6Position;
	public GameObject Steam;
	// Use this for initialization
	void Start () {

		isSelected= true;
		isModel2Selected = true;
	}
	// Update is called once per frame
	void Update () {
		if (ModelManager.modelSelectorCount == 1 && isSelected) {
				this.gameObject.GetComponent<MeshFilter>().mesh=mesh1;
				// Model 1 keeps its scene position and its Steam object.
				this.renderer.material.mainTexture=texture1;
				this.isSelected = false;
				}
		// The ifs are not in numeric order, but only one count can match and isSelected is then
		// cleared, so the order has no effect.
		if (ModelManager.modelSelectorCount == 3 && isSelected) {
						this.gameObject.GetComponent<MeshFilter>().mesh=mesh3;
						this.transform.localPosition=this.Model3Position;
						this.renderer.material.mainTexture=texture3;
						this.isSelected = false;
				}
		if (ModelManager.modelSelectorCount == 2 && isSelected) {
						this.gameObject.GetComponent<MeshFilter>().mesh=mesh2;
						this.transform.localPosition=this.Model2locoPosition;
						// Model 2 needs three material slots, each a copy of the current material.
						// Slot 0 takes texture21, and slots 1 and 2 both take texture22.
						this.gameObject.GetComponent<MeshRenderer>().materials=new Material[]{new Material(this.renderer.material), new Material(this.renderer.material), new Material(this.renderer.material)};
						this.renderer.materials[0].mainTexture=texture21;
						this.renderer.materials[1].mainTexture=texture22;
						this.renderer.materials[2].mainTexture=texture22;
						isModel2Selected =false;
						this.Steam.SetActive(false);
						this.isSelected = false;
				}
		if (ModelManager.modelSelectorCount == 4 && isSelected) {
						this.gameObject.GetComponent<MeshFilter>().mesh=mesh4;
						this.transform.localPosition=this.Model4Position;
						this.renderer.material.mainTexture=texture4;
						this.Steam.SetActive(false);
						isModel2Selected =false;
						this.isSelected = false;
				}
		if (ModelManager.modelSelectorCount == 5 && isSelected) {
						this.gameObject.GetComponent<MeshFilter>().mesh=mesh5;
						this.transform.localPosition=this.Model5Position;
						this.renderer.material.mainTexture=texture5;
						this.Steam.SetActive(false);
						isModel2Selected =false;
						this.isSelected = false;
				}
		if (ModelManager.modelSelectorCount == 6 && isSelected) {
						this.gameObject.GetComponent<MeshFilter>().mesh=mesh6;
						this.transform.localPosition=this.Model6Position;
						this.renderer.material.mainTexture=texture6;
						this.Steam.SetActive(false);
						isModel2Selected =false;
						this.isSelected = false;
				}
		
		
	}
}
