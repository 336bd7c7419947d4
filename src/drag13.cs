using UnityEngine;

/// <summary>
/// co and then co1 go onto Arrow1 (scene13.step3, step5).
/// </summary>
public class drag13 : drag {

	protected override string spot () {
		return "Arrow1";
	}

	protected override void dropped () {
		if (name == "co")
			GameObject.Find ("scene13").GetComponent<scene13> ().step3 ();
		else
			GameObject.Find ("scene13").GetComponent<scene13> ().step5 ();
	}
}
