using UnityEngine;

/// <summary>
/// Pieces a1 to a6 go into the bin (scene14.step2 with the piece).
/// </summary>
public class drag14 : drag {

	protected override string spot () {
		return "bin";
	}

	protected override void dropped () {
		GameObject.Find ("scene14").GetComponent<scene14> ().step2 (gameObject);
	}
}
