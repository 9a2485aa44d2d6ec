/*
 * Ping-pongs x and y scale to 0.1 above their values at Start, half a second each way, with
 * elastic easing.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		iTween.ScaleTo(this.gameObject,iTween.Hash("x",this.gameObject.transform.localScale.x+0.1f,"y",this.gameObject.transform.localScale.y+0.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));

	}
}
