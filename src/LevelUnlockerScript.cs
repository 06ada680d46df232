/*
 * Unlocks level-select buttons from saved progress: Start always opens the first button, and each
 * frame the loop for each era flagged in CameraRayCastScript reads that era's saved and current
 * level counts from PlayerPrefs and gives every reached button the unlock sprite, an enabled
 * collider and its 1-based number as label.
 */
using UnityEngine;

public class LevelUnlockerScript : MonoBehaviour {
	public GameObject[] Levels ;
	public Sprite unlockSprite ;
	/// <summary>
	/// levelReached, i and the two era fields are working values rewritten by the loops whenever
	/// they run, so values typed into the Inspector do not last.
	/// </summary>
	public int levelReached ;
	public int i ;
	public int levelReachedForEra2;
	public int levelReachedForEra3;
	// Use this for initialization
	void Start () {
		Levels [0].gameObject.GetComponent <SpriteRenderer> ().sprite = unlockSprite ;
		Levels [0].gameObject.GetComponentInChildren <TextMesh> ().text = "1";


	
	}
	
	// Update is called once per frame
	void Update () {

		// The era checks are independent ifs, so if more than one flag is true each runs its own
		// loop over the same Levels array.
		if (CameraRayCastScript.isGreenEraTexture) {
			// Walks back CurrentLevel steps from SavedLevel. With SavedLevel 3 and CurrentLevel 3
			// it unlocks indices 3, 2 and 1, labelled 4, 3 and 2. An index past the last
			// button of Levels is skipped.
			for(i=0;i<PlayerPrefs.GetInt("CurrentLevel");i++)
			{
				levelReached = PlayerPrefs.GetInt("SavedLevel")-i;
				if (levelReached >= Levels.Length) continue;
				Levels[levelReached].gameObject.GetComponent <SpriteRenderer>().sprite = unlockSprite;
				Levels[levelReached].gameObject.collider.enabled =true;
				Levels[levelReached].gameObject.GetComponentInChildren <TextMesh>().text = (levelReached+1).ToString();
			}
		}
		if (CameraRayCastScript.isModernEraTexture) {
			// Mirrors the first loop with the Era2 keys; the current-level key is spelled with a
			// lower-case "level", matching the name Manager writes.
			for(i=0;i<PlayerPrefs.GetInt("CurrentlevelForEra2");i++)
			{
				levelReachedForEra2 = PlayerPrefs.GetInt("SavedLevelForEra2")-i;
				if (levelReachedForEra2 >= Levels.Length) continue;
				Levels[levelReachedForEra2].gameObject.GetComponent <SpriteRenderer>().sprite = unlockSprite;
				Levels[levelReachedForEra2].gameObject.collider.enabled =true;
				Levels[levelReachedForEra2].gameObject.GetComponentInChildren <TextMesh>().text = (levelReachedForEra2+1).ToString();
			}
		}
		if (CameraRayCastScript.isCityEraTexture) {
			for(i=0;i<PlayerPrefs.GetInt("CurrentlevelForEra3");i++)
			{
				levelReachedForEra3 = PlayerPrefs.GetInt("SavedLevelForEra3")-i;
				if (levelReachedForEra3 >= Levels.Length) continue;
				Levels[levelReachedForEra3].gameObject.GetComponent <SpriteRenderer>().sprite = unlockSprite;
				Levels[levelReachedForEra3].gameObject.collider.enabled =true;
				Levels[levelReachedForEra3].gameObject.GetComponentInChildren <TextMesh>().text = (levelReachedForEra3+1).ToString();
			}
		}
	}
}
