using UnityEngine;

/// <summary>
/// Each piece goes onto the round's background, bg1 or bg2 (scene15.step3).
/// </summary>
public class drag15 : drag {

	protected override string spot () {
		return "bg" + GameManager.Instance.count;
	}

	protected override void dropped () {
		GameObject.Find ("scene15").GetComponent<scene15> ().step3 ();
	}
}
