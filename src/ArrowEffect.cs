using UnityEngine;

public class ArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// The arrow swings its x scale back and forth toward 0.98 without stopping, which makes it
	// pulse. Only x is given, so the height stays fixed.
	iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.98
	    ,"loopType", iTween.LoopType.pingPong
	   ,"speed", 0.1f,
	 
	 "easeType",	iTween.EaseType.linear
	  ));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
