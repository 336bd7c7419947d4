using UnityEngine;

/// <summary>
/// The handle goes onto Arrow1 and runs step4, step4a, step4b or step4c of scene8 for the round's
/// flag p1 to p4, clearing it; coin1 to coin4 go into the bowl (step8 to step11). inst has no drop
/// spot: jcollider1 on the box takes it.
/// </summary>
public class drag8 : drag {

	protected override string spot () {
		if (name == "handle")
			return "Arrow1";
		return name.StartsWith ("coin") ? "bowl" : null;
	}

	protected override void dropped () {
		scene8 scene = GameObject.Find ("scene8").GetComponent<scene8> ();
		if (name != "handle") {
			scene.gameObject.SendMessage ("step" + (7 + int.Parse (name.Substring (4))));
		} else if (GameManager.Instance.p1) {
			GameManager.Instance.p1 = false;
			scene.step4 ();
		} else if (GameManager.Instance.p2) {
			GameManager.Instance.p2 = false;
			scene.step4a ();
		} else if (GameManager.Instance.p3) {
			GameManager.Instance.p3 = false;
			scene.step4b ();
		} else if (GameManager.Instance.p4) {
			GameManager.Instance.p4 = false;
			scene.step4c ();
		}
	}
}
