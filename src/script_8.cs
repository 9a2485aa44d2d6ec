/*
 * Hides each of twelve tappable objects (four pieces and eight strips) once its handler runs, and
 * counts them in a shared counter. Update checks that counter every frame, and the first time it
 * equals twelve it starts a coroutine. The coroutine brings in the "next" button, makes it
 * clickable, and plays a sound and particles. The next handler then loads scene 9.
 */
using UnityEngine;
using System.Collections;

public class script_8 : MonoBehaviour {
	/// <summary>
	/// Counts handled items, one per handler call; the celebration depends on this reaching exactly
	/// 12.
	/// </summary>
	int counter;
	/// <summary>
	/// Cleared once the celebration starts, so the coroutine is started only once.
	/// </summary>
	bool flag = true;
	// Use this for initialization
	void Start () {
		// The next button stays unclickable until the celebration enables it.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		// Restoring a time scale of 1 keeps the coroutine's WaitForSeconds delays running at
		// normal speed.
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// Each handler adds one to counter and turns off its object's button and renderer, so the
	/// object vanishes and stops responding.
	/// </summary>
	void piece1()
	{
		counter++;
		GameObject.Find("piece1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("piece1").GetComponent<MeshRenderer>().enabled = false;
	}
	
	void piece2()
	{
		counter++;
		GameObject.Find("piece2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("piece2").GetComponent<MeshRenderer>().enabled = false;
	}
	void piece3()
	{
		counter++;
		GameObject.Find("piece3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("piece3").GetComponent<MeshRenderer>().enabled = false;
	}
	void piece4()
	{
		counter++;
		GameObject.Find("piece4").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("piece4").GetComponent<MeshRenderer>().enabled = false;
	}
	void strip1()
	{
		counter++;
		GameObject.Find("strip1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("strip1").GetComponent<MeshRenderer>().enabled = false;
	}
	void strip2()
	{
		counter++;
		GameObject.Find("strip2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("strip2").GetComponent<MeshRenderer>().enabled = false;
	}
	void strip3()
	{
		counter++;
		GameObject.Find("strip3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("strip3").GetComponent<MeshRenderer>().enabled = false;
	}
	void strip4()
	{
		counter++;
		GameObject.Find("strip4").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("strip4").GetComponent<MeshRenderer>().enabled = false;
	}
	void strip5()
	{
		counter++;
		GameObject.Find("strip5").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("strip5").GetComponent<MeshRenderer>().enabled = false;
	}
	void strip6()
	{
		counter++;
		GameObject.Find("strip6").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("strip6").GetComponent<MeshRenderer>().enabled = false;
	}
	void strip7()
	{
		counter++;
		GameObject.Find("strip7").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("strip7").GetComponent<MeshRenderer>().enabled = false;
	}
	void strip8()
	{
		counter++;
		GameObject.Find("strip8").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("strip8").GetComponent<MeshRenderer>().enabled = false;
	}

	
	

	IEnumerator  celebration()
	{
		GameObject.Find("next").GetComponent<MeshRenderer>().enabled = true;
		// Drops the button to y = 2.21 over one second with a bouncing ease.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 2.21f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		// Enabled 0.3 s into the one-second move, so the button is clickable while it is still
		// bouncing.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
		GameObject.Find("final_sound").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3.0f);
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(0.3f);
	}
	
	void next()
	{
		Application.LoadLevel(9);
	}

	// Update is called once per frame
	void Update () {
		// Equality, not >=, so a counter that passes 12 without Update seeing exactly 12 never
		// triggers the celebration.
		if(counter == 12 && flag)
		{
			flag = false;
			StartCoroutine(celebration());
		}
	}
}
