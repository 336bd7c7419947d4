using UnityEngine;

/// <summary>
/// hd, the nail and handle21 go onto the target (scene16.step3).
/// </summary>
public class drag16a : drag {

	protected override string spot () {
		return "target";
	}

	protected override void dropped () {
		GameObject.Find ("scene16").GetComponent<scene16> ().step3 ();
	}
}
