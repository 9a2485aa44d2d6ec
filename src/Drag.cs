/*
 * Lets the player drag scene items with the mouse and drop them on target areas. OnMouseDown
 * remembers where the item started, pauses its iTween animation, shows a hint mesh and raises its
 * draw order. OnMouseDrag moves the item with the pointer every frame and checks its position
 * against the renderer bounds of "rect1" or "rect2". On a hit it turns the item's dragging off and
 * calls the matching method on that scene's controller script. OnMouseUp snaps an undropped item
 * back to its start and restarts its animation. Which items and targets count depends on the build
 * index of the loaded scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

/// <summary>
/// The BoxCollider2D is what Unity's OnMouseDown, OnMouseDrag and OnMouseUp callbacks hit-test
/// against, so every item that uses this component has one. The three handlers branch on
/// Application.loadedLevel and the object's name. An item whose name is not listed for the current
/// scene can still be dragged and snapped back, and it still raises the three events, but it has no
/// drop target.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour
{
	public GameObject Rect1;
	/// <summary>
	/// Nothing in this class assigns it, so its z stays at the default 0. The pointer's screen
	/// position is always turned into a world point at that depth.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// The gap between the item's position and the pointer's world point at press time. Adding it
	/// back while dragging keeps the item from jumping so its pivot sits under the cursor.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Static, so every Drag instance shares one value, which holds the start position of the most
	/// recently pressed item. Start turns multi-touch off, so only one item is normally held at a
	/// time and the shared value belongs to that item.
	/// </summary>
	public static Vector2 setPosOnUP;
	
	/// <summary>
	/// Raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp, after the scene-specific
	/// handling for that callback. Subscribers therefore see the item's sort order, scale and hint
	/// state already updated. Move is raised once per drag frame, including the frame in which a
	/// drop succeeds.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	

	/// <summary>
	/// Input.multiTouchEnabled is a global setting, so any Drag instance that starts turns
	/// multi-touch off for the whole app, not just for its own item.
	/// </summary>
	void Start(){
		Input.multiTouchEnabled = false;
	}

	/// <summary>
	/// Runs once when the pointer is pressed over this item's collider. The order matters: the
	/// offset and start position are recorded before any per-scene changes, and the down event
	/// fires last.
	/// </summary>
	void OnMouseDown()
	{
		// GameObject.Find only returns active objects and gives null when none matches. The scene
		// must therefore contain an active "mouse_down" object with an AudioSource, or this line
		// throws before any of the handling below runs.
		GameObject.Find("mouse_down").GetComponent<AudioSource>().Play();
		// Example: with the item at (3, 1, 0) and the pointer's world point at (2, 0.5, 0), the
		// offset is (1, 0.5, 0). Later drag frames then place the item 1 unit right of and 0.5
		// units above the pointer.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// The press position is saved so OnMouseUp can put the item back there if it was released
		// without a successful drop.
		setPosOnUP = gameObject.transform.position;

		//---------------scene(2)-----------------------------------
		if (Application.loadedLevel == 2) {
			if (gameObject.transform.name == "sugar") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				// Order 12 lifts the held item above the other sprites. On a successful drop
				// OnMouseDrag lowers it to 3, and on release OnMouseUp sets 12 again.
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				// The animation is paused rather than stopped. OnMouseUp resumes it from the same
				// point, and a successful drop stops it for good.
				iTween.Pause(GameObject.Find("sugar"));
				// The Vector2 converts implicitly to a Vector3 with z = 0, so this sets the x and
				// y scale to 1 and the z scale to 0. It undoes whatever scale the paused tween had
				// reached.
				GameObject.Find ("sugar").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "flour") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Pause(GameObject.Find("flour"));
				GameObject.Find ("flour").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "baking_soda") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Pause(GameObject.Find("baking_soda"));
				GameObject.Find ("baking_soda").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "milk") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Pause(GameObject.Find("milk"));
				GameObject.Find ("milk").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "egg1") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Pause(GameObject.Find("egg1"));
				GameObject.Find ("egg1").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "egg2") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Pause(GameObject.Find("egg2"));
				GameObject.Find ("egg2").transform.localScale = new Vector2(1f, 1f);

			}
			// box_front is drawn together with "box" and "butter". While it is held, these three
			// are layered 12, 11, 10 (front, butter, box) so the group draws over the other
			// sprites in a fixed stacking order.
			if (gameObject.transform.name == "box_front") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				GameObject.Find("box").transform.GetComponent<Renderer> ().sortingOrder = 10 ;
				GameObject.Find("butter").transform.GetComponent<Renderer> ().sortingOrder = 11 ;
				iTween.Pause(GameObject.Find("box_front"));
				GameObject.Find ("box_front").transform.localScale = new Vector2(1f, 1f);


			}

		}


		//------------------ scene(4) --------------------------------
		if (Application.loadedLevel == 4) {
			if (gameObject.transform.name == "unbaked_out") {
				GameObject.Find("indication_2").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Pause(GameObject.Find("unbaked_out"));
				GameObject.Find ("unbaked_out").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "bakedinoven") {
				GameObject.Find("indication_3").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Pause(GameObject.Find("bakedinoven"));
				GameObject.Find ("bakedinoven").transform.localScale = new Vector2(1f, 1f);

			}

		}


		//scene_5--------------------------
		if (Application.loadedLevel == 5) {
			// The knife keeps its sorting order while held. No line in this class changes its
			// order.
			if (gameObject.transform.name == "knife") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				iTween.Pause(GameObject.Find("knife"));
				GameObject.Find ("knife").transform.localScale = new Vector2(1f, 1f);

			}

		}

		//scene_7 spatula============
		if(Application.loadedLevel == 7) {
			// In build index 7 the spatula shows no hint on press. Its successful drops in
			// OnMouseDrag still hide indication_1 or indication_2.
			if (gameObject.transform.name == "spatula") {
				iTween.Pause(GameObject.Find("spatula"));
				GameObject.Find ("spatula").transform.localScale = new Vector2(1f, 1f);

			}

		}


		//-----------------------------scene(10)-------------------------
		if (Application.loadedLevel == 10) {
			// Both items in build index 10 share the "indication_1" hint. Both go to order 12
			// while held, and on release they keep that order.
			if (gameObject.transform.name == "color_plate1") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Pause(GameObject.Find("color_plate1"));
				GameObject.Find ("color_plate1").transform.localScale = new Vector2(1f, 1f);
			}
			if (gameObject.transform.name == "boxassests") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Pause(GameObject.Find("boxassests"));
				GameObject.Find ("boxassests").transform.localScale = new Vector2(1f, 1f);
			}

		}


		//-------------scene(6) on mouse down --------------------------

		if (Application.loadedLevel == 6) {
			// Build index 6 holds four draggable items, including the objects named "2" and "3".
			// They all share "indication_1" and order 12 while held. On a successful drop each
			// gets its own final order: 11, 10, 6 and 10.
			if (gameObject.transform.name == "creamer") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Pause(GameObject.Find("creamer"));
				GameObject.Find ("creamer").transform.localScale = new Vector2(1f, 1f);
			}
			if (gameObject.transform.name == "spatula") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Pause(GameObject.Find("spatula"));
				GameObject.Find ("spatula").transform.localScale = new Vector2(1f, 1f);
			}
			if (gameObject.transform.name == "2") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Pause(GameObject.Find("2"));
				GameObject.Find ("2").transform.localScale = new Vector2(1f, 1f);
			}
			if (gameObject.transform.name == "3") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Pause(GameObject.Find("3"));
				GameObject.Find ("3").transform.localScale = new Vector2(1f, 1f);
			}

		}


		// An event with no subscribers is null, so it is only invoked when at least one handler is
		// attached.
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}

	}

	/// <summary>
	/// Called every frame while the press that began on this collider is held. The item follows the
	/// pointer first, and its new position is then checked against the drop targets. A drop
	/// therefore happens as soon as the item enters a target, without waiting for release.
	/// </summary>
	void OnMouseDrag()
	{
		// The pointer's pixel position is paired with screenPoint's z, the same depth used in
		// OnMouseDown. This keeps the offset consistent between press and drag.
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// The hit tests below use this pivot position (pointer plus offset), not the raw pointer.
		// Where the player grabbed the item therefore affects when it counts as inside a target.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
			gameObject.transform.position = curPosition;

		// The test is a 2D point-in-rectangle check against rect1's world-space renderer bounds.
		// The z value of the position is ignored.
		if (Application.loadedLevel == 2) {
			// All four comparisons are strict, so a point lying exactly on an edge is outside.
			// Example: with bounds from (-2, -1) to (2, 1), x = 1.5 and y = 0.5 is a hit, while x
			// = 2 is not. The four nested ifs act as one AND.
			if (curPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x ) {
				if (curPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {

							// Every successful drop in this method follows the same sequence. It
							// plays "click_sound", hides the hint, sets a final sorting order and
							// stops the tween. It then removes the item's Drag and collider and
							// finally tells the scene controller which item arrived.
							if (gameObject.transform.name == "sugar"  ) {
								GameObject.Find ("click_sound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer> ().enabled = false;
								// Order 3 places the dropped ingredient behind the sprites that
								// sit at higher orders, so it appears inside the target area
								// rather than on top.
								gameObject.transform.GetComponent<Renderer> ().sortingOrder = 3;
								// Stop, unlike the Pause in OnMouseDown, ends the tween, so the
								// OnMouseUp Resume path is no longer used for this item.
								iTween.Stop (GameObject.Find ("sugar"));
								// Unity's Destroy takes effect at the end of the frame, so the
								// rest of this method still runs, including the move event below.
								// Once the component is gone, OnMouseUp no longer runs for this
								// item, so the item stays where it was dropped instead of
								// returning to setPosOnUP.
								Destroy (GameObject.Find ("sugar").GetComponent<Drag> ());
								// Without the collider the item cannot be picked up again.
								Destroy (GameObject.Find ("sugar").GetComponent<BoxCollider2D> ());
								Destroy (GameObject.Find ("sugar").AddComponent<ScaleBtnEffect> ());

								// In build index 2 the controller is the script_3 component on the
								// "scene_3" object, and each ingredient calls its own method
								// there. That object must be present and active in this scene, or
								// Find returns null and this line throws.
								GameObject.Find ("scene_3").GetComponent<script_3> ().sugar ();

							} 
							if (gameObject.transform.name == "flour"  ) {
								GameObject.Find ("click_sound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer> ().enabled = false;
								gameObject.transform.GetComponent<Renderer> ().sortingOrder = 3;
								iTween.Stop (GameObject.Find ("flour"));
								Destroy (GameObject.Find ("flour").GetComponent<Drag> ());
								Destroy (GameObject.Find ("flour").GetComponent<BoxCollider2D> ());
								Destroy (GameObject.Find ("flour").AddComponent<ScaleBtnEffect> ());

								GameObject.Find ("scene_3").GetComponent<script_3> ().flour ();
							} 
							if (gameObject.transform.name == "milk"  ) {
								GameObject.Find ("click_sound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer> ().enabled = false;
								gameObject.transform.GetComponent<Renderer> ().sortingOrder = 3;
								iTween.Stop (GameObject.Find ("milk"));
								Destroy (GameObject.Find ("milk").GetComponent<Drag> ());
								Destroy (GameObject.Find ("milk").GetComponent<BoxCollider2D> ());
								Destroy (GameObject.Find ("milk").AddComponent<ScaleBtnEffect> ());

								GameObject.Find ("scene_3").GetComponent<script_3> ().milk ();
							} 
							if (gameObject.transform.name == "baking_soda"  ) {
								GameObject.Find ("click_sound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer> ().enabled = false;
								gameObject.transform.GetComponent<Renderer> ().sortingOrder = 3;
								iTween.Stop (GameObject.Find ("baking_soda"));
								Destroy (GameObject.Find ("baking_soda").GetComponent<Drag> ());
								Destroy (GameObject.Find ("baking_soda").GetComponent<BoxCollider2D> ());
								Destroy (GameObject.Find ("baking_soda").AddComponent<ScaleBtnEffect> ());

								GameObject.Find ("scene_3").GetComponent<script_3> ().soda ();
							} 
							if (gameObject.transform.name == "egg1"  ) {
								GameObject.Find ("click_sound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer> ().enabled = false;
								gameObject.transform.GetComponent<Renderer> ().sortingOrder = 3;
								iTween.Stop (GameObject.Find ("egg1"));
								Destroy (GameObject.Find ("egg1").GetComponent<Drag> ());
								Destroy (GameObject.Find ("egg1").GetComponent<BoxCollider2D> ());
								Destroy (GameObject.Find ("egg1").AddComponent<ScaleBtnEffect> ());

								GameObject.Find ("scene_3").GetComponent<script_3> ().egg1 ();
							} 
							if (gameObject.transform.name == "egg2"  ) {
								GameObject.Find ("click_sound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer> ().enabled = false;
								gameObject.transform.GetComponent<Renderer> ().sortingOrder = 3;
								iTween.Stop (GameObject.Find ("egg2"));
								Destroy (GameObject.Find ("egg2").GetComponent<Drag> ());
								Destroy (GameObject.Find ("egg2").GetComponent<BoxCollider2D> ());
								Destroy (GameObject.Find ("egg2").AddComponent<ScaleBtnEffect> ());

								GameObject.Find ("scene_3").GetComponent<script_3> ().egg2 ();
							} 
							// box_front ends at orders 4, 2 and 1 for the front, butter and box.
							// This keeps the same front-to-back stacking as while held, but moves
							// the group back among the other sprites.
							if (gameObject.transform.name == "box_front"  ) {
								GameObject.Find ("click_sound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer> ().enabled = false;
								gameObject.transform.GetComponent<Renderer> ().sortingOrder = 4;
								GameObject.Find("box").transform.GetComponent<Renderer> ().sortingOrder = 1 ;
								GameObject.Find("butter").transform.GetComponent<Renderer> ().sortingOrder = 2 ;
								iTween.Stop (GameObject.Find ("box_front"));
								Destroy (GameObject.Find ("box_front").GetComponent<Drag> ());
								Destroy (GameObject.Find ("box_front").GetComponent<BoxCollider2D> ());
								Destroy (GameObject.Find ("box_front").AddComponent<ScaleBtnEffect> ());

								GameObject.Find ("scene_3").GetComponent<script_3> ().box ();
							} 
						}	
					}		
				}		
			}	
		}


		// In build index 4 the two targets are tested separately, and each accepts only one item:
		// unbaked_out must land in rect1 and bakedinoven in rect2. Either item entering the
		// other's target does nothing.
		if (Application.loadedLevel == 4) {
			if (curPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x ) {
				if (curPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {
							if(gameObject.transform.name == "unbaked_out"  ){
								GameObject.Find ("click_sound").GetComponent<AudioSource>().Play();
								GameObject.Find ("indication_2").GetComponent<MeshRenderer>().enabled = false;
								gameObject.transform.GetComponent<Renderer>().sortingOrder = 3 ;
								iTween.Stop(GameObject.Find("unbaked_out"));
								Destroy(GameObject.Find ("unbaked_out").GetComponent<Drag> ());
								Destroy(GameObject.Find ("unbaked_out").GetComponent<BoxCollider2D> ());
								Destroy(GameObject.Find ("unbaked_out").AddComponent<ScaleBtnEffect> ());

								// The build index 4 items report to the script_5 component on the
								// "scene_5" object.
								GameObject.Find ("scene_5").GetComponent<script_5>().unbaked();
							} 
						}}}}
			// The rect2 test runs even after the rect1 test succeeds in the same frame, but it
			// only acts on "bakedinoven", so an item cannot be handled by both.
			if (curPosition.x > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.x ) {
				if (curPosition.x < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.y) {
							if(gameObject.transform.name == "bakedinoven"  ){
								GameObject.Find ("click_sound").GetComponent<AudioSource>().Play();
								GameObject.Find ("indication_3").GetComponent<MeshRenderer>().enabled = false;
								gameObject.transform.GetComponent<Renderer>().sortingOrder = 3 ;
								iTween.Stop(GameObject.Find("bakedinoven"));
								Destroy(GameObject.Find ("bakedinoven").GetComponent<Drag> ());
								Destroy(GameObject.Find ("bakedinoven").GetComponent<BoxCollider2D> ());
								Destroy(GameObject.Find ("bakedinoven").AddComponent<ScaleBtnEffect> ());

								GameObject.Find ("scene_5").GetComponent<script_5>().baked();
							} 
						}}}}


		}

		// The knife's successful drop keeps the order it already has and reports to script_6 on
		// "scene_6".
		if (Application.loadedLevel == 5) {
			if (curPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x ) {
				if (curPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {
							if(gameObject.transform.name == "knife"  ){
								GameObject.Find ("click_sound").GetComponent<AudioSource>().Play();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer>().enabled = false;
								iTween.Stop(GameObject.Find("knife"));
								Destroy(GameObject.Find ("knife").GetComponent<Drag> ());
								Destroy(GameObject.Find ("knife").GetComponent<BoxCollider2D> ());
								Destroy(GameObject.Find ("knife").AddComponent<ScaleBtnEffect> ());

								GameObject.Find ("scene_6").GetComponent<script_6>().knife();
							} 
						}}}}

		}

		// In build index 10 either item may land in rect1. Each reports to script_10 on "scene_10"
		// through its own method (color_plate1 or boxassests1).
		if (Application.loadedLevel == 10) {
			if (curPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x ) {
				if (curPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {
							if(gameObject.transform.name == "color_plate1"  ){
								GameObject.Find ("click_sound").GetComponent<AudioSource>().Play();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer>().enabled = false;
								iTween.Stop(GameObject.Find("color_plate1"));
								Destroy(GameObject.Find ("color_plate1").GetComponent<Drag> ());
								Destroy(GameObject.Find ("color_plate1").GetComponent<BoxCollider2D> ());
								Destroy(GameObject.Find ("color_plate1").AddComponent<ScaleBtnEffect> ());
								GameObject.Find ("scene_10").GetComponent<script_10> ().color_plate1 ();
							} 
							if (gameObject.transform.name == "boxassests") {
								GameObject.Find ("click_sound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer> ().enabled = false;
								iTween.Stop (GameObject.Find ("boxassests"));
								Destroy (GameObject.Find ("boxassests").GetComponent<Drag> ());
								Destroy (GameObject.Find ("boxassests").GetComponent<BoxCollider2D> ());
								Destroy (GameObject.Find ("boxassests").AddComponent<ScaleBtnEffect> ());
								GameObject.Find ("scene_10").GetComponent<script_10> ().boxassests1 ();
							}
						}
					}
				} 
			}
		}

		// In build index 7 the spatula is accepted by both rect1 and rect2. Each target hides a
		// different hint and calls a different script_7_1 method. If the position lies inside both
		// rectangles in the same frame, both branches run, because removing Drag and the collider
		// is deferred until the frame ends.
		if (Application.loadedLevel == 7) {
			if (curPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x ) {
				if (curPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {
							if(gameObject.transform.name == "spatula"  ){
								GameObject.Find ("click_sound").GetComponent<AudioSource>().Play();

								GameObject.Find ("indication_1").GetComponent<MeshRenderer>().enabled = false;
								iTween.Stop(GameObject.Find("spatula"));
								Destroy(GameObject.Find ("spatula").GetComponent<Drag> ());
								Destroy(GameObject.Find ("spatula").GetComponent<BoxCollider2D> ());
								Destroy(GameObject.Find ("spatula").AddComponent<ScaleBtnEffect> ());
								GameObject.Find ("scene_7_1").GetComponent<script_7_1>().spatularect1();
							} 
						}
					}
				}
			}
			// GameObject.Find("spatula") still finds the item here after the rect1 branch has
			// queued its components for destruction, since Destroy only removes them at the end of
			// the frame.
			if (curPosition.x > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.x ) {
				if (curPosition.x < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.y) {
							if(gameObject.transform.name == "spatula"  ){
								GameObject.Find ("click_sound").GetComponent<AudioSource>().Play();
								GameObject.Find ("indication_2").GetComponent<MeshRenderer>().enabled = false;
								iTween.Stop(GameObject.Find("spatula"));
								Destroy(GameObject.Find ("spatula").GetComponent<Drag> ());
								Destroy(GameObject.Find ("spatula").GetComponent<BoxCollider2D> ());
								Destroy(GameObject.Find ("spatula").AddComponent<ScaleBtnEffect> ());
									GameObject.Find ("scene_7_1").GetComponent<script_7_1>().spatularect2();
							} 
						}
					}
				}
			}


	}
		// Build index 6 sends each item to the script_7 component on "scene_7". The final sorting
		// orders differ per item (creamer 11, spatula 10, "2" 6, "3" 10), and they decide how the
		// layers stack once all items are dropped.
		if (Application.loadedLevel == 6) {
			if (curPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x ) {
				if (curPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {
							if(gameObject.transform.name == "creamer"  ){
								GameObject.Find ("click_sound").GetComponent<AudioSource>().Play();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer>().enabled = false;
								gameObject.transform.GetComponent<Renderer>().sortingOrder = 11 ;
								iTween.Stop(GameObject.Find("creamer"));
								Destroy(GameObject.Find ("creamer").GetComponent<Drag> ());
								Destroy(GameObject.Find ("creamer").GetComponent<BoxCollider2D> ());
								Destroy(GameObject.Find ("creamer").AddComponent<ScaleBtnEffect> ());
								GameObject.Find ("scene_7").GetComponent<script_7>().creamer();
							} 
							if(gameObject.transform.name == "spatula"  ){
												GameObject.Find ("click_sound").GetComponent<AudioSource>().Play();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer>().enabled = false;
												gameObject.transform.GetComponent<Renderer>().sortingOrder = 10 ;
												iTween.Stop(GameObject.Find("spatula"));
												Destroy(GameObject.Find ("spatula").GetComponent<Drag> ());
												Destroy(GameObject.Find ("spatula").GetComponent<BoxCollider2D> ());
												Destroy(GameObject.Find ("spatula").AddComponent<ScaleBtnEffect> ());
												GameObject.Find ("scene_7").GetComponent<script_7>().spatula();
							} 
							if(gameObject.transform.name == "2"  ){
												GameObject.Find ("click_sound").GetComponent<AudioSource>().Play();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer>().enabled = false;
												gameObject.transform.GetComponent<Renderer>().sortingOrder = 6 ;
												iTween.Stop(GameObject.Find("2"));
												Destroy(GameObject.Find ("2").GetComponent<Drag> ());
												Destroy(GameObject.Find ("2").GetComponent<BoxCollider2D> ());
												Destroy(GameObject.Find ("2").AddComponent<ScaleBtnEffect> ());
												GameObject.Find ("scene_7").GetComponent<script_7>().cake_layer2();
							} 
							if(gameObject.transform.name == "3"  ){
												GameObject.Find ("click_sound").GetComponent<AudioSource>().Play();
								GameObject.Find ("indication_1").GetComponent<MeshRenderer>().enabled = false;
												gameObject.transform.GetComponent<Renderer>().sortingOrder = 10 ;
												iTween.Stop(GameObject.Find("3"));
												Destroy(GameObject.Find ("3").GetComponent<Drag> ());
												Destroy(GameObject.Find ("3").GetComponent<BoxCollider2D> ());
												Destroy(GameObject.Find ("3").AddComponent<ScaleBtnEffect> ());
												GameObject.Find ("scene_7").GetComponent<script_7>().cake_layer3();
							}

						}}}}
		}


		// Raised after the scene handling even in the frame where the drop succeeded, so
		// subscribers cannot tell from this event alone whether the item was accepted.
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	/// <summary>
	/// Runs when the press that began on this item ends, as long as the Drag component still
	/// exists. After a successful drop the component has been destroyed, so this only handles items
	/// released outside a valid target.
	/// </summary>
	void OnMouseUp() {
		// The scene must contain an active "mouse_up" object with an AudioSource. Otherwise this
		// throws, and the snap-back below does not happen.
		GameObject.Find("mouse_up").GetComponent<AudioSource>().Play();
		// Makes the system cursor visible again, whatever its state before the release.
		Cursor.visible = true;
		// Puts the item back at the static start position recorded by the last OnMouseDown. With a
		// single pointer that is this item's own press position.
		gameObject.transform.position = setPosOnUP;
		if (Application.loadedLevel == 2) {
			if (gameObject.transform.name == "sugar") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				// In build indexes 2 and 4 the released item keeps order 12, the same as while
				// held, rather than returning to whatever order it had before the press.
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				// Continues the iTween animation paused in OnMouseDown. Together with the scale
				// reset, the item returns to its idle motion at its original place.
				iTween.Resume(GameObject.Find("sugar"));
				GameObject.Find ("sugar").transform.localScale = new Vector2(1f, 1f);
			}
			if (gameObject.transform.name == "flour") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Resume(GameObject.Find("flour"));
				GameObject.Find ("flour").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "baking_soda") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Resume(GameObject.Find("baking_soda"));
				GameObject.Find ("baking_soda").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "milk") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Resume(GameObject.Find("milk"));
				GameObject.Find ("milk").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "egg1") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Resume(GameObject.Find("egg1"));
				GameObject.Find ("egg1").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "egg2") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Resume(GameObject.Find("egg2"));
				GameObject.Find ("egg2").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "box_front") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Resume(GameObject.Find("box_front"));
				GameObject.Find ("box_front").transform.localScale = new Vector2(1f, 1f);


			}

		}
		if (Application.loadedLevel == 4) {
			if (gameObject.transform.name == "unbaked_out") {
				GameObject.Find("indication_2").GetComponent<MeshRenderer>().enabled = false;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Resume(GameObject.Find("unbaked_out"));
				GameObject.Find ("unbaked_out").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "bakedinoven") {
				GameObject.Find("indication_3").GetComponent<MeshRenderer>().enabled = false;
				gameObject.transform.GetComponent<Renderer> ().sortingOrder = 12 ;
				iTween.Resume(GameObject.Find("bakedinoven"));
				GameObject.Find ("bakedinoven").transform.localScale = new Vector2(1f, 1f);

			}


		}
		// The knife's hint is hidden and its animation resumed. Its sorting order is left as is,
		// matching OnMouseDown, which did not change it either.
		if (Application.loadedLevel == 5) {
			if (gameObject.transform.name == "knife") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				iTween.Resume(GameObject.Find("knife"));
				GameObject.Find ("knife").transform.localScale = new Vector2(1f, 1f);

			}


		}
		// In build index 6 the release only hides the hint, resumes the tween and resets the
		// scale. The order 12 set on press stays in place.
		if (Application.loadedLevel == 6) {
			if (gameObject.transform.name == "creamer") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				iTween.Resume(GameObject.Find("creamer"));
				GameObject.Find ("creamer").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "spatula") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				iTween.Resume(GameObject.Find("spatula"));
				GameObject.Find ("spatula").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "2") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				iTween.Resume(GameObject.Find("2"));
				GameObject.Find ("2").transform.localScale = new Vector2(1f, 1f);

			}
			if (gameObject.transform.name == "3") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				iTween.Resume(GameObject.Find("3"));
				GameObject.Find ("3").transform.localScale = new Vector2(1f, 1f);

			}

		}
		// In build index 10 both items hide the shared hint and resume their tween. The order 12
		// set on press is kept.
		if (Application.loadedLevel == 10) {
			if (gameObject.transform.name == "color_plate1") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				iTween.Resume(GameObject.Find("color_plate1"));
				GameObject.Find ("color_plate1").transform.localScale = new Vector2(1f, 1f);
			}
			if (gameObject.transform.name == "boxassests") {
				GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
				iTween.Resume(GameObject.Find("boxassests"));
				GameObject.Find ("boxassests").transform.localScale = new Vector2(1f, 1f);
			}
		}
		// The build index 7 spatula showed no hint on press, so release only resumes its tween and
		// resets its scale.
		if (Application.loadedLevel == 7) {
			if (gameObject.transform.name == "spatula") {
				iTween.Resume(GameObject.Find("spatula"));
				GameObject.Find ("spatula").transform.localScale = new Vector2(1f, 1f);
			}
		}
		// Fires on every release that reaches this method, whether or not the scene handling above
		// matched the item's name.
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}

}
