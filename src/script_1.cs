/*
 * Title scene: resets the shared ad counter, then after one second slides the cake, title, start
 * and rate-us objects into place 0.3 s apart, with a click sound for each. play loads scene 2 and
 * rate_us opens the store page.
 */
using UnityEngine;
using System.Collections;

public class script_1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		// Reset on every return to the title, so script_2's count of passes starts again at zero
		// and its first pass loads scene 3.
		GameManager.Instance.adCount = 0;
		StartCoroutine (main ());
	}

	IEnumerator main()
	{
		yield return new WaitForSeconds (1f);
		
		iTween.MoveTo (GameObject.Find ("cake"), iTween.Hash ("x", 1.52f, "time", 0.4f, "easetype", iTween.EaseType.easeInOutBack));
		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds (0.3f);
		
		iTween.MoveTo (GameObject.Find ("title"), iTween.Hash ("y", 1.312f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds (0.3f);
		
		iTween.MoveTo (GameObject.Find ("start"), iTween.Hash ("x", -2.257f, "time", 0.4f, "easetype", iTween.EaseType.easeInOutBack));
		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds (0.3f);
		
		iTween.MoveTo (GameObject.Find ("rate_us"), iTween.Hash ("y", -1.292f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();
	}
	
	void play()
	{
		Application.LoadLevel (2);
	}

	void rate_us()
	{
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.lorrafen.glitter.cosmetic.box.cake.factory");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
