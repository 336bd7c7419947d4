/*
 * Runs a scripted sequence where text slides in and out, an "on" button unlocks ten draggable
 * items, and an "off" button unlocks a "next" button that loads another scene. Each stage starts
 * the next through an iTween completion callback, Invoke with a delay, or a button handler.
 * Progress on the ten items is kept in the shared GameManager flags p1 to p10. last checks those
 * flags, and only when all ten are set does it clear them and enable the "off" button.
 */
using UnityEngine;

public class scene3 : MonoBehaviour {

	public GameObject its1;
	public GameObject its2;
	public GameObject its3;
	public GameObject its4;
	public GameObject its5;
	public GameObject its6;
	public GameObject its7;
	public GameObject its8;
	public GameObject its9;
	public GameObject its10;

	// Use this for initialization
	void Start () {
		step ();
	}

	/// <summary>
	/// Slides "txt" in over one second, and iTween then calls stepa on this object, so step, stepa
	/// and step1 run as a chain with no timer of their own.
	/// </summary>
	void step(){
		iTween.MoveTo(GameObject.Find("txt"),iTween.Hash
						  ("x",0.55f,"y",1.34f,"time",1f
						   ,"easetype",iTween.EaseType.linear,
						   "oncomplete", "stepa",
						   "oncompletetarget",gameObject));
	}

	void stepa(){
		// The 5 second delay holds the text on screen before it slides out to x 10.37, and only
		// after that does step1 show Arrow1 and enable the "on" button.
		iTween.MoveTo(GameObject.Find("txt"),iTween.Hash
					  ("x",10.37f,"y",1.34f,"time",1f
					   ,"delay",5.0f,
					   "easetype",iTween.EaseType.linear,
					   "oncomplete", "step1",
					   "oncompletetarget",gameObject));
	}
	void step1(){
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f,1.0f);
		GameObject.Find ("on").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Hides the arrow, disables and hides "on", and shows "off", then after one second gives the
	/// ten items their drag behaviour.
	/// </summary>
	void btn_on(){
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
		GameObject.Find ("on").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("on").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f,0);
		GameObject.Find ("off").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f,1);
		Invoke ("step10", 1f);
	}

	void step10(){
		// AddComponent adds a new drag3 each time it is called, so running step10 again would give
		// each item a second one.
		GameObject.Find ("it1").AddComponent<drag3>();
		GameObject.Find ("it2").AddComponent<drag3>();
		GameObject.Find ("it3").AddComponent<drag3>();
		GameObject.Find ("it4").AddComponent<drag3>();
		GameObject.Find ("it5").AddComponent<drag3>();
		GameObject.Find ("it6").AddComponent<drag3>();
		GameObject.Find ("it7").AddComponent<drag3>();
		GameObject.Find ("it8").AddComponent<drag3>();
		GameObject.Find ("it9").AddComponent<drag3>();
		GameObject.Find ("it10").AddComponent<drag3>();

	}

	/// <summary>
	/// step11 to step20 each set one of the ten GameManager flags and schedule last half a second
	/// later, and setting a flag that is already true changes nothing except queueing another
	/// check.
	/// </summary>
	public void step11(){
		GameManager.Instance.p1 = true;
		Invoke ("last", 0.5f);
	}

	public void step12(){
		GameManager.Instance.p2 = true;
		Invoke ("last", 0.5f);
	}

	public void step13(){
		GameManager.Instance.p3 = true;
		Invoke ("last", 0.5f);
	}

	public void step14(){
		GameManager.Instance.p4 = true;
		Invoke ("last", 0.5f);
	}

	public void step15(){
		GameManager.Instance.p5 = true;
		Invoke ("last", 0.5f);
	}

	public void step16(){
		GameManager.Instance.p6 = true;
		Invoke ("last", 0.5f);
	}

	public void step17(){
		GameManager.Instance.p7 = true;
		Invoke ("last", 0.5f);
	}

	public void step18(){
		GameManager.Instance.p8 = true;
		Invoke ("last", 0.5f);
	}

	public void step19(){
		GameManager.Instance.p9 = true;
		Invoke ("last", 0.5f);
	}

	public void step20(){
		GameManager.Instance.p10 = true;
		Invoke ("last", 0.5f);

	}

	void last(){
		// Passes only when all ten flags are true; with nine set, for example, last returns
		// without doing anything and waits for a later call.
		if (GameManager.Instance.p1 == true && GameManager.Instance.p2 == true 
			&& GameManager.Instance.p3 == true && GameManager.Instance.p4 == true
			&& GameManager.Instance.p5 == true && GameManager.Instance.p6 == true
			&& GameManager.Instance.p7 == true && GameManager.Instance.p8 == true
			&& GameManager.Instance.p9 == true && GameManager.Instance.p10 == true
		   ) {
			// Clearing the flags here makes any last calls still queued fail the check, so they do
			// not repeat this step.
			GameManager.Instance.p1 = false;
			GameManager.Instance.p2 = false;
			GameManager.Instance.p3 = false;
			GameManager.Instance.p4 = false;
			GameManager.Instance.p5 = false;
			GameManager.Instance.p6 = false;
			GameManager.Instance.p7 = false;
			GameManager.Instance.p8 = false;
			GameManager.Instance.p9 = false;
			GameManager.Instance.p10 = false;

			GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f,1.0f);
			GameObject.Find ("off").GetComponent<tk2dButton> ().enabled = true;
		
		}
	}

	/// <summary>
	/// Does for the "off" button what btn_on does for "on", then starts the ending one second
	/// later.
	/// </summary>
	void btn_off(){
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
		GameObject.Find ("off").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("off").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f,0);
		GameObject.Find ("on").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f,1);
		Invoke ("loadscene", 1f);
	}

	void loadscene(){
		GameObject.Find ("greet1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("next").GetComponent<tk2dSprite>().color = new Color(255,255,255,255);

		// "next" slides into place while the looping scale tween keeps it pulsing until the scene
		// changes.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash
					  ("x",3.88f,"y",-2.49f,
					   "time",1f,
					   "easetype",iTween.EaseType.linear,
					   "oncomplete", string.Empty,"oncompletetarget",gameObject));

		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash
					   ("x",1.07f,"y",1.07f,
					   "loopType",iTween.LoopType.loop,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;

	}
	void nxt_btn(){
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
		// GetInt returns 0 when the key is missing, so the first finish stores 1 and later
		// finishes leave the stored value as it is.
		if (PlayerPrefs.GetInt ("level2_saves") == 0) {
			
			PlayerPrefs.SetInt ("level2_saves", 1);
		}
		Application.LoadLevel("scene2");
	}

	// Update is called once per frame
	void Update () {
		// Set every frame, so the orientation returns to landscape left even if something else
		// changes it.
		Screen.orientation = ScreenOrientation.LandscapeLeft; 
	}
}
