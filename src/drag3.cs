using UnityEngine;

/// <summary>
/// Items it1 to it10 go onto the target; itN reports scene3.step(10+N).
/// </summary>
public class drag3 : drag {

	protected override string spot () {
		return "target";
	}

	protected override void dropped () {
		GameObject.Find ("scene3").SendMessage ("step" + (10 + int.Parse (name.Substring (2))));
	}
}
