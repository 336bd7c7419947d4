using UnityEngine;

/// <summary>
/// The shopping items go into the cart (trol): the first four report scene4.step3 to step6, the
/// food items step9 to step12.
/// </summary>
public class drag4 : drag {

	static readonly string[] items = { "cap2", "shoe2", "fbal2", "purse3", "cake", "bread", "burger", "donut" };

	protected override string spot () {
		return "trol";
	}

	protected override void dropped () {
		int i = System.Array.IndexOf (items, name);
		GameObject.Find ("scene4").SendMessage ("step" + (i < 4 ? i + 3 : i + 5));
	}
}
