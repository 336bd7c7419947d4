/*
 * Runs a five-round animated sequence on the handle, sand, mask and item sprites, then reveals a
 * next button that loads scene7. The int counter holds the round number: step1 raises it and later
 * steps branch on it, so rounds 1 to 4 each choose a mask offset, an item sprite and a handle
 * target, and round 5 leaves the loop. Control passes between steps through iTween oncomplete
 * callbacks and Invoke delays, both of which name methods by string. step3 and step5 are public
 * and are not called here, so other code must call them to advance each round.
 */
using UnityEngine;
public class scene6 : MonoBehaviour
{
	/// <summary>
	/// Round number: 0 after Start runs, then 1 to 5 as step1 raises it. Only Start and step1
	/// change it.
	/// </summary>
	int counter;

	void Awake ()
	{
		// The near-zero time makes this an instant collapse of the sand to zero scale. The sand
		// stays hidden until step3 grows it back, and the empty oncomplete means no callback
		// follows.
		iTween.ScaleTo(GameObject.Find("sand"),iTween.Hash("x", 0.0f, "y", 0.0f, "time", 0.00001f, "easeType",iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget", gameObject));
	}

	void Start ()
	{
		counter = 0;
		step1();
	}

	void step1()
	{
		counter++;

		// The fifth call lands here. The handle moves to its exit spot and the chain goes on to
		// step7 instead of step2.
		if(counter==5)
		{
			iTween.MoveTo(GameObject.Find("handle"),iTween.Hash("x", 6.38f, "y", 0.59f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic,"oncomplete","step7", "oncompletetarget",gameObject));

		}
		else
		{
			iTween.MoveTo(GameObject.Find("handle"),iTween.Hash("x", 3.61f, "y", 1.56f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic,"oncomplete","step2", "oncompletetarget",gameObject));
		}
	}

	void step2()
	{
		// Opaque white makes the first arrow visible. This runs in every round, and p1 is set each
		// time.
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		// A new drag6 is added to the handle in every round, and again in step4.
		GameObject.Find("handle").AddComponent<drag6>();
		GameManager.Instance.p1 = true;
	}

	public void step3()
	{
		// Restores the sand to full size at once. step4a then waits one second before step4 runs.
		iTween.ScaleTo(GameObject.Find("sand"),iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.00001f, "easeType",iTween.EaseType.linear,"oncomplete", "step4a", "oncompletetarget", gameObject));
	}

	void step4a()
	{
		Invoke("step4",1f);
	}

	void step4()
	{
		// Only counter values 1 to 4 match. The arrow and drag setup is the same in each case;
		// only the GameManager flag differs, p2 to p5.
		if(counter==1)
		{
			GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("handle").AddComponent<drag6>();
			GameManager.Instance.p2 = true;
		}
		if(counter==2)
		{
			GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("handle").AddComponent<drag6>();
			GameManager.Instance.p3 = true;
		}
		if(counter==3)
		{
			GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("handle").AddComponent<drag6>();
			GameManager.Instance.p4 = true;
		}
		if(counter==4)
		{
			GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("handle").AddComponent<drag6>();
			GameManager.Instance.p5 = true;
		}
	}

	public void step5()
	{
		GameObject.Find("snd").GetComponent<AudioSource>().Play();

		if(counter==1)
		{
			// Round 1 example: the mask is placed at x -3.25 and then parented to the handle, so
			// it rides along as the handle glides to x -3.28 over 3 seconds. Over the same 3
			// seconds the sand shrinks to zero, and step6 runs when the move ends.
			GameObject.Find("mask").transform.localPosition = new Vector3(-3.25f,-0.89f,0);
			GameObject.Find("mask").transform.parent =  GameObject.Find("handle").transform;
			GameObject.Find("it1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			iTween.MoveTo(GameObject.Find("handle"),iTween.Hash("x", -3.28f, "y", 0.24f, "time", 3f, "easetype", iTween.EaseType.linear,"oncomplete","step6", "oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find("sand"),iTween.Hash("x", 0.0f, "y", 0.0f, "time", 3f, "easeType",iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget", gameObject));
			GameObject.Find("prt").GetComponent<ParticleSystem>().Play();

		}

		if(counter==2)
		{
			GameObject.Find("mask").transform.localPosition = new Vector3(-1.95f,-0.89f,0);
			GameObject.Find("mask").transform.parent =  GameObject.Find("handle").transform;
			GameObject.Find("it2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			iTween.MoveTo(GameObject.Find("handle"),iTween.Hash("x", -1.47f, "y", 0.24f, "time", 3f, "easetype", iTween.EaseType.linear,"oncomplete","step6", "oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find("sand"),iTween.Hash("x", 0.0f, "y", 0.0f, "time", 3f, "easeType",iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget", gameObject));
			GameObject.Find("prt").GetComponent<ParticleSystem>().Play();
		}

		if(counter==3)
		{
			GameObject.Find("mask").transform.localPosition = new Vector3(0.86f,-0.89f,0);
			GameObject.Find("mask").transform.parent =  GameObject.Find("handle").transform;
			GameObject.Find("it3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			iTween.MoveTo(GameObject.Find("handle"),iTween.Hash("x", 0.86f, "y", 0.24f, "time", 3f, "easetype", iTween.EaseType.linear,"oncomplete","step6", "oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find("sand"),iTween.Hash("x", 0.0f, "y", 0.0f, "time", 3f, "easeType",iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget", gameObject));
			GameObject.Find("prt").GetComponent<ParticleSystem>().Play();

		}

		if(counter==4)
		{
			GameObject.Find("mask").transform.localPosition = new Vector3(2.31f,-0.89f,0);
			GameObject.Find("mask").transform.parent =  GameObject.Find("handle").transform;
			GameObject.Find("it4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			iTween.MoveTo(GameObject.Find("handle"),iTween.Hash("x", 2.31f, "y", 0.59f, "time", 3f, "easetype", iTween.EaseType.linear,"oncomplete","step6", "oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find("sand"),iTween.Hash("x", 0.0f, "y", 0.0f, "time", 3f, "easeType",iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget", gameObject));
			GameObject.Find("prt").GetComponent<ParticleSystem>().Play();
		}
	}

	void step6()
	{
		// Undoes step5. It stops the particles and sound, detaches the mask and parks it at its
		// rest position, then starts the next round one second later.
		GameObject.Find("prt").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("snd").GetComponent<AudioSource>().Stop();
		GameObject.Find("mask").transform.parent =  null;
		GameObject.Find("mask").transform.localPosition = new Vector3(-3.25f,-4.31f,0);
		Invoke("step1",1f);
	}

	/// <summary>
	/// step7 and step8 together delay the end screen by 0.5 plus 0.45 seconds.
	/// </summary>
	void step7()
	{
		Invoke("step8",0.5f);
	}

	void step8()
	{
		Invoke("loadscene",0.45f);
	}

	public void loadscene()
	{
		// Shows an ad, then makes the next button visible. The button slides to (4.12, -2.7) over
		// 2 seconds, pulses its scale in a ping-pong loop, and has its tk2dButton enabled.
		TsAdsManager.ShowUnityAd();
		GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(255,255,255,255);
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.12f, "y",-2.7f, "time",2f, "easetype",iTween.EaseType.linear,"oncomplete","", "oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x", 1.02f, "y",1.02f,"loopType", iTween.LoopType.pingPong,"oncomplete","", "oncompletetarget",gameObject));
		(GameObject.Find("next").GetComponent<tk2dButton>()).enabled = true;
	}

	/// <summary>
	/// Not called in this class. It switches the button off, then loads scene7 by name.
	/// </summary>
	void nxt_btn()
	{
		(GameObject.Find("next").GetComponent<tk2dButton>()).enabled = false;
		Application.LoadLevel("scene7");	
	}

	void Update ()
	{
		// Forces landscape-left orientation on every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
