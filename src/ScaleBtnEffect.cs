using UnityEngine;

/// <summary>
/// Pulses the object's scale up to 1.07 and back until the tween is stopped.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.07f, "y", 1.07f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
	}
}
