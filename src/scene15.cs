/*
 * Plays two rounds of eleven drags, counting rounds in GameManager.count and drags in counter.
 * step1 advances the round and slides that round's bg and items panels into view, and the bg
 * tween's completion calls step2 to make the round's objects draggable. Each step3 call counts one
 * drag, and the eleventh slides the bg back up with step1 as its callback. On the third step1 call
 * the "next" button is shown instead, and nxt_btn records level9_saves and loads scene2.
 */
using UnityEngine;

public class scene15 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GameManager.Instance.count = 0;
		GameManager.Instance.counter = 0;
step1();
	}
	
	void step1()
	{
		// Reset here so each round's step3 count starts again from zero.
		GameManager.Instance.counter = 0;
		GameManager.Instance.count++;
		if(GameManager.Instance.count==1)
		{
		iTween.MoveTo(GameObject.Find("bg"+GameManager.Instance.count),iTween.Hash("x", 0f, "y", 1.3f, "time", 1f, "easetype", iTween.EaseType.linear, 
               "oncomplete", "step2", "oncompletetarget", gameObject));

		// Only the bg tween carries the step2 callback, so the drag setup runs once per round.
		iTween.MoveTo(GameObject.Find("items"+GameManager.Instance.count),iTween.Hash("x", 0f, "y", -1.87f, "time", 1f, "easetype", iTween.EaseType.linear, 
               "oncomplete", string.Empty, "oncompletetarget", gameObject));
		}
		if(GameManager.Instance.count==2)
		{
			iTween.MoveTo(GameObject.Find("bg"+GameManager.Instance.count),iTween.Hash("x", 0f, "y", 1.3f, "time", 1f, "easetype", iTween.EaseType.linear, 
	               "oncomplete", "step2", "oncompletetarget", gameObject));
			
			iTween.MoveTo(GameObject.Find("items"+GameManager.Instance.count),iTween.Hash("x", 0f, "y", -1.87f, "time", 1f, "easetype", iTween.EaseType.linear, 
	               "oncomplete", string.Empty, "oncompletetarget", gameObject));
		}
		if(GameManager.Instance.count==3)
		{
			Invoke("loadscene",0.1f);
		}
	}
	void step2()
	{
		if(GameManager.Instance.count == 1)
		{
		// i from 1 to 11 matches the 11 drags that step3 waits for.
		for(int i=1;i<12;i++)
		{
				Debug.Log("value of i :"+i);
			GameObject.Find("item"+i).AddComponent<drag15>();
			GameObject.Find("item"+i).AddComponent<ScaleBtnEffect>();
		}
		}
		else if(GameManager.Instance.count == 2)
		{
			for(int i=1;i<12;i++)
			{
				GameObject.Find("a"+i).AddComponent<drag15>();
				GameObject.Find("a"+i).AddComponent<ScaleBtnEffect>();
			}
		}
	}
	public void step3()
	{
		GameManager.Instance.counter++;
		Debug.Log("counter"+GameManager.Instance.counter);
		// With count at 2, the returning panel is "bg2", and its callback raises count to 3, which
		// leads to loadscene.
		if(GameManager.Instance.counter == 11)
		{
			iTween.MoveTo(GameObject.Find("bg"+GameManager.Instance.count),iTween.Hash("x", 0f, "y", 5.81f,"time", 1f, "easetype", iTween.EaseType.linear,
			               					"oncomplete", "step1", "oncompletetarget", gameObject));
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
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		if(PlayerPrefs.GetInt("level9_saves")==0)
			PlayerPrefs.SetInt("level9_saves",1);
		
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		Application.LoadLevel("scene2");
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
