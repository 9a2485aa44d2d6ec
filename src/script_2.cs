/*
 * Interlude scene: shows the loaded AdMob interstitial, slides three dots in one second apart,
 * loads a fresh interstitial, then picks the next scene from adCount.
 */
using UnityEngine;
using System.Collections;

public class script_2 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		ShowAds.Instance.ShowAdmobInterstitial ();
		StartCoroutine (main ());
	}

	IEnumerator main()
	{
		
		yield return new WaitForSeconds (1f);
		
		iTween.MoveTo (GameObject.Find ("dot1"), iTween.Hash ("x", 0.6f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		
		yield return new WaitForSeconds (1f);		
		
		iTween.MoveTo (GameObject.Find ("dot2"), iTween.Hash ("x", 0.9f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		
		yield return new WaitForSeconds (1f);		
		
		iTween.MoveTo (GameObject.Find ("dot3"), iTween.Hash ("x", 1.2f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		
		yield return new WaitForSeconds (1f);
		
		ShowAds.Instance.InitializeAdmobInterstitial ();

		GameManager.Instance.adCount ++;
		// With adCount reset to 0 on the title, the first pass gives 1 and loads scene 3, the
		// second gives 2 and loads scene 10.
		if (GameManager.Instance.adCount == 1) 
		{
			Application.LoadLevel (3);
		}
		else
		if (GameManager.Instance.adCount == 2) 
		{
			Application.LoadLevel (10);
		}

	}


	// Update is called once per frame
	void Update () {
		
	}
}
