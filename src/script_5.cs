/*
 * Runs an oven step driven by a press counter on the un_pressed button. The first press opens
 * oven_door and makes unbaked_out draggable; unbaked then puts the cake in the oven and re-arms
 * the button. The second press closes the door and plays the baking animation. After the baked
 * cake is dragged out, baked closes the door and starts celebration, whose next button loads scene
 * index 5.
 */
using System.Collections; 
using System.Collections.Generic; 
using UnityEngine;  


public class script_5 : MonoBehaviour {

/// <summary>
/// Number of button_ presses so far. button_action picks its branch from it, and any value above 2
/// matches neither branch, so such a press does nothing more.
/// </summary>
int counter;

void Start () {

   	GameObject.Find("next").GetComponent<tk2dButton> ().enabled = false;
}

private void button_()
{ 
// counter is bumped before the coroutine starts, so button_action already sees the new value after
// its 0.1 s wait.
counter ++;
GameObject.Find("un_pressed").GetComponent<tk2dButton> ().enabled = false;
GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
StartCoroutine(button_action());
}
 

IEnumerator button_action()
{ 
yield return new WaitForSeconds(0.1f);

if (counter == 1){ 

yield return new WaitForSeconds(0.1f);
iTween.RotateTo(GameObject.Find("oven_door"), iTween.Hash("y",180f, "time", 0.1f, "easetype", iTween.EaseType.linear)); 
GameObject.Find("unbaked_out").AddComponent<ScaleBtnEffect>();
GameObject.Find("unbaked_out").AddComponent<Drag>();
}

else if (counter == 2){

// Baking timeline from here: the in_oven mesh swaps to bakedinoven after 4 s, the ticking sound
// stops at 5.4 s, and at 6 s the baked cake becomes draggable and the door swings back open to 180
// degrees.
yield return new WaitForSeconds(0.1f);
GameObject.Find("anim").GetComponent<MeshRenderer>().enabled = true; 
iTween.RotateTo(GameObject.Find("oven_door"), iTween.Hash("y",0f, "time", 0.1f, "easetype", iTween.EaseType.linear)); 

GameObject.Find("anim").GetComponent<tk2dSpriteAnimator>().Play(); 
GameObject.Find("tiking_sound").GetComponent<AudioSource>().Play(); 
yield return new WaitForSeconds(4f);
GameObject.Find("in_oven").GetComponent<MeshRenderer>().enabled = false;
GameObject.Find("bakedinoven").GetComponent<MeshRenderer>().enabled = true; 



yield return new WaitForSeconds(1.4f);
GameObject.Find("tiking_sound").GetComponent<AudioSource>().Stop(); 
yield return new WaitForSeconds(0.6f);

GameObject.Find("bakedinoven").AddComponent<ScaleBtnEffect>();
GameObject.Find("bakedinoven").AddComponent<Drag>();

iTween.RotateTo(GameObject.Find("oven_door"), iTween.Hash("y",180f, "time", 0.1f, "easetype", iTween.EaseType.linear)); 

GameObject.Find("anim").GetComponent<MeshRenderer>().enabled = false; 
} 
}
public void unbaked()
{

 StartCoroutine(unbaked_action());
 }

IEnumerator unbaked_action()
{
yield return new WaitForSeconds(0.1f);
GameObject.Find("unbaked_out").GetComponent<MeshRenderer>().enabled = false;
// Placing the cake in the oven re-arms the button, so the next press takes the counter == 2
// branch.
GameObject.Find("in_oven").GetComponent<MeshRenderer>().enabled = true; 
yield return new WaitForSeconds(0.5f);
GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
yield return new WaitForSeconds(0.3f);
GameObject.Find("un_pressed").GetComponent<tk2dButton> ().enabled = true;

}

public void baked()
{

 StartCoroutine(baked_action());
 }

IEnumerator baked_action()
{
yield return new WaitForSeconds(0.1f);
GameObject.Find("bakedinoven").GetComponent<MeshRenderer>().enabled = false;
GameObject.Find("baked").GetComponent<MeshRenderer>().enabled = true; 
yield return new WaitForSeconds(1f);
iTween.RotateTo(GameObject.Find("oven_door"), iTween.Hash("y",0f, "time", 0.1f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.5f);
StartCoroutine(celebration());

}


IEnumerator celebration()

{   
GameObject.Find("next").GetComponent<MeshRenderer>().enabled = true; 
iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.95f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack)); 
yield return new WaitForSeconds(0.8f);

// next slides in to x = 3.95 over 0.8 s, and only after that does it get its LeftArrowEffect and
// become clickable.
GameObject.Find("next").AddComponent<LeftArrowEffect>(); 

GameObject.Find("next").GetComponent<tk2dButton> ().enabled = true;
GameObject.Find("final_sound").GetComponent<AudioSource>().Play(); 
GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
yield return new WaitForSeconds(3f);
GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Stop();



}

private void next()
{
Application.LoadLevel(5);
}



void Update () {

}
}
