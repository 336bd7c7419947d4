using UnityEngine;

/// <summary>
/// The items and the slip go into the bag (scene5.step5, step10); the dollar goes onto the target
/// (step9).
/// </summary>
public class drag5 : drag {

	protected override string spot () {
		return name == "dolar" ? "target" : "bag";
	}

	protected override void dropped () {
		scene5 scene = GameObject.Find ("scene5").GetComponent<scene5> ();
		if (name == "dolar")
			scene.step9 ();
		else if (name == "slip")
			scene.step10 ();
		else
			scene.step5 ();
	}
}
