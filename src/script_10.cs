/*
 * Drives this scene as a fixed chain: items slide in, the color plate and then the box become
 * pulsing and draggable, bars slide in and four bar buttons unlock one at a time, and the last one
 * brings an interstitial and the home, replay and rate buttons. Each handler unlocks the next, so
 * the order depends on Start disabling all four bar buttons. Objects change state by toggling
 * MeshRenderers, so GameObject.Find keeps finding them.
 */
using UnityEngine;
using System.Collections;

public class script_10 : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		// The unlock order is mirror, then bursh2, bursh1 and bursh3, each handler enabling the
		// next bar's button.
		GameObject.Find ("mirror_bar").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("bursh1_bar").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("bursh2_bar").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("bursh3_bar").GetComponent<tk2dButton> ().enabled = false;
		StartCoroutine (main ());
	}
	
	IEnumerator main()
	{
		// Slides start 0.1 s apart but last 0.3 s, so several move at once in a cascade.
		iTween.MoveTo (GameObject.Find ("nail_green1"), iTween.Hash ("x", -2.2947f, "time", 0.3f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds (0.1f);
		
		iTween.MoveTo (GameObject.Find ("lipstick_red"), iTween.Hash ("x", -0.487f, "time", 0.3f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds (0.1f);
		
		iTween.MoveTo (GameObject.Find ("blushon"), iTween.Hash ("x", -1.069f, "time", 0.3f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds (0.1f);
		
		iTween.MoveTo (GameObject.Find ("brsh"), iTween.Hash ("x", -2.8799f, "time", 0.3f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds (0.1f);
		
		iTween.MoveTo (GameObject.Find ("nail_blue"), iTween.Hash ("x", -2.8408f, "time", 0.3f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds (0.1f);
		
		iTween.MoveTo (GameObject.Find ("bursh2"), iTween.Hash ("x", -2.068f, "time", 0.3f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds (0.1f);
		
		iTween.MoveTo (GameObject.Find ("color_plate1"), iTween.Hash ("x", 3.017f, "time", 0.3f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds (0.1f);
		
		iTween.MoveTo (GameObject.Find ("boxassests"), iTween.Hash ("x", 3.452f, "time", 0.3f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();
		
		// These 0.6 s let color_plate1's slide finish before Drag is added to it.
		yield return new WaitForSeconds (0.5f);
		
		yield return new WaitForSeconds (0.1f);
		
		// ScaleBtnEffect reads localScale in its Start, so the pulse is based on the plate's size
		// here.
		GameObject.Find ("color_plate1").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("color_plate1").AddComponent<Drag>();
	}

	/// <summary>
	/// Runs the swap through a coroutine so it happens 0.1 s after the call.
	/// </summary>
	public void color_plate1()
	{
		StartCoroutine (color_plate1action());
	}

	IEnumerator color_plate1action()
	{
		
		yield return new WaitForSeconds (0.1f);
		
		// Swaps the plate for colorplate2 by renderers alone, so both objects stay active and
		// findable.
		GameObject.Find ("color_plate1").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("colorplate2").GetComponent<MeshRenderer> ().enabled = true;
		// The box is made pulsing and draggable only here, after the plate swap.
		GameObject.Find ("boxassests").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("boxassests").AddComponent<Drag>();
	}

	public void boxassests1()
	{
		StartCoroutine (boxassests1action());
	}

	IEnumerator boxassests1action()
	{
			
		yield return new WaitForSeconds (0.1f);
		
		// Same renderer swap for the box, then a one-second pause before the bars enter.
		GameObject.Find ("boxassests").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("boxassests1").GetComponent<MeshRenderer> ().enabled = true;

		yield return new WaitForSeconds (1f);

		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();
		
		// bar and bar2 slide in from opposite sides in local space; buttons() later moves them out
		// to 9.1 and -9.222.
		iTween.MoveTo (GameObject.Find ("bar"), iTween.Hash ("x", 4.1f, "islocal", true, "time", 0.4f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("bar2"), iTween.Hash ("x", -4.222f, "islocal", true, "time", 0.4f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (1f);
		
		// Enabled a second after the 0.4 s bar slide, so the bars are in place first.
		GameObject.Find("mirror_bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("mirror_bar").GetComponent<tk2dButton> ().enabled = true;
	}

	void mirror()
	{
		// Turns off its own button and bar, shows the mirror, then unlocks bursh2_bar.
		GameObject.Find ("mirror_bar").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("mirror_bar").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("mirror").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find("bursh2_bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("bursh2_bar").GetComponent<tk2dButton> ().enabled = true;
	}

	void bursh1()
	{
		Destroy (GameObject.Find("bursh1_bar").AddComponent<ScaleBtnEffect>());
		GameObject.Find ("bursh1_bar").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("bursh1_bar").GetComponent<MeshRenderer> ().enabled = false;
		// Each brush step shows its brush with a matching lock, here bursh1 with lock1.
		GameObject.Find ("bursh1").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("lock1").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find("bursh3_bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("bursh3_bar").GetComponent<tk2dButton> ().enabled = true;
	}

	void bursh2()
	{
		GameObject.Find ("bursh2_bar").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("bursh2_bar").GetComponent<MeshRenderer> ().enabled = false;
		// The shown object is bursh2_, not bursh2, which main slides in.
		GameObject.Find ("bursh2_").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("lock2").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find("bursh1_bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("bursh1_bar").GetComponent<tk2dButton> ().enabled = true;
	}

	void bursh3()
	{
		GameObject.Find ("bursh3_bar").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("bursh3_bar").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("bursh3").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("lock3").GetComponent<MeshRenderer> ().enabled = true;
		// As the last step it starts the ending sequence instead of unlocking another bar.
		StartCoroutine (buttons());
	}

	IEnumerator buttons()
	{

		yield return new WaitForSeconds (1f);

		// Bars slide out a second after the final brush, then one more second passes before the
		// ad.
		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();

		iTween.MoveTo (GameObject.Find ("bar"), iTween.Hash ("x", 9.1f, "islocal", true, "time", 0.4f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("bar2"), iTween.Hash ("x", -9.222f, "islocal", true, "time", 0.4f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		
		// Shows the Chartboost interstitial cached by ShowAds.InitializeAds.
		ShowAds.Instance.ShowChartboost();

		GameObject.Find ("click_sound").GetComponent<AudioSource>().Play ();

		// The three end buttons slide to the same local x of 3.5, their vertical spacing kept.
		iTween.MoveTo (GameObject.Find ("home"), iTween.Hash ("x", 3.5f, "islocal", true, "time", 0.4f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("replay"), iTween.Hash ("x", 3.5f, "islocal", true, "time", 0.4f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("rate"), iTween.Hash ("x", 3.5f, "islocal", true, "time", 0.4f, "easetype", iTween.EaseType.linear));
	}

	void home()
	{
		// Scene 0 is first in the build list; replay loads scene 2, the same as the title's play
		// button.
		Application.LoadLevel (0);
	}

	void replay()
	{
		Application.LoadLevel (2);
	}

	void rate()
	{
		// Opens the same store page as rate_us on the title scene.
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.lorrafen.glitter.cosmetic.box.cake.factory");
	}

	// Update is called once per frame
	void Update () {
		
	}
}
