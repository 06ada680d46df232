/*
 * Rate button. A press on its collider shrinks it. On release, if
 * InternetCheckingScript.isConection is set, it opens a page chosen by CID (on Android only) and
 * closes the exit dialog. If there is no connection, it shows the network dialog instead and also
 * closes the exit dialog. Both branches go through static flags on the dialog scripts.
 */
using UnityEngine;

public class RateIt : MonoBehaviour {

	public int CID;
	public int PID;

	private bool isBtnPressed;
	
	Vector3 btnLocalScale;
	
	
	// Use this for initialization
	void Start ()
	{
		isBtnPressed = false;
		btnLocalScale = transform.localScale;
	}
	
	
	
	
	
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (collider.Raycast(ray,out hit, 1000f) )
			{
				transform.localScale = new Vector3(0.55f,0.35f,1f);
				isBtnPressed = true;
			}
		}
		// Both release branches need isBtnPressed, so a release that started off the button does
		// nothing; the connection flag picks which branch runs.
		if (Input.GetMouseButtonUp (0) && isBtnPressed && InternetCheckingScript.isConection) {   
			transform.localScale = btnLocalScale;

			// On other platforms no page opens, but the exit dialog still closes below.
			if (Application.platform == RuntimePlatform.Android) 
			{
				// A CID that matches none of the four values opens nothing. For 10004 and 10005
				// the query is built from the fields, e.g. CID 10004 and PID 7 give
				// Cid=10004&Appid=7.
				if(CID == 10003)
				{
		
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.traintrackbuilder3d");
				}
				else if(CID == 10004) 
				{
					Application.OpenURL("http://www.portal.example/wap/index.aspx?Cid="+CID+"&Appid="+PID+"");
				}
				else if(CID == 10005)
				{
					Application.OpenURL("http://www.portal.example/wap/index.aspx?Cid="+CID+"&Appid="+PID+"");
				}
				else if(CID == 10007)
				{
					Application.OpenURL("sam://details?id=com.samplegames.flyingfish");
				}
			} 
			ExitDailogScript.isExitOff = true;
			ExitDailogScript.isExitOn = false;
			isBtnPressed = false;
		}
		// Offline release restores the scale, sets the network dialog on and the exit dialog off,
		// and opens no page.
		if (Input.GetMouseButtonUp (0) && isBtnPressed && !InternetCheckingScript.isConection) {
			transform.localScale = btnLocalScale;
			
			NetworkCheckerDailogSlideScript.isNetworkOn = true;
			NetworkCheckerDailogSlideScript.isNetworkOff = false;
			ExitDailogScript.isExitOff = true;
			ExitDailogScript.isExitOn = false;
			
			
			isBtnPressed = false;
		}
	}
}
