/*
 * Loops the object's scale back and forth to 1.06 on x and y, half a second each way.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		iTween.ScaleTo(this.gameObject,iTween.Hash("scale",new Vector3(1.06f,1.06f,0),"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}
}
