/*
 * Runs six rounds in which item1 to item6 in turn spring to the same spot and get a drag7
 * component. After the last round it plays a greeting and reveals a next button that returns to
 * scene2. The round number lives in GameManager.Instance.design. The public step3 is not called
 * here, so other code must call it to start the next round.
 */
using UnityEngine;
public class scene7 : MonoBehaviour
{
	void Start ()
	{
		GameManager.Instance.design = 0;
		step1();
	}

	void step1()
	{
		GameManager.Instance.design++;

		// A value of 7 means items 1 to 6 have each had their round.
		if(GameManager.Instance.design==7)
		{
			Invoke("step4",0.5f);
		}
		else
		{
			iTween.MoveTo(GameObject.Find("item" +  GameManager.Instance.design),iTween.Hash("x", 3.46f, "y", -1.76f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic,"oncomplete","step2", "oncompletetarget",gameObject));
		}
	}

	void step2()
	{
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("item" + GameManager.Instance.design).AddComponent<drag7>();
	}

	public void step3()
	{
		Invoke("step1",1f);
	}

	void step4()
	{
		Invoke("loadscene",1f);
	}

	void loadscene()
	{
		GameObject.Find("greet1").GetComponent<AudioSource>().Play();
		GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(255,255,255,255);
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.12f, "y",-2.7f, "time",2f, "easetype",iTween.EaseType.linear,"oncomplete","", "oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x", 1.092f, "y",1.092f,"loopType", iTween.LoopType.pingPong,"oncomplete","", "oncompletetarget",gameObject));
		(GameObject.Find("next").GetComponent<tk2dButton>()).enabled = true;
	}

	void nxt_btn()
	{
		// Sets level4_saves to 1 the first time this is reached; later visits leave it unchanged.
		if(PlayerPrefs.GetInt("level4_saves")==0)
		{
			PlayerPrefs.SetInt("level4_saves",1);
		}

		(GameObject.Find("next").GetComponent<tk2dButton>()).enabled = false;
		Application.LoadLevel("scene2");	
	}

	void Update ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
