/*
 * Plays a scripted scene as a chain of iTween moves: each move names the next method of this
 * object as its oncomplete, and Invoke adds short pauses between steps. Every step finds its
 * objects by name through GameObject.Find. A coin handler runs a branch that first sets one of
 * p1–p4 and later one of p11–p14 on GameManager.Instance; final waits until p11–p14 are all set,
 * then moves the bowl and makes the four coins draggable. step8–step11 set p15–p18, steplast waits
 * for all four before showing the next button, and nxt_btn saves progress in PlayerPrefs and loads
 * another scene.
 */
using UnityEngine;

public class scene8: MonoBehaviour
{
	 /// <summary>
	 /// Counts calls to step1: Start makes the first call (1), and each step6 variant invokes step1
	 /// again, so the fourth finished branch takes it to 5, and that pass skips the inst move, so
	 /// step2 does not run again.
	 /// </summary>
	 private int counter;
	void Start () 
	{
		counter = 0;
		// Moves the ship back and forth forever over 20 seconds at constant speed; the empty
		// oncomplete name means no callback is wanted.
		iTween.MoveTo (GameObject.Find ("ship"),iTween.Hash("x",-5.48f,"y",2.06f,"time",20f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		step1();
	}

	void step1()
	{
		// Sets alpha to 0 on every pass, hiding sand and green; each coin_N handler sets green
		// back to alpha 1.
		GameObject.Find ("sand").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("green").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,0f);

		counter++;
		if (counter == 5) 
		{
		} 
		else 
			{
			// When this 1-second elastic move ends, iTween calls step2 on this object, because
			// oncompletetarget is this gameObject.
			iTween.MoveTo (GameObject.Find ("inst"),iTween.Hash("x",2.82f,"y",0.01966f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step2","oncompletetarget",gameObject));	
		}
	}

	void step2()
	{
		// Turns on the box collider and shows Arrow1, then adds a drag8 component to inst, one
		// more each pass.
		GameObject.Find("box").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find("inst").AddComponent<drag8>();
	}
	/// <summary>
	/// Public entry for the first coin: shows green, then runs ncoin_1 after 1 second; coin_2 to
	/// coin_4 do the same with their own follow-up methods.
	/// </summary>
	public void coin_1()
	{
		GameObject.Find ("green").GetComponent<tk2dSprite> ().color=new Color (1f, 1f, 1f, 1f);
		Invoke ("ncoin_1", 1f);
	}
	void ncoin_1()
	{
		iTween.MoveTo (GameObject.Find ("inst"),iTween.Hash("x",7.49f,"y",-1.76f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		// Both moves take 2 seconds, but only the handle's move has a callback; the name given
		// here picks the branch: step3 for coin_1, then step3a, step3b and step3c for coins 2 to
		// 4.
		iTween.MoveTo (GameObject.Find("handle"),iTween.Hash("x",3.76f,"y",1.05f,"time",2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step3","oncompletetarget",gameObject));
	}

	public void coin_2()
	{
		GameObject.Find ("green").GetComponent<tk2dSprite> ().color=new Color (1f, 1f, 1f, 1f);
		Invoke ("ncoin_2", 1f);
	}
	void ncoin_2()
	{
		iTween.MoveTo (GameObject.Find ("inst"),iTween.Hash("x",7.49f,"y",-1.76f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.MoveTo (GameObject.Find("handle"),iTween.Hash("x",3.76f,"y",1.05f,"time",2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step3a","oncompletetarget",gameObject));
	}

	public void coin_3()
	{
		GameObject.Find ("green").GetComponent<tk2dSprite> ().color=new Color (1f, 1f, 1f, 1f);
		Invoke ("ncoin_3", 1f);
	}
	void ncoin_3()
	{
		iTween.MoveTo (GameObject.Find ("inst"),iTween.Hash("x",7.49f,"y",-1.76f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.MoveTo (GameObject.Find("handle"),iTween.Hash("x",3.76f,"y",1.05f,"time",2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step3b","oncompletetarget",gameObject));
	}

	public void coin_4()
	{
		GameObject.Find ("green").GetComponent<tk2dSprite> ().color=new Color (1f, 1f, 1f, 1f);
		Invoke ("ncoin_4", 1f);
	}
	void ncoin_4()
	{
		iTween.MoveTo (GameObject.Find ("inst"),iTween.Hash("x",7.49f,"y",-1.76f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.MoveTo (GameObject.Find("handle"),iTween.Hash("x",3.76f,"y",1.05f,"time",2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step3c","oncompletetarget",gameObject));
	}

	void step3()
	{
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find("handle").AddComponent<drag8>();
		// Marks the first branch as started; step6 later sets p11 for the same branch.
		GameManager.Instance.p1 = true;
	}

	/// <summary>
	/// Public so other code can end the coin1 branch: it turns off coin1's collider and calls step5
	/// after 1 second.
	/// </summary>
	public void step4()
	{
		GameObject.Find ("coin1").GetComponent<BoxCollider> ().enabled = false;
		Invoke ("step5", 1f);
	}
	void step5()
	{
		iTween.MoveTo (GameObject.Find("handle"),iTween.Hash("x",6.46f,"y",-1.76f,"time",1f,"easetype",iTween.EaseType.easeInElastic,"oncomplete","step6","oncompletetarget",gameObject));
	}

	void step6()
	{
		Debug.Log ("step6");
		// Branch flags are paired like this: coin1 sets p11, coin2 sets p13 in step6a, coin3 sets
		// p12 in step6b, and coin4 sets p14 in step6c; final needs all four, so the order in which
		// they are set does not matter.
		GameManager.Instance.p11 = true;
		// Both calls fire after 1 second: final checks whether the four branches are done, and
		// step1 hides sand and green again and moves inst in for the next coin.
		Invoke ("final", 1f);
		Invoke ("step1", 1f);
	}

	void step3c()
	{
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find("handle").AddComponent<drag8>();
		GameManager.Instance.p4 = true;
	}
	public void step4c()
	{
		GameObject.Find ("coin4").GetComponent<BoxCollider> ().enabled = false;
		Invoke ("step5c", 1f);
	}
	void step5c()
	{
		iTween.MoveTo (GameObject.Find("handle"),iTween.Hash("x",6.46f,"y",-1.76f,"time",1f,"easetype",iTween.EaseType.easeInElastic,"oncomplete","step6c","oncompletetarget",gameObject));
	}

	void step6c()
	{
		Debug.Log ("step6c");
		GameManager.Instance.p14 = true;
		Invoke ("final", 1f);
		Invoke ("step1", 1f);
	}

	void step3a()
	{
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find("handle").AddComponent<drag8>();
		GameManager.Instance.p2 = true;
	}

	public void step4a()
	{
		GameObject.Find ("coin2").GetComponent<BoxCollider> ().enabled = false;
		Invoke ("step5a", 1f);
	}
	void step5a()
	{
		iTween.MoveTo (GameObject.Find("handle"),iTween.Hash("x",6.46f,"y",-1.76f,"time",1f,"easetype",iTween.EaseType.easeInElastic,"oncomplete","step6a","oncompletetarget",gameObject));
	}

	void step6a()
	{
		Debug.Log ("step6");
		GameManager.Instance.p13 = true;
		Invoke ("final", 1f);
		Invoke ("step1", 1f);
	}
	void step3b()
	{
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find("handle").AddComponent<drag8>();
		GameManager.Instance.p3 = true;
	}

	public void step4b()
	{
		GameObject.Find ("coin3").GetComponent<BoxCollider>().enabled = false;
		Invoke ("step5b", 1f);
	}

	void step5b()
	{
		iTween.MoveTo (GameObject.Find("handle"),iTween.Hash("x",6.46f,"y",-1.76f,"time",1f,"easetype",iTween.EaseType.easeInElastic,"oncomplete","step6b","oncompletetarget",gameObject));
	}
	void step6b()
	{
		Debug.Log ("step6");
		GameManager.Instance.p12 = true;
		Invoke ("final", 1f);
		Invoke ("step1", 1f);
	}
	/// <summary>
	/// Does nothing until p11, p12, p13 and p14 are all true, so the first three branch endings
	/// only log.
	/// </summary>
	void final()
	{
		Debug.Log ("finlaee");
		if (GameManager.Instance.p11 && GameManager.Instance.p12 && GameManager.Instance.p13 && GameManager.Instance.p14) 
		{
			iTween.MoveTo (GameObject.Find ("cloud"),iTween.Hash("x",-5.78f,"y",2.55f,"time",20f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));

			// Clears the four flags right away, so a later call to final cannot start the bowl
			// move a second time.
			GameManager.Instance.p11 = false;
			GameManager.Instance.p12 = false;
			GameManager.Instance.p13 = false;
			GameManager.Instance.p14 = false;
			Debug.Log ("finlaee223232");
			// When the bowl arrives, step7 runs and opens the second phase.
			iTween.MoveTo (GameObject.Find ("bowl"),iTween.Hash("x",3.31f,"y",-1.17f,"time",1f,"easetype",iTween.EaseType.easeInElastic,"oncomplete","step7","oncompletetarget",gameObject));
			GameManager.Instance.design = 0;


		}
	}

	void step7()
	{
			// Each coin pulses in scale without end (pingPong), gets its collider back and gets a
			// drag8, so all four can be dragged again.
			iTween.ScaleTo(GameObject.Find("coin1"),iTween.Hash("x",1.07f,"y",1.07f,"loopType",iTween.LoopType.pingPong,"oncomplete","","oncompletetarget",gameObject));
		GameObject.Find("coin1").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("coin1").AddComponent<drag8>();
		iTween.ScaleTo(GameObject.Find("coin2"),iTween.Hash("x",1.07f,"y",1.07f,"loopType",iTween.LoopType.pingPong,"oncomplete","","oncompletetarget",gameObject));
		GameObject.Find("coin2").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("coin2").AddComponent<drag8>();
		iTween.ScaleTo(GameObject.Find("coin3"),iTween.Hash("x",1.07f,"y",1.07f,"loopType",iTween.LoopType.pingPong,"oncomplete","","oncompletetarget",gameObject));
		GameObject.Find("coin3").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("coin3").AddComponent<drag8>();
		iTween.ScaleTo(GameObject.Find("coin4"),iTween.Hash("x",1.07f,"y",1.07f,"loopType",iTween.LoopType.pingPong,"oncomplete","","oncompletetarget",gameObject));
		GameObject.Find("coin4").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("coin4").AddComponent<drag8>();
	}
	/// <summary>
	/// step8 to step11 each set one of p15–p18 and check again after 0.5 seconds; calling the same
	/// one twice only sets its flag again.
	/// </summary>
	public void step8()
	{
		GameManager.Instance.p15 = true;
		Invoke("steplast",0.5f);
	}
	public void step9()
	{
		GameManager.Instance.p16 = true;
		Invoke("steplast",0.5f);
	}
	public void step10()
	{
		GameManager.Instance.p17 = true;
		Invoke("steplast",0.5f);
	}
	public void step11()
	{
		GameManager.Instance.p18 = true;
		Invoke("steplast",0.5f);
	}
	void steplast()
	{
		Debug.Log ("step9");
		// Goes on only when all four flags are set; it then clears them, so the bowl's exit move
		// and loadscene run once per complete set.
		if (GameManager.Instance.p15 && GameManager.Instance.p16 && GameManager.Instance.p17 && GameManager.Instance.p18) 
		{
			GameManager.Instance.p15 = false;
			GameManager.Instance.p16 = false;
			GameManager.Instance.p17 = false;
			GameManager.Instance.p18 = false;
			iTween.MoveTo (GameObject.Find ("bowl"),iTween.Hash("x",6.31f,"y",-1.17f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","loadscene","oncompletetarget",gameObject));
		}
	}
	void loadscene()
	{
		// Plays the greeting sound, then makes the next button visible, pulsing and clickable.
		GameObject.Find("greet1").GetComponent<AudioSource>().Play();
		GameObject.Find ("next").GetComponent<tk2dSprite> ().color = new Color (255f, 255f, 255f, 255f);
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.07f,"y",1.07f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
		GameObject.Find("next").GetComponent<tk2dButton> ().enabled = true;
	}

	void nxt_btn()
	{
		// GetInt returns 0 when the key is missing, so the first finish writes 1, and later
		// finishes leave the stored value as it is.
		if(PlayerPrefs.GetInt("level5_saves") == 0)
		{
			PlayerPrefs.SetInt("level5_saves",1);
		}
		// Turns the button off before the level load, so it cannot be used a second time.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		Application.LoadLevel("scene2");
	}
void Update () 
{
	// Sets landscape-left orientation again on every frame.
	Screen.orientation=ScreenOrientation.LandscapeLeft;
}
}
