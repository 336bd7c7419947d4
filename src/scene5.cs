/*
 * Plays a scripted sequence as a chain of callbacks: each step starts an iTween tween or a delayed
 * Invoke that names the next step, so the steps run strictly in order. A character walks in and a
 * bag drops in, then items 1 to 8 come forward one at a time. For each item the player presses a
 * value button, then plus, which adds that value into the running sum b, then the item becomes
 * draggable and is moved to the bag. After the last item, equal shows the sum, the bag leaves with
 * its contents, and next records progress and loads scene2.
 */
using UnityEngine;

public class scene5 : MonoBehaviour
{

	public tk2dTextMesh Amount;
	public tk2dTextMesh total;

	/// <summary>
	/// a holds the value from the latest c5 or c9 press, and b is the running sum that btn_plus
	/// adds a into and that btn_equal displays.
	/// </summary>
	int a;
	int b;
	
	// Use this for initialization
	void Start ()
	{
		a = 0;
		b = 0;
		// Resets the shared counter so that the first increment in step2 selects item1.
		GameManager.Instance.items = 0;
		
		step ();
	}

	void step ()
	{
		// When the move ends, iTween calls step1 on this object; Find needs a scene object named
		// ch followed by the current person value.
		iTween.MoveTo (GameObject.Find ("ch" + GameManager.Instance.person), iTween.Hash ("x", -1.04f, "y", -2.14f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", gameObject));
	}
	
	void step1 ()
	{
		iTween.MoveTo (GameObject.Find ("bag"), iTween.Hash ("x", 1.88f, "y", 0.43f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step2", "oncompletetarget", gameObject));
	}
	
	void step2 ()
	{
		// The counter advances before the check, so items 1 through 8 are animated in turn, and
		// the call that raises it to 9 goes to step7 instead.
		GameManager.Instance.items += 1;
		
		if (GameManager.Instance.items < 9) {
			
			print ("items");
			
			iTween.MoveTo (GameObject.Find ("item" + GameManager.Instance.items), iTween.Hash ("x", -0.652f, "y", -1.73f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "step3", "oncompletetarget", gameObject));
		} else {
			
			print ("nonitems");
			
			Invoke ("step7", 0.5f);
		}
	}
	
	void step3 ()
	{
		// Items 1 to 4 enable the c5 button and items 5 to 8 enable c9; Resume undoes the Pause
		// from that button's last press so its looping pulse restarts.
		if (GameManager.Instance.items <= 4) {

			GameObject.Find ("c5").GetComponent<tk2dButton> ().enabled = true;
			
			iTween.Resume (GameObject.Find ("c5"));
			
			iTween.ScaleTo (GameObject.Find ("c5"), iTween.Hash ("x", 1.02f, "y", 1.02f, "loopType", iTween.LoopType.loop, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		} else {
			
			GameObject.Find ("c9").GetComponent<tk2dButton> ().enabled = true;
			
			iTween.Resume (GameObject.Find ("c9"));
			
			iTween.ScaleTo (GameObject.Find ("c9"), iTween.Hash ("x", 1.02f, "y", 1.02f, "loopType", iTween.LoopType.loop, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		}
	}
	
	void btn_c5 (int temp)
	{
		// Stores the pressed value for btn_plus; the button disables itself, so the value cannot
		// change until step3 enables a button again for the next item.
		a = temp;
		
		iTween.Pause (GameObject.Find ("c5"));
		
		GameObject.Find ("c5").GetComponent<tk2dButton> ().enabled = false;
		
		Amount.text = temp.ToString ();
		
		GameObject.Find ("plus").GetComponent<tk2dButton> ().enabled = true;
		
		iTween.Resume (GameObject.Find ("plus"));
		
		iTween.ScaleTo (GameObject.Find ("plus"), iTween.Hash ("x", 1.02f, "y", 1.02f, "loopType", iTween.LoopType.loop, "oncomplete", string.Empty, "oncompletetarget", gameObject));
	}
	
	void btn_c9 (int temp1)
	{
		a = temp1;
		
		iTween.Pause (GameObject.Find ("c9"));
		
		GameObject.Find ("c9").GetComponent<tk2dButton> ().enabled = false;
		
		Amount.text = temp1.ToString ();
		
		GameObject.Find ("plus").GetComponent<tk2dButton> ().enabled = true;
		
		iTween.Resume (GameObject.Find ("plus"));
		
		iTween.ScaleTo (GameObject.Find ("plus"), iTween.Hash ("x", 1.09f, "y", 1.09f, "loopType", iTween.LoopType.loop, "oncomplete", string.Empty, "oncompletetarget", gameObject));
	}
	
	void btn_plus ()
	{
		// Adds the latest value into the sum; for example, if each c5 press passes 2 and each c9
		// press passes 3, b reaches 4*2 + 4*3 = 20 after item 8.
		b = b + a;
		
		iTween.Pause (GameObject.Find ("plus"));
		
		GameObject.Find ("plus").GetComponent<tk2dButton> ().enabled = false;
		
		Amount.text = b.ToString ();
		
		Invoke ("step4", 0.5f);
	}
	
	void step4 ()
	{
		// Uses the same counter value as step2, so the item that was just brought forward is the
		// one that pulses and receives drag5.
		iTween.ScaleTo (GameObject.Find ("item" + GameManager.Instance.items), iTween.Hash ("x", 1.09f, "y", 1.09f, "loopType", iTween.LoopType.loop, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		
		GameObject.Find ("item" + GameManager.Instance.items).AddComponent<drag5> ();
	}
	
	public void step5 ()
	{
		// Nothing in this class calls this method; when the move ends, step6 decides what follows.
		iTween.MoveTo (GameObject.Find ("item" + GameManager.Instance.items), iTween.Hash ("x", 1.88f, "y", 0.24f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "step6", "oncompletetarget", gameObject));
	}
	
	public void step6 ()
	{
		// For item 8 this still calls step2, whose increment to 9 then leads to step7.
		if (GameManager.Instance.items <= 8) {
			
			Invoke ("step2", 0.5f);
		} else {
			
			Invoke ("step7", 0.5f);
		}
	}
	
	public void step7 ()
	{
		print ("step7");
		
		iTween.ScaleTo (GameObject.Find ("equal"), iTween.Hash ("x", 1.09f, "y", 1.09f, "loopType", iTween.LoopType.loop, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		
		GameObject.Find ("equal").GetComponent<tk2dButton> ().enabled = true;
	}
	
	void btn_equal ()
	{
		iTween.Pause (GameObject.Find ("equal"));
		
		GameObject.Find ("equal").GetComponent<tk2dButton> ().enabled = false;
		
		// Shows the sum built up by btn_plus, and step8 follows one second later.
		total.text = b.ToString ();
		
		Invoke ("step8", 1f);
	}
	
	void step8 ()
	{
		print ("step8");
		
		// Makes dolar fully opaque before it is made draggable; step9 and step10 are public and
		// are not called from this class.
		GameObject.Find ("dolar").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		
		iTween.ScaleTo (GameObject.Find ("dolar"), iTween.Hash ("x", 1.07f, "y", 1.07f, "loopType", iTween.LoopType.loop, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		
		GameObject.Find ("dolar").AddComponent<drag5> ();
	}
	
	public void step9 ()
	{
		GameObject.Find ("slip").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		
		iTween.ScaleTo (GameObject.Find ("slip"), iTween.Hash ("x", 1.07f, "y", 1.07f, "loopType", iTween.LoopType.loop, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		
		GameObject.Find ("slip").AddComponent<drag5> ();
	}

	public void step10 ()
	{
		iTween.MoveTo (GameObject.Find ("slip"), iTween.Hash ("x", 1.88f, "y", 0.24f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "step11", "oncompletetarget", gameObject));
	}
	
	void step11 ()
	{
		// Parenting the slip and the eight items to the bag makes them travel with it in the move
		// below; if any name is missing, Find returns null and the line throws.
		GameObject.Find ("slip").transform.parent = GameObject.Find ("bag").transform;
		GameObject.Find ("item1").transform.parent = GameObject.Find ("bag").transform;
		GameObject.Find ("item2").transform.parent = GameObject.Find ("bag").transform;
		GameObject.Find ("item3").transform.parent = GameObject.Find ("bag").transform;
		GameObject.Find ("item4").transform.parent = GameObject.Find ("bag").transform;
		GameObject.Find ("item5").transform.parent = GameObject.Find ("bag").transform;
		GameObject.Find ("item6").transform.parent = GameObject.Find ("bag").transform;
		GameObject.Find ("item7").transform.parent = GameObject.Find ("bag").transform;
		GameObject.Find ("item8").transform.parent = GameObject.Find ("bag").transform;
		
		// The bag is drawn at order 1 and its contents at 0, so the contents sit behind the bag
		// sprite.
		GameObject.Find ("bag").GetComponent<tk2dSprite> ().SortingOrder = 1;
		GameObject.Find ("item1").GetComponent<tk2dSprite> ().SortingOrder = 0;
		GameObject.Find ("item2").GetComponent<tk2dSprite> ().SortingOrder = 0;
		GameObject.Find ("item3").GetComponent<tk2dSprite> ().SortingOrder = 0;
		GameObject.Find ("item4").GetComponent<tk2dSprite> ().SortingOrder = 0;
		GameObject.Find ("item5").GetComponent<tk2dSprite> ().SortingOrder = 0;
		GameObject.Find ("item6").GetComponent<tk2dSprite> ().SortingOrder = 0;
		GameObject.Find ("item7").GetComponent<tk2dSprite> ().SortingOrder = 0;
		GameObject.Find ("item8").GetComponent<tk2dSprite> ().SortingOrder = 0;
		GameObject.Find ("slip").GetComponent<tk2dSprite> ().SortingOrder = 0;
		GameObject.Find ("bagf").GetComponent<tk2dSprite> ().SortingOrder = 0;
		
		iTween.MoveTo (GameObject.Find ("bag"), iTween.Hash ("x", 1.66f, "y", -2.74f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step12", "oncompletetarget", gameObject));
	}
	
	void step12 ()
	{
		iTween.MoveTo (GameObject.Find ("ch" + GameManager.Instance.person), iTween.Hash ("x", 6.11f, "y", -2.14f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "step13", "oncompletetarget", gameObject));
	}
	
	void step13 ()
	{
		Invoke ("loadscene", 0.5f);
	}
	
	void loadscene ()
	{
		GameObject.Find ("greet1").GetComponent<AudioSource> ().Play ();
		
		// Makes next visible and enables its button; the press is handled by nxt_btn.
		GameObject.Find ("next").GetComponent<tk2dSprite> ().color = new Color (255, 255, 255, 255);
		
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.02f, "y", 1.02f, "loopType", iTween.LoopType.loop, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;


	}
	
	void nxt_btn ()
	{
		// GetInt returns 0 when the key is absent, so the flag is written as 1 the first time and
		// is left alone afterwards.
		if(PlayerPrefs.GetInt("level3_saves") == 0)
		{
			
			PlayerPrefs.SetInt("level3_saves", 1);
			
		}



		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
		
		Application.LoadLevel ("scene2");
	}
	
	void Update ()
	{
		// This runs every frame, so the landscape-left orientation is reapplied continuously.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
