using UnityEngine;

/// <summary>
/// Stops the "ham" audio and then moves scene16 on to step7.
/// </summary>
public class himg : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void hams()
	{
		GameObject.Find("ham").GetComponent<AudioSource>().Stop();
		GameObject.Find("scene16").GetComponent<scene16>().step7();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
