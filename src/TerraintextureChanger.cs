/*
 * Sets this object's material texture once to the one matching whichever era flag in
 * CameraRayCastScript is set, and then stops checking.
 */
using UnityEngine;

public class TerraintextureChanger : MonoBehaviour {

	public Texture GreenTexture;
				
	public Texture SandTexture;

	public Texture CityTexture;

	private bool isEraTextureSelected;
	
	// Use this for initialization
	void Start () 
	{
		// This flag makes the swap happen once; later changes to the era flags are ignored.
		isEraTextureSelected = true;
	}
	
	// Update is called once per frame
	void Update () {
		// If several era flags are true, the first in the order green, modern, city wins. Using
		// renderer.material gives this renderer its own material instance.
		if(CameraRayCastScript.isGreenEraTexture && isEraTextureSelected)
		{
			renderer.material.mainTexture = GreenTexture;
			isEraTextureSelected = false;
		}
		if(CameraRayCastScript.isModernEraTexture && isEraTextureSelected)
		{
			renderer.material.mainTexture = SandTexture;
			isEraTextureSelected = false;
		}
		if(CameraRayCastScript.isCityEraTexture && isEraTextureSelected)
		{
			renderer.material.mainTexture = CityTexture;
			isEraTextureSelected = false;
		}
	
	}
}
