/*
 * Runs two drag rounds tracked by the shared GameManager counter: a1–a6 become draggable, and six
 * step2 calls each send one object into "bin". A second later step3 resets the counter and enables
 * item1–item5, and five step4 calls reveal the pulsing "next" button, which loads scene2.
 */
using UnityEngine;

public class scene14 : MonoBehaviour {
	// Use this for initialization
	void Start () {
				GameManager.Instance.counter = 0;
step1();
	}
	
	void step1()
	{
		// i runs 1 to 6, so the loop covers a1 through a6.
		for(int i=1;i<7;i++)
		{
			GameObject.Find("a"+i).AddComponent<drag14>();
			GameObject.Find("a"+i).AddComponent<ScaleBtnEffect>();
		}

	}
public void step2(GameObject obj)
	{
		GameManager.Instance.counter++;
		// Reparenting before the local move makes the x 0, y 0 target the centre of "bin".
		obj.transform.parent = GameObject.Find("bin").transform;
		iTween.RotateTo(obj, iTween.Hash("z",1080, "time", 
	              0.5f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo(obj, iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		// Only the sixth call schedules step3.
		if(GameManager.Instance.counter == 6)
		{
			Invoke("step3",1f);
		}

	}
void step3()
	{
        Debug.Log("stwp3");
		GameManager.Instance.counter = 0;
		// Five items here, which is why step4 waits for a count of 5.
		for(int i=1;i<6;i++)
		{
			GameObject.Find("item"+i).AddComponent<drag14a>();
			GameObject.Find("item"+i).AddComponent<ScaleBtnEffect>();
		}
	}
	public void step4()
	{
		GameManager.Instance.counter++;
		if(GameManager.Instance.counter == 5)
		{
			Invoke("loadscene",0.5f);
		}
	}
	void loadscene()
	{
		GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,255f);
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.07f,"y",1.07f,"loopType",iTween.LoopType.loop,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
	}
	void nxt_btn()
	{
		// Sets the flag only while it is still 0, leaving any other stored value unchanged.
		if(PlayerPrefs.GetInt("level8_saves")==0)
			PlayerPrefs.SetInt("level8_saves",1);

		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		Application.LoadLevel("scene2");
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
