using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Tilts 5 degrees first, so the spin starts from z = 5.
		this.gameObject.transform.Rotate(new Vector3(0,0,5f));
		// At 20 degrees per second, reaching -15000 takes about 750 s.
		iTween.RotateTo(this.gameObject,iTween.Hash("z",-15000f,"speed",20f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
