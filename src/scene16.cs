/*
 * Runs one puzzle scene as a chain of steps. Each button handler or iTween "oncomplete" callback,
 * which names a method on this object, makes the next object tappable or draggable.
 * GameManager.Instance.count is the shared progress counter, and step2 and step3 branch on it, so
 * each call moves on to a different stage depending on its value. The chain ends in loadscene,
 * which shows the next button that saves progress and loads scene2.
 */
using UnityEngine;

public class scene16 : MonoBehaviour {
	void Awake()
	{
		// Shrinks "drop" to zero scale almost at once, so it stays hidden until step12 grows it
		// back.
		iTween.ScaleTo(GameObject.Find("drop"), iTween.Hash("x",0f, "y",0f,"time", 0.00001f,
			                                    "easeType", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		
	}
	// Use this for initialization
	void Start () {
		// step2 and step3 read this counter to choose a stage, so it must start at zero here.
		GameManager.Instance.count = 0;
		step1 ();
	}
	void step1()
	{
		// Makes the boat tappable and adds the pulse effect that btn_boat later stops and removes.
		GameObject.Find ("boat").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("boat").AddComponent<ScaleBtnEffect>();
	}
	
	void btn_boat()
	{
		// Disables the button first, so a second tap can't start the move again, and stops the
		// pulse tween before its component is destroyed.
		GameObject.Find ("boat").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("boat"));
		Destroy (GameObject.Find ("boat").GetComponent<ScaleBtnEffect>());
		// When bg1 reaches the origin, step2 runs and raises count from 0 to 1.
		iTween.MoveTo (GameObject.Find ("bg1"), iTween.Hash ("x",0f,"y",0f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step2","oncompletetarget",gameObject));
		GameObject.Find ("boat").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0f);
		GameObject.Find ("crack1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("boat").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0f);
		GameObject.Find ("crack2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
	}
	void step2()
	{
		// Raises count and then acts on the new value, so counts 3 and 5 match no branch. For
		// example, the call after btn_boat gives 1 (hd becomes draggable), the call from step3 at
		// count 1 gives 2 (nail becomes draggable), and the call from step12 at count 3 gives 4.
		GameManager.Instance.count++;
		Debug.Log ("step2 vakue of count :"+GameManager.Instance.count);
		
		if (GameManager.Instance.count ==1) 
		{
			GameObject.Find ("hd").AddComponent<ScaleBtnEffect>();
			GameObject.Find ("hd").AddComponent<drag16a>();
		}
		if (GameManager.Instance.count ==2) 
		{
			GameObject.Find ("nail").AddComponent<ScaleBtnEffect>();
			GameObject.Find ("nail").AddComponent<drag16a>();
		}
		if (GameManager.Instance.count ==4)
		{
			// Bumps count from 4 to 5 at once, so the next step3 call takes its count-5 branch,
			// which ends the scene.
			GameManager.Instance.count++;
			iTween.MoveTo(GameObject.Find("glue"),iTween.Hash("x",-6f, "y",GameObject.Find ("glue").transform.position.y, 
				"time",1f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject));
			GameObject.Find ("handle21").AddComponent<ScaleBtnEffect>();
			GameObject.Find ("handle21").AddComponent<drag16a>();
		}
	}
	
	public void step3()
	{
		// Only one branch runs per call, because nothing here changes count. At count 1 the nail
		// slides into place, and step2 then makes it draggable.
		if (GameManager.Instance.count == 1) {
			iTween.MoveTo(GameObject.Find ("nail"),iTween.Hash("x",-3.97f, "y",0.268f,
				"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step2","oncompletetarget",gameObject));
		}
		if (GameManager.Instance.count == 2) 
		{
			// At count 2, btn1 becomes tappable; its handler brings in the hammer.
			GameObject.Find ("btn1").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("btn1").AddComponent<ScaleBtnEffect>();
		}
		if (GameManager.Instance.count == 3) 
		{
			// Count 3 is reached through step9, and bg2's slide in btn_handle calls step3 with it.
			// btn2 then opens the glue stage.
			GameObject.Find ("btn2").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("btn2").AddComponent<ScaleBtnEffect>();
		}
		if ( GameManager.Instance.count == 5)
		{
			GameObject.Find("drop").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			// Waits half a second before step13 slides bg2 away.
			Invoke ("step13",0.5f);
		}
	}
	void step4()
	{
		
	}
	void btn_btn1()
	{
		iTween.Stop (GameObject.Find ("btn1"));
		// Scales btn1 back to full size, because the stopped pulse can leave it mid-scale.
		iTween.ScaleTo(GameObject.Find("btn1"),iTween.Hash ("x",1f,"y",1f,"easeType", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		GameObject.Find ("btn1").GetComponent<tk2dButton>().enabled = false;
		Destroy (GameObject.Find ("btn1").GetComponent<ScaleBtnEffect>());
		// The hammer goes to the same spot as the nail in step3; step5 then makes it draggable.
		iTween.MoveTo(GameObject.Find ("hammer"),iTween.Hash("x",-3.97f, "y",0.268f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step5","oncompletetarget",gameObject));
		
	}
	void step5()
	{
		GameObject.Find ("hammer").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("hammer").AddComponent<drag16>();
	}
	public void step6()
	{
		// Starts the hammer animation and sound, and plays the nail animation 0.2 s later.
		GameObject.Find ("hammer").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("ham").GetComponent<AudioSource>().Play();
		Invoke ("naiulanim",0.2f);
	}
	void naiulanim()
	{
		GameObject.Find ("naila").GetComponent<tk2dSpriteAnimator>().Play();
	}
	public void step7()
	{
		// Slides the hammer off to x = -6, after which step8 lowers bg1 and step9a brings the boat
		// back.
		iTween.MoveTo(GameObject.Find("hammer"),iTween.Hash("x",-6f, "y",GameObject.Find ("hammer").transform.position.y,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step8","oncompletetarget",gameObject));
	}
	void step8()
	{
		iTween.MoveTo(GameObject.Find("bg1"),iTween.Hash("x",0f, "y",-7.51f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step9a","oncompletetarget",gameObject));
	}
	void step9a()
	{
		int _a =1;
		// Shows the boat as the sprite "boat_1" (_a is fixed at 1), grows it to full size and
		// makes it opaque again after btn_boat hid it.
		GameObject.Find ("boat").GetComponent<tk2dSprite>().SetSprite( GameObject.Find ("boat").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("boat_"+_a));
		iTween.ScaleTo(GameObject.Find ("boat"),iTween.Hash ("x",1f,"y",1f, "easeType",iTween.EaseType.linear,"oncomplete","step9","oncompletetarget",gameObject));
		GameObject.Find ("boat").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,1f);
	}
	void step9()
	{
		// Raises count from 2 to 3, so the step3 call after btn_handle enables btn2.
		GameManager.Instance.count++;
		GameObject.Find ("handle1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("handle1").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("handle2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("handle2").AddComponent<ScaleBtnEffect>();
	}
	void btn_handle()
	{
		// Disables both handles and removes their pulse together, whichever one was tapped.
		GameObject.Find ("handle1").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("handle1"));
		Destroy (GameObject.Find ("handle1").GetComponent<ScaleBtnEffect>());
		GameObject.Find ("handle2").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("handle2"));
		Destroy (GameObject.Find ("handle2").GetComponent<ScaleBtnEffect>());
		iTween.MoveTo(GameObject.Find("bg2"),iTween.Hash("x",0f, "y",0f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step3","oncompletetarget",gameObject));
		GameObject.Find ("handle1").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0f);
		GameObject.Find ("handle2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
	}
	void btn_btn2()
	{
		iTween.Stop (GameObject.Find ("btn2"));
		iTween.ScaleTo(GameObject.Find ("btn2"),iTween.Hash ("x",1f,"y",1f,"easeType", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		GameObject.Find ("btn2").GetComponent<tk2dButton>().enabled = false;
		Destroy (GameObject.Find ("btn2").GetComponent<ScaleBtnEffect>());
		// The glue goes to the same spot as the nail and hammer, and step10 then makes it
		// draggable.
		iTween.MoveTo(GameObject.Find ("glue"),iTween.Hash("x",-3.97f, "y",0.268f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step10","oncompletetarget",gameObject));
	}
	void step10()
	{
		GameObject.Find ("glue").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("glue").AddComponent<drag16>();
	}
	public void step11()
	{
		// Tilts the glue to 126 degrees over 0.5 s; step12 is invoked after the same delay, so the
		// drop appears once the tilt ends.
		iTween.RotateTo (GameObject.Find ("glue"), iTween.Hash ("z", 126,"time",0.5f,"easeType", iTween.EaseType.linear));
		Invoke("step12", 0.5f);
	}
	void step12()
	{
		// On completion, step2 takes count from 3 to 4.
		iTween.ScaleTo(GameObject.Find ("drop"),iTween.Hash ("x",1f,"y",1f,"time",1f,
			"easeType", iTween.EaseType.linear,"oncomplete","step2","oncompletetarget",gameObject));
	}
	void step13()
	{
		iTween.MoveTo(GameObject.Find("bg2"),iTween.Hash("x",0f, "y",-7.51f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","loadscene","oncompletetarget",gameObject));
	}
	void loadscene()
	{
		GameObject.Find ("handle").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
		
		GameObject.Find ("next").GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,255f); 
		// Starts an endless scale pulse on next before enabling its button.
		iTween.ScaleTo(GameObject.Find ("next"),iTween.Hash ("x",1.07f,"y",1.07f,  "loopType",iTween.LoopType.loop,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled = true;
	}
	
	void nxt_btn()
	{
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled = false;

		// GetInt returns 0 for a missing key, so this sets the flag only when it is unset or 0 and
		// never lowers a higher value.
		if (PlayerPrefs.GetInt ("level10_saves") == 0) 
		{
			PlayerPrefs.SetInt ("level10_saves", 1);
		}
		
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled = false;
		Application.LoadLevel ("scene2");
	}
	void Update () {
		// Set again on every frame to keep the screen in landscape-left.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
