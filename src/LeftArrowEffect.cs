using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Moves 0.2 units right of the start position and back, forever, with z forced to 0.
		iTween.MoveTo(this.gameObject,iTween.Hash("position", new Vector3(this.gameObject.transform.position.x+0.2f, this.gameObject.transform.position.y , 0f), "easeType", iTween.EaseType.easeOutSine,"time", 0.5f,"loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
