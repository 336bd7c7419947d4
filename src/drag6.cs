using UnityEngine;

/// <summary>
/// The handle fills at Arrow1 while p1 is set (scene6.step3, clearing p1) and pours at Arrow2
/// otherwise (step5).
/// </summary>
public class drag6 : drag {

	protected override string spot () {
		return GameManager.Instance.p1 ? "Arrow1" : "Arrow2";
	}

	protected override void dropped () {
		if (GameManager.Instance.p1) {
			GameManager.Instance.p1 = false;
			GameObject.Find ("scene6").GetComponent<scene6> ().step3 ();
		} else {
			GameObject.Find ("scene6").GetComponent<scene6> ().step5 ();
		}
	}
}
