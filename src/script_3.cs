/*
 * Drives a mixing step as a chain: each ingredient coroutine ends by adding ScaleBtnEffect and
 * Drag to the next object, so flour, sugar, milk, box_front, baking_soda, egg1 and egg2 become
 * draggable strictly in that order. The public methods only start their coroutine. egg2_action
 * then shows indication_2 and enables the un_pressed button, whose handler shrinks the poured
 * layers and fades in the better sprite step by step. When that sprite is opaque, celebration
 * reveals and enables the next button, and next loads scene index 1. Every object is looked up by
 * name with GameObject.Find on each use, so renaming a scene object breaks the step that finds it.
 */
using System.Collections; 
using System.Collections.Generic; 
using UnityEngine;  

public class script_3 : MonoBehaviour {

void Start () {

// Zero GameManager's adCount when this scene starts.
GameManager.Instance.adCount = 0;
		// A time scale of 1.2 makes every WaitForSeconds and iTween tween in this scene run 1.2
		// times faster than written, so a 3 s pour lasts 2.5 real seconds.
		Time.timeScale = 1.2f ;

      	// The better sprite starts fully transparent; un_button_action raises its alpha in 0.2
      	// steps to fade it in.
      	GameObject.Find("better").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0); 
      	// Both layers start at zero scale. flour_action and sugar_action grow them to 1, and
      	// button_ shrinks them back to 0.
      	GameObject.Find("flour_layer").transform.localScale = new Vector2(0f,0f);
    	GameObject.Find("sugar_layer").transform.localScale = new Vector2(0f,0f);
     	// Both buttons stay disabled until the sequence reaches them: egg2_action enables
     	// un_pressed, and celebration enables next.
     	GameObject.Find("un_pressed").GetComponent<tk2dButton> ().enabled = false;
     	GameObject.Find("next").GetComponent<tk2dButton> ().enabled = false;

	StartCoroutine(main());
}

IEnumerator main()
{

// After a 1 s scaled delay, flour becomes the first draggable item; every later item waits for the
// coroutine of the one before it.
yield return new WaitForSeconds(1f); 
GameObject.Find("flour").AddComponent<ScaleBtnEffect>(); 
GameObject.Find("flour").AddComponent<Drag>();

}

public void sugar()
{
StartCoroutine(sugar_action());
}

IEnumerator sugar_action()
{

// Same pour pattern as flour_action: move above the bowl, tilt, pour while the layer grows, tilt
// back and fling off screen to x = 10, then unlock milk.
iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", -1.69f, "y", 2.4917f, "time", 0.1f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.5f);

iTween.RotateTo(GameObject.Find("sugar"), iTween.Hash("z", -48.75f , "time", 0.3f, "easetype", iTween.EaseType.linear)); 
GameObject.Find("sugar_particle").GetComponent<ParticleSystem>().Play();
GameObject.Find("pour").GetComponent<AudioSource>().Play(); 
yield return new WaitForSeconds(0.5f);

// The layer takes 3 s to reach full size, but the pour sound and particles stop after 2.5 s, so
// the last half second of growth runs silently.
iTween.ScaleTo(GameObject.Find("sugar_layer"), iTween.Hash("x",1f,"y",1f, "time", 3f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(2.5f); 
GameObject.Find("pour").GetComponent<AudioSource>().Stop(); 
GameObject.Find("sugar_particle").GetComponent<ParticleSystem>().Stop();
yield return new WaitForSeconds(1f);

iTween.RotateTo(GameObject.Find("sugar"), iTween.Hash("z", 0f, "time", 0.3f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.5f);

iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", 10f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBack)); 
GameObject.Find("woosh").GetComponent<AudioSource>().Play(); 
// Unlike flour_action, this waits 1 s after the fling before unlocking the next item.
yield return new WaitForSeconds(1f);
GameObject.Find("milk").AddComponent<ScaleBtnEffect>(); 
GameObject.Find("milk").AddComponent<Drag>();

}



public void flour()
{
StartCoroutine(flour_action());
}

IEnumerator flour_action()
{

// iTween calls return at once, so the waits space the steps out; each one lets the previous 0.1 s
// or 0.3 s tween on the same object finish before the next tween starts.
iTween.MoveTo(GameObject.Find("flour"), iTween.Hash("x", -1.69f, "y", 2.4917f, "time", 0.1f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.5f);

iTween.RotateTo(GameObject.Find("flour"), iTween.Hash("z", -48.75f , "time", 0.3f, "easetype", iTween.EaseType.linear)); 
GameObject.Find("flour_particle").GetComponent<ParticleSystem>().Play();
GameObject.Find("pour").GetComponent<AudioSource>().Play(); 
yield return new WaitForSeconds(0.5f);

iTween.ScaleTo(GameObject.Find("flour_layer"), iTween.Hash("x",1f,"y",1f, "time", 3f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(2.5f); 
GameObject.Find("pour").GetComponent<AudioSource>().Stop(); 
GameObject.Find("flour_particle").GetComponent<ParticleSystem>().Stop();
yield return new WaitForSeconds(1f);

iTween.RotateTo(GameObject.Find("flour"), iTween.Hash("z", 0f, "time", 0.3f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.5f);

iTween.MoveTo(GameObject.Find("flour"), iTween.Hash("x", 10f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBack)); 
GameObject.Find("woosh").GetComponent<AudioSource>().Play(); 
// No wait here, so sugar becomes draggable the moment flour starts its 0.1 s fling off screen.
GameObject.Find("sugar").AddComponent<ScaleBtnEffect>(); 
GameObject.Find("sugar").AddComponent<Drag>();

}



public void milk()
{
StartCoroutine(milk_action());
}

IEnumerator milk_action()
{

// milk starts from a point right of the bowl, tilts the other way (+47.27) and leaves to x = -10;
// it has no layer to grow, only its particles and sound.
iTween.MoveTo(GameObject.Find("milk"), iTween.Hash("x", 1.441f, "y", 2.224f, "time", 0.1f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.5f);

iTween.RotateTo(GameObject.Find("milk"), iTween.Hash("z", 47.27f , "time", 0.3f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(1f);

GameObject.Find("milk_particle").GetComponent<ParticleSystem>().Play();
GameObject.Find("pour").GetComponent<AudioSource>().Play(); 

yield return new WaitForSeconds(2.5f); 
GameObject.Find("pour").GetComponent<AudioSource>().Stop(); 
GameObject.Find("milk_particle").GetComponent<ParticleSystem>().Stop();
yield return new WaitForSeconds(1f);

iTween.RotateTo(GameObject.Find("milk"), iTween.Hash("z", 0f, "time", 0.3f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.5f);

iTween.MoveTo(GameObject.Find("milk"), iTween.Hash("x", -10f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBack)); 
GameObject.Find("woosh").GetComponent<AudioSource>().Play(); 
GameObject.Find("box_front").AddComponent<ScaleBtnEffect>(); 
GameObject.Find("box_front").AddComponent<Drag>();

}





public void box()
{
StartCoroutine(box_action());
}

IEnumerator box_action()
{

iTween.MoveTo(GameObject.Find("box_front"), iTween.Hash("x", 1.321f, "y", 2.626f, "time", 0.1f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.5f);

iTween.RotateTo(GameObject.Find("box_front"), iTween.Hash("z", 36.24f , "time", 0.3f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(1f);

// Tipping the box swaps the butter mesh for butterinbowl, the object that button_ later shrinks to
// nothing.
GameObject.Find("butter").GetComponent<MeshRenderer>().enabled = false; 
GameObject.Find("butterinbowl").GetComponent<MeshRenderer>().enabled = true; 
yield return new WaitForSeconds(1f);

iTween.RotateTo(GameObject.Find("box_front"), iTween.Hash("z", 0f, "time", 0.3f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.5f);

iTween.MoveTo(GameObject.Find("box_front"), iTween.Hash("x", -10f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBack)); 
GameObject.Find("woosh").GetComponent<AudioSource>().Play(); 
GameObject.Find("baking_soda").AddComponent<ScaleBtnEffect>(); 
GameObject.Find("baking_soda").AddComponent<Drag>();

}



public void soda()
{
StartCoroutine(soda_action());
}

IEnumerator soda_action()
{

iTween.MoveTo(GameObject.Find("baking_soda"), iTween.Hash("x", 0.9804f, "y", 2.554f, "time", 0.1f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.5f);

iTween.RotateTo(GameObject.Find("baking_soda"), iTween.Hash("z", 65.27f , "time", 0.3f, "easetype", iTween.EaseType.linear)); 
GameObject.Find("soda_particle").GetComponent<ParticleSystem>().Play();
GameObject.Find("pour").GetComponent<AudioSource>().Play(); 
yield return new WaitForSeconds(2.5f); 
GameObject.Find("pour").GetComponent<AudioSource>().Stop(); 
GameObject.Find("soda_particle").GetComponent<ParticleSystem>().Stop();
yield return new WaitForSeconds(1f);

iTween.RotateTo(GameObject.Find("baking_soda"), iTween.Hash("z", 0f, "time", 0.3f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.5f);

iTween.MoveTo(GameObject.Find("baking_soda"), iTween.Hash("x", -10f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBack)); 
GameObject.Find("woosh").GetComponent<AudioSource>().Play(); 
GameObject.Find("egg1").AddComponent<ScaleBtnEffect>(); 
GameObject.Find("egg1").AddComponent<Drag>();

}



public void egg1()
{
StartCoroutine(egg1_action());
}

IEnumerator egg1_action()
{

// Both eggs use the same crack spot and the one shared eggbroken mesh, which is shown for 0.3 s
// and then hidden; egg1 then unlocks egg2.
iTween.MoveTo(GameObject.Find("egg1"), iTween.Hash("x", -0.15f, "y", 2.84f, "time", 0.1f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.5f);

GameObject.Find("egg1").GetComponent<MeshRenderer>().enabled = false;
GameObject.Find("crack_egg").GetComponent<AudioSource>().Play(); 
yield return new WaitForSeconds(0.05f);
GameObject.Find("eggbroken").GetComponent<MeshRenderer>().enabled = true; 
yield return new WaitForSeconds(0.3f);
GameObject.Find("eggbroken").GetComponent<MeshRenderer>().enabled = false; 
yield return new WaitForSeconds(1f);

GameObject.Find("egg2").AddComponent<ScaleBtnEffect>(); 
GameObject.Find("egg2").AddComponent<Drag>();

}

public void egg2()
{
StartCoroutine(egg2_action());
}

IEnumerator egg2_action()
{

iTween.MoveTo(GameObject.Find("egg2"), iTween.Hash("x", -0.15f, "y", 2.84f, "time", 0.1f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(0.5f);

GameObject.Find("egg2").GetComponent<MeshRenderer>().enabled = false;
GameObject.Find("crack_egg").GetComponent<AudioSource>().Play(); 
yield return new WaitForSeconds(0.05f);
GameObject.Find("eggbroken").GetComponent<MeshRenderer>().enabled = true; 
yield return new WaitForSeconds(0.3f);

GameObject.Find("eggbroken").GetComponent<MeshRenderer>().enabled = false; 
yield return new WaitForSeconds(1f);
// After the second egg the mix button is armed, with indication_2 shown beside it; button_ turns
// both off again.
GameObject.Find("indication_2").GetComponent<MeshRenderer>().enabled = true;
GameObject.Find("un_pressed").GetComponent<tk2dButton> ().enabled = true;

}


private void button_()
{
GameObject.Find("un_pressed").GetComponent<tk2dButton> ().enabled = false;
GameObject.Find("indication_2").GetComponent<MeshRenderer>().enabled = false;
// The layers shrink over 8 s while the butter goes in 0.7 s; these tweens keep running alongside
// the fade in un_button_action.
iTween.ScaleTo(GameObject.Find("sugar_layer"), iTween.Hash("x",0f,"y",0f, "time", 8f, "easetype", iTween.EaseType.linear));
iTween.ScaleTo(GameObject.Find("flour_layer"), iTween.Hash("x",0f,"y",0f, "time", 8f, "easetype", iTween.EaseType.linear));
iTween.ScaleTo(GameObject.Find("butterinbowl"), iTween.Hash("x",0f,"y",0f, "time", 0.7f, "easetype", iTween.EaseType.linear));
GameObject.Find("mixing").GetComponent<AudioSource>().Play(); 
StartCoroutine(un_button_action());
}

/// <summary>
/// Each pass waits 0.5 s, then either adds 0.2 alpha and starts a fresh copy of itself, or
/// finishes. The running copy ends right after starting the next one, so only one pass is pending
/// at a time. From alpha 0, five passes reach about 1.0, and the sixth, roughly 3 s scaled after
/// the press, stops the mixing sound and starts celebration.
/// </summary>
IEnumerator un_button_action()
{


yield return new WaitForSeconds(0.5f);
if (GameObject.Find("better").GetComponent<tk2dSprite>().color.a < 0.99f)
{
GameObject.Find("better").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("better").GetComponent<tk2dSprite>().color.a+0.2f); 
StartCoroutine(un_button_action()); 
}

else
{ 
GameObject.Find("mixing").GetComponent<AudioSource>().Stop(); 
StopCoroutine("un_button_action"); 
StartCoroutine(celebration()); 
}

}


IEnumerator celebration()
{ 
// next flies in to x = 3.65 while spinning to -1080 degrees (three full turns), both over 2 s. It
// gets its ScaleBtnEffect and mesh once they finish and becomes clickable only 0.3 s later.
iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.65f, "time", 2f, "easetype", iTween.EaseType.easeInOutBack));

GameObject.Find("woosh").GetComponent<AudioSource>().Play(); 
iTween.RotateTo(GameObject.Find("next"), iTween.Hash("z", -1080f, "time", 2f, "easetype", iTween.EaseType.linear)); 
yield return new WaitForSeconds(2f);
GameObject.Find("next").AddComponent<ScaleBtnEffect>(); 
GameObject.Find("next").GetComponent<MeshRenderer>().enabled = true; 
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
// Restore normal speed before leaving, because Time.timeScale persists across scene loads.
Time.timeScale = 1f;
Application.LoadLevel(1);
}



void Update () {

}
}
