/*
 * Opens an external listing when this button is tapped and then released while a connection is
 * reported. On Android the address depends on CID; on the Windows Store and Windows Phone players
 * a fixed address is used. Without a connection, the release instead sets the network dialog
 * flags.
 */
using UnityEngine;

public class MoreGames : MonoBehaviour {
	public int CID;
	public static bool onMoreApp;
	bool isBtnPressed;
	// Use this for initialization
	void Start () {
		onMoreApp = true;
		isBtnPressed = false;

	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)&& onMoreApp) {

			Ray myray = Camera.main.ScreenPointToRay( Input.mousePosition);
			RaycastHit hit ;
			// A press registers only while onMoreApp is true and the ray hits this object's own
			// collider.
			if(collider.Raycast(myray,out hit,1000f)&& hit.collider.gameObject.name == gameObject.name)
			{
				isBtnPressed = true;
			}
		}
		if (Input.GetMouseButtonUp (0) && isBtnPressed == true && InternetCheckingScript.isConection==true) {
			Debug.Log("More");
			if(Application.platform==RuntimePlatform.Android)
			{
				// On Android, only CID values 10003, 10004, 10005 and 10007 open anything; any
				// other value just clears the press below.
				if(CID == 10003)
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
				}
				else
				{ if(CID == 10004)
						{
						Application.OpenURL("http://www.moregames.example/wap/index.aspx?Cid="+CID+"");
		}
				else

				{
					if(CID == 10005)
					{
						Application.OpenURL("http://www.moregames.example/wap/index.aspx?Cid="+CID+"");
					}
				else
					{ 
						if(CID == 10007)
						{
							Application.OpenURL("sam://search?pub:{examplepublisher}");
						}
					}
				}
			}
		}
			else if(Application.platform==RuntimePlatform.MetroPlayerARM||Application.platform==RuntimePlatform.MetroPlayerX86)
			{
				Application.OpenURL("http://www.moregames.example/wap/index.aspx?Cid="+20001+"");
			}
			else if(Application.platform==RuntimePlatform.WP8Player)
			{
				Application.OpenURL("http://www.moregames.example/wap/index.aspx?Cid="+20001+"");
			}
			
			isBtnPressed = false;
		}
		if (Input.GetMouseButtonUp (0) && isBtnPressed == true && InternetCheckingScript.isConection==false ) {

			NetworkCheckerDailogSlideScript.isNetworkOn = true ;
			NetworkCheckerDailogSlideScript.isNetworkOff = false ;
			isBtnPressed = false;
		}
	}
}
