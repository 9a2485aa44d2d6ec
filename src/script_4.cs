/*
 * Runs a one-button pouring step. After a short intro the un_pressed button and indication_1
 * appear. Pressing the button runs button_action, which pours liquid and grows filling, and
 * celebration then drops in and enables next, which loads scene index 4.
 */
using System.Collections; 
using System.Collections.Generic; 
using UnityEngine;  

public class script_4 : MonoBehaviour {

void Start () {

      	GameObject.Find("un_pressed").GetComponent<tk2dButton> ().enabled = false;
    	// filling starts at zero scale and grows to full size during the 3 s pour.
    	GameObject.Find("filling").transform.localScale = new Vector2(0f,0f);
     	GameObject.Find("next").GetComponent<tk2dButton> ().enabled = false;

	StartCoroutine(main());
}

IEnumerator main()
{

yield return new WaitForSeconds(1f); 
GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
yield return new WaitForSeconds(0.3f);
GameObject.Find("un_pressed").GetComponent<tk2dButton> ().enabled = true;

}


private void button_()
{ 
// The button and its hint are turned off as soon as it is pressed; nothing in this class turns
// them back on.
GameObject.Find("un_pressed").GetComponent<tk2dButton> ().enabled = false;
GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
StartCoroutine(button_action());
}

IEnumerator button_action()
{
GameObject.Find("liquid_particle").GetComponent<ParticleSystem>().Play();
GameObject.Find("pour").GetComponent<AudioSource>().Play(); 
iTween.ScaleTo(GameObject.Find("filling"), iTween.Hash("x",1,"y",1, "time", 3f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(3f);
GameObject.Find("pour").GetComponent<AudioSource>().Stop(); 
GameObject.Find("liquid_particle").GetComponent<ParticleSystem>().Stop();
yield return new WaitForSeconds(0.5f);
StartCoroutine(celebration());

}



IEnumerator celebration()

{   
GameObject.Find("next").GetComponent<MeshRenderer>().enabled = true;
iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 2.21f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce)); 
yield return new WaitForSeconds(0.3f);

GameObject.Find("next").GetComponent<tk2dButton> ().enabled = true;
GameObject.Find("final_sound").GetComponent<AudioSource>().Play(); 
GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
yield return new WaitForSeconds(3f);
GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Stop();
yield return new WaitForSeconds(0.3f);

}

private void next()
{
Application.LoadLevel(4);
}



void Update () {
}
}
