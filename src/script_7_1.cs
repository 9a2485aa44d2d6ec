/*
 * Runs a short cream-spreading sequence in which the spatula alternately picks up cream and
 * spreads it onto a top, right and left area, then plays a reward animation and opens the next
 * scene. Two public entry points, spatularect2 and spatularect1, keep counters that choose which
 * cream heap is removed and which area is spread next. Each step adds ScaleBtnEffect and Drag to
 * the spatula again, swaps which of rect1 and rect2 is visible and shows one hint renderer, so the
 * player goes back and forth between the two. Spreading fades a layer sprite in by raising its
 * alpha on a repeating coroutine until it reaches 0.99.
 */
using UnityEngine;
using System.Collections;

public class script_7_1 : MonoBehaviour
{

	/// <summary>
	/// Number of spatularect2 calls; values 1 to 4 each hide a different cream heap, and higher
	/// values hide none.
	/// </summary>
	int spatularect2_counter;
	/// <summary>
	/// Number of spatularect1 calls; values 1, 2 and 3 choose the top, right and left spreading
	/// step, and later calls start nothing.
	/// </summary>
	int spatularect1_counter;

	private void Start()
	{
		// A time scale of 1.25 also shortens every WaitForSeconds in this class, so a 0.1 s wait
		// lasts 0.08 s of real time.
		Time.timeScale = 1.25f;
		// rect1 starts at zero scale, leaving only rect2 visible until spatularect2 swaps them.
		GameObject.Find("rect1").transform.localScale = new Vector2(0, 0);
		// The three layer sprites start fully transparent; the spreading coroutines raise this
		// alpha and stop once it reaches 0.99.
		GameObject.Find("top_layer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("right_layer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("left_layer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		// The next button stays disabled until the celebration coroutine enables it.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		StartCoroutine(main());
	}

	/// <summary>
	/// Waits 0.1 s, then makes the spatula interactive and shows the hint for the first step.
	/// </summary>
	IEnumerator main()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("spatula").AddComponent<ScaleBtnEffect>();
		GameObject.Find("spatula").AddComponent<Drag>();
		GameObject.Find("indication_2").GetComponent<MeshRenderer>().enabled = true;
	}

	#region first

	/// <summary>
	/// Counts the call before starting the coroutine, so the coroutine already sees the new value.
	/// </summary>
	public void spatularect2()
	{
		spatularect2_counter++;
		StartCoroutine(spatularect2_action());
	}

	IEnumerator spatularect2_action()
	{
		// Swaps the visible rect: rect2 is hidden and rect1 shown, so the following step is
		// handled by spatularect1.
		GameObject.Find("rect2").transform.localScale = new Vector2(0, 0);
		GameObject.Find("rect1").transform.localScale = new Vector2(1, 1);

		yield return new WaitForSeconds(0.1f);
		// Moves the spatula down to the cream for 0.2 s. The branch below then waits 0.4 s before
		// the swap, so the cream appears on the spatula after it arrives.
		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", 2.284, "y", 0.114f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
		// Only counts 1 to 4 hide a heap; a fifth call skips the 0.4 s wait and the cream change
		// and only moves the spatula.
		if (spatularect2_counter == 1)
		{
			yield return new WaitForSeconds(0.4f);
			GameObject.Find("spatula_cream").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("cream1").GetComponent<MeshRenderer>().enabled = false;
		}
		else if (spatularect2_counter == 2)
		{
			yield return new WaitForSeconds(0.4f);
			GameObject.Find("spatula_cream").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("cream2").GetComponent<MeshRenderer>().enabled = false;
		}
		else if (spatularect2_counter == 3)
		{
			yield return new WaitForSeconds(0.4f);
			GameObject.Find("spatula_cream").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("cream3").GetComponent<MeshRenderer>().enabled = false;
		}
		else if (spatularect2_counter == 4)
		{
			yield return new WaitForSeconds(0.4f);
			GameObject.Find("spatula_cream").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("cream4").GetComponent<MeshRenderer>().enabled = false;
		}

		// Raises the spatula to y = 1.22 at the same x. This runs straight after the swap above,
		// or at once when no branch matched.
		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", 2.284, "y", 1.22f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));

		// Adds ScaleBtnEffect and Drag again so the player can pick up the spatula for the next
		// step.
		GameObject.Find("spatula").AddComponent<ScaleBtnEffect>();
		GameObject.Find("spatula").AddComponent<Drag>();

		GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
	}
	#endregion

	#region second
	public void spatularect1()
	{
		spatularect1_counter++;
		// The counter decides the area: first call the top, second the right, third the left.
		if (spatularect1_counter == 1)
		{
			StartCoroutine(spatularect1_action());
		}
		else if (spatularect1_counter == 2)
		{
			StartCoroutine(spatularect1_2action());
		}
		else if (spatularect1_counter == 3)
		{
			StartCoroutine(spatularect1_3action());
		}
	}

	IEnumerator spatularect1_action()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", -1.2964, "y", 1.334f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.4f);
		// Shows the top patch of cream and empties the spatula, once it has reached the top area.
		GameObject.Find("top_patch").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("spatula_cream").GetComponent<MeshRenderer>().enabled = false;
		StartCoroutine(spatula_rotate());
	}

	/// <summary>
	/// Each pass starts a 0.8 s path tween but starts the next pass after 0.6 s. Alpha rises by 0.1
	/// per pass, so from 0 it takes ten passes to pass 0.99, and the eleventh pass ends the loop.
	/// </summary>
	IEnumerator spatula_rotate()
	{
		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("path", iTweenPath.GetPath("path1"), "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.6f);
		GameObject.Find("apply_cream").GetComponent<AudioSource>().Play();

		// A threshold of 0.99 rather than 1 allows for float rounding in the repeated 0.1
		// additions.
		if (GameObject.Find("top_layer").GetComponent<tk2dSprite>().color.a < 0.99f)
		{
			GameObject.Find("top_layer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("top_layer").GetComponent<tk2dSprite>().color.a + 0.1f);
			// The patch fades out by the same amount that the layer fades in.
			GameObject.Find("top_patch").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("top_patch").GetComponent<tk2dSprite>().color.a - 0.1f);
			StartCoroutine(spatula_rotate());
		}
		else
		{

			GameObject.Find("apply_cream").GetComponent<AudioSource>().Stop();
			StopCoroutine(spatula_rotate());
			// Returns the spatula to the rest point (-1.25, 2.2029) used after each spreading
			// step.
			iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", -1.25f, "y", 2.2029f, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.linear));
			GameObject.Find("spatula").AddComponent<ScaleBtnEffect>();
			GameObject.Find("spatula").AddComponent<Drag>();

			// Swaps back to rect2 and its hint, so the next action is another cream pickup through
			// spatularect2.
			GameObject.Find("rect1").transform.localScale = new Vector2(0, 0);
			GameObject.Find("rect2").transform.localScale = new Vector2(1, 1);

			GameObject.Find("indication_2").GetComponent<MeshRenderer>().enabled = true;
		}
	}
	#endregion

	#region third
	/// <summary>
	/// Moves the spatula to the right area and leaves the patch there, then strokes it four times
	/// between (0.27, -0.77) and (0.38, 0.51), 0.8 s each. spatula2_rotate fades the layer
	/// alongside these strokes.
	/// </summary>
	IEnumerator spatularect1_2action()
	{

		yield return new WaitForSeconds(0.1f);

		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", 0.4162f, "y", -0.014f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.4f);
		GameObject.Find("right_patch").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("spatula_cream").GetComponent<MeshRenderer>().enabled = false;

		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", 0.27f, "y", -0.77f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.linear));
		StartCoroutine(spatula2_rotate());

		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", 0.38f, "y", 0.51f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", 0.27f, "y", -0.77f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", 0.38f, "y", 0.51f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.linear));

	}

	/// <summary>
	/// Like spatula_rotate, but with steps of 0.2. From alpha 0 that gives five passes of 0.6 s
	/// before the else branch, so it ends about 3.6 s in, after the 3.2 s of strokes.
	/// </summary>
	IEnumerator spatula2_rotate()
	{
		Debug.Log("spatula2 rotate");

		// The sound restarts at the start of each pass, before the wait.
		GameObject.Find("apply_cream").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.6f);
		if (GameObject.Find("right_layer").GetComponent<tk2dSprite>().color.a < 0.99f)
		{
			GameObject.Find("right_layer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("right_layer").GetComponent<tk2dSprite>().color.a + 0.2f);
			GameObject.Find("right_patch").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("right_patch").GetComponent<tk2dSprite>().color.a - 0.2f);
			StartCoroutine(spatula2_rotate());
		}
		else
		{

			GameObject.Find("apply_cream").GetComponent<AudioSource>().Stop();
			StopCoroutine(spatula2_rotate());
			iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", -1.25f, "y", 2.2029f, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.linear));
			GameObject.Find("spatula").AddComponent<ScaleBtnEffect>();
			GameObject.Find("spatula").AddComponent<Drag>();

			GameObject.Find("rect1").transform.localScale = new Vector2(0, 0);
			GameObject.Find("rect2").transform.localScale = new Vector2(1, 1);

			GameObject.Find("indication_2").GetComponent<MeshRenderer>().enabled = true;

		}
	}


	/// <summary>
	/// Same pattern as the right step, but for the left area, with strokes between (-2.58, 0.41)
	/// and (-2.072, -0.149).
	/// </summary>
	IEnumerator spatularect1_3action()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", -2.072964, "y", -0.149f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.4f);
		GameObject.Find("left_patch").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("spatula_cream").GetComponent<MeshRenderer>().enabled = false;

		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", -2.58f, "y", 0.41f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.linear));
		StartCoroutine(spatula3_rotate());
		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", -2.072f, "y", -0.149f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", -2.58f, "y", 0.41f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", -2.072f, "y", -0.149f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.linear));
	}


	/// <summary>
	/// The last spreading loop: on reaching full alpha it does not re-enable the spatula or swap
	/// the rects, but starts the celebration.
	/// </summary>
	IEnumerator spatula3_rotate()
	{
		Debug.Log("spatula2 rotate3");
		GameObject.Find("apply_cream").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.6f);
		if (GameObject.Find("left_layer").GetComponent<tk2dSprite>().color.a < 0.99f)
		{
			GameObject.Find("left_layer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("left_layer").GetComponent<tk2dSprite>().color.a + 0.2f);
			GameObject.Find("left_patch").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("left_patch").GetComponent<tk2dSprite>().color.a - 0.2f);
			StartCoroutine(spatula3_rotate());
		}
		else
		{
			GameObject.Find("apply_cream").GetComponent<AudioSource>().Stop();
			StopCoroutine(spatula3_rotate());
			// The spatula goes to the rest point, then 0.6 s later slides to x = 10.
			iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", -1.25f, "y", 2.2029f, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.linear));

			yield return new WaitForSeconds(0.6f);
			iTween.MoveTo(GameObject.Find("spatula"), iTween.Hash("x", 10f, "y", 2.2029f, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.linear));
			StartCoroutine(celebration());
		}
	}
	#endregion

	#region fourth
	/// <summary>
	/// Slides and spins the next button in over 2 s. It gets its effect after 2 s and is only
	/// enabled 0.3 s after that, so it cannot be pressed while it moves.
	/// </summary>
	IEnumerator celebration()
	{
		GameObject.Find("next").GetComponent<MeshRenderer>().enabled = true;
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.65f, "time", 2f, "easetype", iTween.EaseType.easeInOutBack));
		GameObject.Find("woosh").GetComponent<AudioSource>().Play();
		// Rotating to -1080 degrees spins the button three full turns during the slide.
		iTween.RotateTo(GameObject.Find("next"), iTween.Hash("z", -1080f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		GameObject.Find("next").AddComponent<ScaleBtnEffect>();
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("final_sound").GetComponent<AudioSource>().Play();
		// The particles play for 3 s and are then stopped.
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3f);
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(0.3f);
	}

	void next()
	{
		// Loads the scene with build index 8.
		Application.LoadLevel(8);
	}
	#endregion

	/// <summary>
	/// Every frame, resets the spatula's local z to 0 and keeps x and y, so tweens and added
	/// components can only move it in the plane.
	/// </summary>
	private void Update()
	{
		GameObject.Find("spatula").transform.localPosition = new Vector3(GameObject.Find("spatula").transform.localPosition.x, GameObject.Find("spatula").transform.localPosition.y, 0);
	}

}
