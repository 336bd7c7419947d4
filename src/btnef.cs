/*
 * Tilts its object 5 degrees about z, then uses iTween to swing it back and forth between that
 * tilt and -5 degrees without end.
 */
using UnityEngine;

public class btnef : MonoBehaviour
{
	private void Start()
	{
		base.gameObject.transform.Rotate(new Vector3(0f, 0f, 5f));
		iTween.RotateTo(base.gameObject, iTween.Hash(new object[]
		{
			"z",
			-5f,
			"loopType",
			iTween.LoopType.pingPong,
			"speed",
			5f,
			"easeType",
			iTween.EaseType.linear
		}));
	}

	private void Update()
	{
	}
}
