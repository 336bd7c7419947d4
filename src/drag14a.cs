using UnityEngine;

/// <summary>
/// Items item1 to item5 go onto the target (scene14.step4).
/// </summary>
public class drag14a : drag {

	protected override string spot () {
		return "target";
	}

	protected override void dropped () {
		GameObject.Find ("scene14").GetComponent<scene14> ().step4 ();
	}
}
