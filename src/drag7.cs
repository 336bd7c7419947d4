using UnityEngine;

/// <summary>
/// Each item goes onto Arrow1 and brings the next (scene7.step3).
/// </summary>
public class drag7 : drag {

	protected override string spot () {
		return "Arrow1";
	}

	protected override void dropped () {
		GameObject.Find ("scene7").GetComponent<scene7> ().step3 ();
	}
}
