/*
 * Runs a cutting step. main slides the knife into place and makes it draggable, and knife drives a
 * two-pass cutting animation. celebration then grows and spins in the next button, which loads
 * scene index 6.
 */
using System.Collections; 
using System.Collections.Generic; 
using UnityEngine;  


public class script_6 : MonoBehaviour {

void Start () {

     	GameObject.Find("next").GetComponent<tk2dButton> ().enabled = false;
     	// next starts at zero scale and invisible; celebration scales it to 1 while spinning it.
     	GameObject.Find("next").transform.localScale = new Vector2(0f,0f);

	StartCoroutine(main());
}

IEnumerator main()
{

yield return new WaitForSeconds(0.1f); 
iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("x", 3.06f, "y", 1.86f, "time", 0.5f, "easetype", iTween.EaseType.linear)); 

GameObject.Find("knife").AddComponent<ScaleBtnEffect>(); 
GameObject.Find("knife").AddComponent<Drag>();

}


public void knife()
{
StartCoroutine(knife_action());
}

IEnumerator knife_action()
{

yield return new WaitForSeconds(0.1f); 
// The first pass jumps the knife to the right edge, then sweeps it left to x = -2.99 over 1 s at y
// = -0.108.
iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("x", 3.874f, "y", -0.108, "time", 0.1f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(1f); 
iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("x", -2.99f, "y", -0.108, "time", 1f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(1.5f);
iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("x", -3.85f, "y", -0.33, "time", 0.1f, "easetype", iTween.EaseType.linear)); 
// Setting x scale to -1 mirrors the knife so it faces the other way for the second, rightward
// sweep at y = -0.33.
GameObject.Find("knife").transform.localScale = new Vector2(-1f,1f);
yield return new WaitForSeconds(0.5f);
iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("x", 2.9f, "y", -0.33, "time", 1f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.7f);
// Removing DepthMask and then showing line1 and line2 reveals the cut while the second sweep is
// still finishing.
Destroy(GameObject.Find("DepthMask"));
yield return new WaitForSeconds(0.5f);

GameObject.Find("line1").GetComponent<MeshRenderer>().enabled = true;
GameObject.Find("line2").GetComponent<MeshRenderer>().enabled = true;

yield return new WaitForSeconds(0.5f);
StartCoroutine(celebration()); 
}


IEnumerator celebration()

{   
GameObject.Find("next").GetComponent<MeshRenderer>().enabled = true; 

yield return new WaitForSeconds(0.3f);

// -1800 degrees is five full turns, run over the same 1.5 s as the growth from 0 to 1.
iTween.RotateTo(GameObject.Find("next"), iTween.Hash("z", -1800f, "time", 1.5f, "easetype", iTween.EaseType.linear)); 
 iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x",1f,"y",1f, "time", 1.5f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(1.5f);
GameObject.Find("next").AddComponent<ScaleBtnEffect>(); 
GameObject.Find("next").GetComponent<tk2dButton> ().enabled = true;



GameObject.Find("final_sound").GetComponent<AudioSource>().Play(); 
GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
yield return new WaitForSeconds(3f);
GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Stop();
}

private void next()
{
Application.LoadLevel(6);
}



void Update () {

}
}
