using UnityEngine;

/// <summary>
/// What every drag script shares. While pressed, the object follows the pointer. Released with its
/// collider over its drop spot's collider, the script removes itself, hides the spot if it is an
/// arrow and calls the scene's step; released anywhere else, the object goes back to where it was
/// picked up. A script with no drop spot leaves the drop to a trigger script on the target.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class drag : MonoBehaviour {

	Vector3 start;
	Vector3 offset;

	protected virtual string spot () {
		return null;
	}

	protected virtual void dropped () {
	}

	void OnMouseDown () {
		start = transform.position;
		offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}

	void OnMouseDrag () {
		transform.position = Camera.main.ScreenToWorldPoint (Input.mousePosition) + offset;
	}

	void OnMouseUp () {
		string place = spot ();
		GameObject target = place == null ? null : GameObject.Find (place);
		if (target != null && GetComponent<BoxCollider> ().bounds.Intersects (target.GetComponent<BoxCollider> ().bounds)) {
			Destroy (this);
			if (target.name.StartsWith ("Arrow"))
				target.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			dropped ();
		} else {
			transform.position = start;
		}
	}
}
