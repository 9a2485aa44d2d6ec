/*
 * Runs a timed, step-by-step scene in which each user action makes the next object draggable.
 * Start hides the stage sprites, scales sixteen layer objects to zero, and then enables dragging
 * on "creamer". Each creamer() call moves the creamer along a fixed route while growing eight
 * layers, then unlocks "spatula". Each spatula() call loops a path motion while a sprite fades in,
 * then unlocks "2" or "3". cake_layer2 re-arms the creamer for a second pass, and cake_layer3
 * leads to the celebration that enables "next". The counters choose which set of objects each pass
 * uses, and the stopnow flags are how one coroutine tells a looping one to end.
 */
using UnityEngine;
using System.Collections;

public class script_7 : MonoBehaviour {

	/// <summary>
	/// Counts spatula() calls. Both spatula() and spatula_action read it, so 1 selects the first
	/// sprite and object "2", and 2 selects the second sprite and object "3".
	/// </summary>
	int spatula_counter;
	/// <summary>
	/// Counts creamer() calls. creamer_action runs the first layer set when it is 1 and the "_1"
	/// set when it is 2.
	/// </summary>
	int creamer_counter;
	/// <summary>
	/// Set true when the first spatula fade completes, which ends the spatula_rotate loop at its
	/// next check. spread2 and spread2_action also write it, so all three share this one flag.
	/// </summary>
	bool stopnow;
	/// <summary>
	/// Does for spatula_rotate1 what stopnow does for spatula_rotate. spatula() clears it on every
	/// call before starting a new loop.
	/// </summary>
	bool stopnow1;
	void Start () {
		// Requests an ad from the shared ShowAds instance as soon as the scene starts.
		ShowAds.Instance.ShowUnityAd ();

		// The next button stays unclickable until celebration enables it, 0.3 s into its fly-in.
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;


		// Both sprites start fully transparent, so spatula_action can raise their alpha from 0 in
		// steps of 0.05.
		GameObject.Find ("afterspatula").GetComponent<tk2dSprite> ().color = new Color (0,0,0,0);
		GameObject.Find ("afterspatula1").GetComponent<tk2dSprite> ().color = new Color (0,0,0,0);

		// The layers start at zero scale so that creamer_action can grow each one to 1 over one
		// second with iTween.ScaleTo. This first set belongs to the first creamer pass.
		GameObject.Find ("layer1").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer2").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer3").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer4").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer5").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer6").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer7").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer8").transform.localScale = new Vector2 (0, 0);

		// The "_1" set is grown only on the second creamer pass.
		GameObject.Find ("layer1_1").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer2_1").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer3_1").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer4_1").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer5_1").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer6_1").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer7_1").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("layer8_1").transform.localScale = new Vector2 (0, 0);
		// The rest of the setup runs as a coroutine so it can wait before unlocking the creamer.
		StartCoroutine (main ());
	}
	IEnumerator main()
	{
		// After 0.1 s, adds the scaling and drag components that make "creamer" interactive.
		yield return new WaitForSeconds (.1f);
		GameObject.Find ("creamer").AddComponent<ScaleBtnEffect> ();
		GameObject.Find ("creamer").AddComponent<Drag> ();
	}
	/// <summary>
	/// The counter is incremented before the coroutine starts, so the coroutine sees 1 on the first
	/// call and 2 on the second. A third call matches neither branch, and its coroutine ends at
	/// once without doing anything.
	/// </summary>
	public void creamer()
	{
		creamer_counter++;
		StartCoroutine (creamer_action ());

	}
	IEnumerator creamer_action()
	{

		// First pass. Each stroke moves the creamer for 1 s while "cream_press" plays and one
		// layer grows over the same second; after a 1 s wait the sound stops. Between some strokes
		// the creamer makes a quiet return move with no sound.
		if (creamer_counter == 1) {
			yield return new WaitForSeconds (.2f);
			// Short 0.2 s move to the starting point, followed by a 0.5 s pause before the first
			// stroke.
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",0.4435f, "y", -0.8111f, "time", .2f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (.5f);
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",-2.41f, "y", -0.03551f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer1"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",-0.808f, "y", 0.85151f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer2"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",1.6301f, "y", 0.1862f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer3"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",0.3672f, "y", -0.75181f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer4"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			// An extra 0.5 s pause, then a 0.5 s return move with a 1 s wait. That gives about 1.5
			// s of silence between layers 4 and 5.
			yield return new WaitForSeconds (.5f);
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",-1.04722f, "y", 0.681f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",1.289f, "y", -0.0181f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer5"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			// A fast 0.1 s hop back with a 0.3 s wait before the next 1 s stroke. The same
			// hop-and-stroke pattern repeats for layers 6 to 8.
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",-1.4318f, "y", 0.52741f, "time", 0.1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (.3f);
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",1.03f, "y", -0.246f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer6"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",-1.712f, "y", 0.3567f, "time", 0.1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",0.692f, "y", -0.393f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer7"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",-2.00289f, "y", 0.1521f, "time", 0.1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",0.529f, "y", -0.5813f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer8"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			// This wait is 1.8 s, longer than the 1 s growth of layer 8, so the sound runs about
			// 0.8 s after the layer is full.
			yield return new WaitForSeconds (1.8f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			// Parks the creamer at (1.18, -1.4313). The second pass uses the same parking spot.
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",1.18f, "y", -1.4313f, "time", 0.2f,"easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			// Once the creamer is parked, the spatula becomes the next draggable object.
			GameObject.Find ("spatula").AddComponent<ScaleBtnEffect> ();
			GameObject.Find ("spatula").AddComponent<Drag> ();

	}
		else if (creamer_counter == 2) {
			// Second pass. It follows the same stroke pattern on the "_1" layers with mostly
			// higher y coordinates; for example, the start point moves from y -0.8111 to y
			// -0.3424.
			yield return new WaitForSeconds (.2f);
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",0.424f, "y", -0.3424f, "time", .2f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (.5f);
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",-2.447f, "y", 0.40551f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer1_1"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",-0.817f, "y", 1.2227f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer2_1"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",1.7101f, "y", 0.644462f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer3_1"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",0.4072f, "y", -0.4471f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer4_1"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			// This pass waits 1.5 s after layer 4_1, compared with 1 s in the first pass, before
			// stopping the sound.
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",-1.0722f, "y", 1.131f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",1.29f, "y", 0.421f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer5_1"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",-1.4318f, "y", 1.00381f, "time", 0.1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (.3f);
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",0.913f, "y", 0.226f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer6_1"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop (); 
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",-1.7f, "y", 0.8067f, "time", 0.1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",0.708f, "y", 0.0613f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer7_1"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop (); 
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",-1.90089f, "y", 0.6441f, "time", 0.1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",0.43f, "y", -0.16813f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Play ();
			iTween.ScaleTo(GameObject.Find ("layer8_1"),iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.8f);
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();
			iTween.MoveTo((GameObject.Find ("creamer")),iTween.Hash("x",1.18f, "y", -1.4313f, "time", 0.2f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			// Stops "cream_press" a second time after the parking move, before unlocking the
			// spatula.
			GameObject.Find ("cream_press").GetComponent<AudioSource>().Stop ();

			GameObject.Find ("spatula").AddComponent<ScaleBtnEffect> ();
			GameObject.Find ("spatula").AddComponent<Drag> ();
			}
	 }


	/// <summary>
	/// Increments the counter first, so both the rotate loop chosen here and spatula_action see the
	/// new value. Calls after the second start only spatula_action, which then matches no branch.
	/// </summary>
	public void spatula()
	{
		spatula_counter++;
		stopnow1 = false;
		if(spatula_counter ==1)
			StartCoroutine(spatula_rotate());
		else if(spatula_counter ==2)
		{ 
			// Logs the counter when the second spatula pass begins.
			Debug.Log ("here" + spatula_counter);
			StartCoroutine(spatula_rotate1());
		}
		  
		StartCoroutine (spatula_action ());
	}
	/// <summary>
	/// Fades a sprite in by recursion. Each run waits 0.1 s, adds 0.05 to the alpha, and starts a
	/// new copy of itself. Starting from alpha 0, 20 steps bring it to about 1.0, so the 21st run,
	/// about 2.1 s in, takes the finishing branch. The counter is read again on every run.
	/// </summary>
	IEnumerator spatula_action()
	{
		if (spatula_counter == 1)
		{
		yield return new WaitForSeconds (.1f);
			// The 0.99 threshold leaves room for floating-point drift in the repeated 0.05
			// additions. The finishing branch then sets alpha to exactly 1.
			if (GameObject.Find ("afterspatula").GetComponent<tk2dSprite> ().color.a < .99f) {
				GameObject.Find ("afterspatula").GetComponent<tk2dSprite> ().color = new Color (1,1,1, GameObject.Find ("afterspatula").GetComponent<tk2dSprite> ().color.a + .05f);


				StartCoroutine(spatula_action());
			}
			else {
				// Tells spatula_rotate to end. It sees the flag after its current 0.7 s cycle.
				stopnow = true;
				GameObject.Find ("afterspatula").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);

				yield return new WaitForSeconds (.5f);
				// Slides the spatula to (-3.9337, -0.8918) over 0.5 s. After 1 s, "2" becomes
				// draggable, and dragging it leads to cake_layer2.
				iTween.MoveTo((GameObject.Find ("spatula")),iTween.Hash("x",-3.9337, "y", -0.8918f, "time", .5f, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds (1f);
				GameObject.Find ("2").AddComponent<ScaleBtnEffect> ();
				GameObject.Find ("2").AddComponent<Drag> ();
			}

		}
		else if (spatula_counter == 2)
		{

			yield return new WaitForSeconds (.1f);

			// Same fade as the first pass, on "afterspatula1". When it finishes it sets stopnow1
			// and then unlocks "3".
			if (GameObject.Find ("afterspatula1").GetComponent<tk2dSprite> ().color.a < .99f) {
				GameObject.Find ("afterspatula1").GetComponent<tk2dSprite> ().color = new Color (1,1,1, GameObject.Find ("afterspatula1").GetComponent<tk2dSprite> ().color.a + .05f);


				StartCoroutine(spatula_action());
			}
			else {
				stopnow1 = true;

				GameObject.Find ("afterspatula1").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);

				yield return new WaitForSeconds (.5f);
				iTween.MoveTo((GameObject.Find ("spatula")),iTween.Hash("x",-3.9337, "y", -0.8918f, "time", .5f, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds (1f);
				GameObject.Find ("3").AddComponent<ScaleBtnEffect> ();
				GameObject.Find ("3").AddComponent<Drag> ();
			}
		}
	}
	/// <summary>
	/// Loops a path motion. Each cycle restarts the "apply_cream" sound, moves the spatula along
	/// iTweenPath "path1" in local space over 0.5 s, and waits 0.7 s, which leaves a 0.2 s gap.
	/// Another cycle starts only while stopnow is false.
	/// </summary>
	IEnumerator spatula_rotate()
	{
		GameObject.Find ("apply_cream").GetComponent<AudioSource>().Play ();
		iTween.MoveTo((GameObject.Find ("spatula")),iTween.Hash("path",iTweenPath.GetPath("path1"),"islocal", true,"time", .5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.7f);

		if (!stopnow) {
			StartCoroutine (spatula_rotate ());
		}
		else {
			// Once the flag is set, the sound is silenced and no further cycle is started, so the
			// loop ends.
			GameObject.Find ("apply_cream").GetComponent<AudioSource>().Stop ();
			StopCoroutine (spatula_rotate ());
			stopnow = true;}
	}
	/// <summary>
	/// Same loop as spatula_rotate, but each cycle takes 1 s along "path1" with no gap, and the
	/// loop stops on stopnow1.
	/// </summary>
	IEnumerator spatula_rotate1()
	{
		GameObject.Find ("apply_cream").GetComponent<AudioSource>().Play ();
		iTween.MoveTo((GameObject.Find ("spatula")),iTween.Hash("path",iTweenPath.GetPath("path1"),"islocal", true,"time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);

		if (!stopnow1) {
			StartCoroutine (spatula_rotate1 ());
		}
		else {
			GameObject.Find ("apply_cream").GetComponent<AudioSource>().Stop ();
			StopCoroutine (spatula_rotate1 ());
			stopnow1 = true;}
	}
	/// <summary>
	/// Entry point after the first spatula pass. It moves "2" into place and then re-arms the
	/// creamer for its second pass.
	/// </summary>
	public void cake_layer2()
	{
		
		StartCoroutine(cake_layer2_action());

	}
	IEnumerator cake_layer2_action()
	{
		yield return new WaitForSeconds (.1f);

		
		// Moves "2" to (-0.35699, 0.2277) over 0.5 s. The following 1 s wait lets the move finish
		// before the creamer becomes draggable again.
		iTween.MoveTo((GameObject.Find ("2")),iTween.Hash("x",-.35699f, "y", 0.2277f, "time", .5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("creamer").AddComponent<ScaleBtnEffect> ();
		GameObject.Find ("creamer").AddComponent<Drag> ();
	}
	/// <summary>
	/// Final step of the sequence. It places "3" and then starts the celebration.
	/// </summary>
	public void cake_layer3()
	{

		StartCoroutine(cake_layer3_action());

	}
	IEnumerator cake_layer3_action()
	{
		yield return new WaitForSeconds (.1f);

		// Moves "3" to (-0.37599, 0.6837), waits 1 s, and then starts celebration.
		iTween.MoveTo((GameObject.Find ("3")),iTween.Hash("x",-.37599f, "y", 0.6837f, "time", .5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		StartCoroutine (celebration ());
	}
	/// <summary>
	/// Hides "rect1" by scaling it to zero, hides the "indication_1" mesh, and clears stopnow
	/// before starting the cross-fade.
	/// </summary>
	public void spread2()
	{
		GameObject.Find ("rect1").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("indication_1").GetComponent<MeshRenderer> ().enabled = false;
		stopnow = false;
		StartCoroutine (spread2_action ());
		// The string form of StartCoroutine looks up the coroutine by name on this component when
		// the call runs.
		StartCoroutine ("spoon_rotate");
	}
	/// <summary>
	/// Cross-fades two sprites by recursion. Every 0.1 s, "souce_turner2" loses 0.01 alpha and
	/// "sauce2" gains 0.01. If "sauce2" starts at 0, it takes about 100 steps, roughly 10 s, to
	/// reach 0.99.
	/// </summary>
	IEnumerator spread2_action()
	{
		yield return new WaitForSeconds (.1f);
		if (GameObject.Find ("sauce2").GetComponent<tk2dSprite>().color.a <.99f)
		{ 
			GameObject.Find ("souce_turner2").GetComponent<tk2dSprite>().color = new Color (1,1,1, GameObject.Find ("souce_turner2").GetComponent<tk2dSprite>().color.a - .01f);
			GameObject.Find ("sauce2").GetComponent<tk2dSprite>().color = new Color (1,1,1, GameObject.Find ("sauce2").GetComponent<tk2dSprite>().color.a + .01f);
			StartCoroutine(spread2_action());
		}
		else
		{ 
			// Sets the stopnow flag, which is shared with spatula_rotate. It then snaps "sauce2"
			// to full alpha and collapses the three rects.
			stopnow = true;
			GameObject.Find ("sauce2").GetComponent<tk2dSprite>().color = new Color (1,1,1, 1);
			GameObject.Find ("rect3").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("rect1").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("rect2").transform.localScale = new Vector2 (0, 0);

			yield return new WaitForSeconds (0.7f);
			// After 0.7 s, "bowl_front3" slides to x 2.52 over 0.5 s with an easeInBounce curve.
			iTween.MoveTo (GameObject.Find ("bowl_front3"), iTween.Hash ("x", 2.52f, "time", .5f, "easetype", iTween.EaseType.easeInBounce)); 

			// Unlocks the next step: "spoon" becomes draggable, "indication_4" is shown, and
			// "rect4" is restored to full scale.
			GameObject.Find ("spoon").AddComponent<ScaleBtnEffect> ();
			GameObject.Find ("spoon").AddComponent<Drag> ();
			GameObject.Find ("indication_4").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find ("rect4").transform.localScale = new Vector2 (1, 1);
		}
	}

	/// <summary>
	/// Flies "next" to x 3.65 over 2 s with easeInOutBack while spinning it to z -1080 (three full
	/// turns). The button is enabled after 0.3 s, while it is still moving. The particles play for
	/// 3 s and are then stopped.
	/// </summary>
	IEnumerator celebration()
	{  	 
		GameObject.Find ("next").GetComponent<MeshRenderer> ().enabled = true; 
		iTween.MoveTo((GameObject.Find ("next")),iTween.Hash("x",3.65f, "time", 2f, "easetype", iTween.EaseType.easeInOutBack));

		GameObject.Find ("woosh").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo (GameObject.Find ("next"), iTween.Hash ("z", -1080f, "time", 2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (.3f);
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("final_sound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (3f);
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Stop ();
	}
	/// <summary>
	/// Replaces this scene with the scene at build index 7.
	/// </summary>
	void next()
	{
		Application.LoadLevel (7);

	}




	// Update is called once per frame
	void Update () {
	
	}
}
