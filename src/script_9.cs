/*
 * Runs a tap-in-order assembly sequence: Start disables every bar button and shrinks the next
 * button to zero, then main enables only the first bar. Each step method hides its own bar, shows
 * the matching part and enables the following bar, giving the order sidetop, side2, side3, side4,
 * side1, side2strip1, side2strip2, side3strip1, side3strip2, separation, lid. The class itself
 * calls none of the step methods, and only one bar button is enabled at a time. The lid step
 * starts the celebration, which reveals the next button, and next loads scene index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

//SOUNDS

// final_sound

//PARTICLES

//taskparticles

public class script_9: MonoBehaviour {
	void Start () {
		// Every bar starts disabled so that nothing is clickable until main or a previous step
		// enables it.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		// A zero scale keeps next invisible even before its renderer is turned on; celebration
		// later scales it back to 1 by 1.
		GameObject.Find("next").transform.localScale = new Vector2(0.0f,0.0f);
		GameObject.Find("sidetop_bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("separation_bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side3strip2bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side2strip2bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side3strip1bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side2strip1bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side2_bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side4_bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side1_bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side3_bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("lid_icon").GetComponent<tk2dButton>().enabled = false;
		StartCoroutine(main());
	}
	IEnumerator main () {
		// After 0.1 s only the first bar becomes clickable; every later bar is enabled by the step
		// before it.
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("sidetop_bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find("sidetop_bar").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Each step follows the same pattern: disable its own button and hide its bar, show the
	/// finished part, then add ScaleBtnEffect to the next bar and enable that bar's button.
	/// Changing the order means editing which bar each method enables.
	/// </summary>
	void side_top(){
		GameObject.Find("sidetop_bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("sidetop_bar").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("sidetop").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("side2_bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find("side2_bar").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Second-to-last step; it hands control to lid_icon rather than to another bar.
	/// </summary>
	void separation_bar(){
		GameObject.Find("separation_bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("separation_bar").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("separation").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("lid_icon").AddComponent<ScaleBtnEffect>();
		GameObject.Find("lid_icon").GetComponent<tk2dButton>().enabled = true;
	}
	void side3strip2bar(){
		GameObject.Find("side3strip2bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side3strip2bar").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("side3strip2").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("separation_bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find("separation_bar").GetComponent<tk2dButton>().enabled = true;
	}
	void side3strip1bar(){
		GameObject.Find("side3strip1bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side3strip1bar").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("side3strip1").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("side3strip2bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find("side3strip2bar").GetComponent<tk2dButton>().enabled = true;
	}
	void side2strip2bar(){
		GameObject.Find("side2strip2bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side2strip2bar").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("side2strip2").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("side3strip1bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find("side3strip1bar").GetComponent<tk2dButton>().enabled = true;
	}
	void side2strip1bar(){
		GameObject.Find("side2strip1bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side2strip1bar").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("side2strip1").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("side2strip2bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find("side2strip2bar").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// side3 leads to side4, which leads to side1, so the four sides are not taken in numeric
	/// order.
	/// </summary>
	void side3_bar(){
		GameObject.Find("side3_bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side3_bar").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("side3").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("side4_bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find("side4_bar").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// side1 leads into the strip steps, starting with side2strip1bar.
	/// </summary>
	void side1_bar(){
		GameObject.Find("side1_bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side1_bar").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("side1").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("side2strip1bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find("side2strip1bar").GetComponent<tk2dButton>().enabled = true;
	}
	void side2_bar(){
		GameObject.Find("side2_bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side2_bar").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("side2").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("side3_bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find("side3_bar").GetComponent<tk2dButton>().enabled = true;
	}
	void side4_bar(){
		GameObject.Find("side4_bar").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("side4_bar").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("side4").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("side1_bar").AddComponent<ScaleBtnEffect>();
		GameObject.Find("side1_bar").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Final step: instead of enabling another bar, it starts the celebration coroutine.
	/// </summary>
	void lid_icon(){
		GameObject.Find("lid_icon").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("lid_icon").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("lid").GetComponent<MeshRenderer>().enabled = true;
		StartCoroutine(celebration());
	}
	/// <summary>
	/// Timeline from the lid tap: at 0 s next's renderer turns on, at 0.3 s a 1.5 s spin and grow
	/// starts, at 1.8 s the button, sound and particles start, and at 4.8 s the particles stop.
	/// </summary>
	IEnumerator celebration () {
		GameObject.Find("next").GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.3f);
		// Rotating to a z angle of -1800 degrees gives five full turns (1800 / 360 = 5), so the
		// button ends upright.
		iTween.RotateTo(GameObject.Find("next"), iTween.Hash("z", -1800.00f, "time", 1.5f, "easetype", iTween.EaseType.linear ));
		iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.0f, "y",1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
		// This wait matches the 1.5 s tween time, so next only becomes clickable once it has
		// reached full size.
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("next").AddComponent<ScaleBtnEffect>();
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("final_sound").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3.0f);
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Stop();
	}
	
	
	/// <summary>
	/// Loads the scene at build index 1.
	/// </summary>
	void next(){
		Application.LoadLevel(1);
	}
	void Update () {
	}
}
