using UnityEngine;

/// <summary>
/// The hammer goes onto the nail (scene16.step6); the glue goes onto the target (step11).
/// </summary>
public class drag16 : drag {

	protected override string spot () {
		return name == "hammer" ? "nail" : "target";
	}

	protected override void dropped () {
		if (name == "hammer")
			GameObject.Find ("scene16").GetComponent<scene16> ().step6 ();
		else
			GameObject.Find ("scene16").GetComponent<scene16> ().step11 ();
	}
}
