/*
 * Runs one scene's scripted sequence as a chain of iTween moves, where each tween's oncomplete
 * names the next method on this object and Invoke adds short pauses. On start a text panel slides
 * in and out. The public step methods, which this class does not call itself except step1, tween
 * objects n1 to n9 into place, and their completions pass through stepcall. The first completion
 * spawns the stone and later ones start a two-pass knife cycle, followed by a two-pass straw
 * cycle, both tracked in counts and made draggable with drag9 components added at run time. After
 * the second straw pass a next button appears, and nxt_btn loads scene13.
 */
using UnityEngine;

public class scene9 : MonoBehaviour {
	
	public GameObject Temp;
	public Transform stone;

	/// <summary>
	/// Last local x and y read from the knife in step13 or from a straw in step17. second is reused
	/// as the y target when pro and the knife fly off to x 6.
	/// </summary>
	float first, second;

	public static int Count;
	/// <summary>
	/// Pass number of the current cycle. step11 raises it to 1 and then 2 for the knife, stepcall1
	/// resets it to 0 after the second knife pass, and step15 raises it again to 1 and 2 for straw
	/// and straw1.
	/// </summary>
	int counts;

	// Use this for initialization
	void Start () {
		counts = 0;
		Count = 1;
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);

		// stepcall reads this shared counter to tell the first finished n-tween, which spawns the
		// stone, from later ones.
		GameManager.Instance.counter = 1;
		
		step ();
	}

	void step()
	{	
		GameManager.Instance.counter = 1;
		// Slides txt in over 1s. stepa then waits 5s and slides it off to x 10.37, which ends this
		// short chain.
		iTween.MoveTo(GameObject.Find ("txt"),iTween.Hash("x",0.49f,"y",1.30f,"time",1f,"easetype",iTween.EaseType.linear ,"oncomplete","stepa","oncompletetarget",gameObject));

	}
	void stepa()
	{	
		iTween.MoveTo(GameObject.Find ("txt"),iTween.Hash("x",10.37f,"y",1.34f,"time",1f,"delay",5f,"easetype",iTween.EaseType.linear ,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		
	}

	public void step1()
	{
		Debug.Log ("steone");
		// Spawns the stone prefab at a fixed spot and enables the four directional colliders. It
		// is reached 1s after the first n-tween finishes and spawns another stone on every call.
		Instantiate (stone, new Vector3 (1.49f, -2.65f, 0f), Quaternion.identity);
		GameObject.Find ("down").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("up").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("left").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("right").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}
	public void step2()
	{
		// step2 to step10 all follow this pattern: tween one n object to its slot over 3s, enable
		// its matching c and t colliders at once, and report to stepcall when the tween ends.
		iTween.MoveTo(GameObject.Find ("n1"),iTween.Hash("x",-2.56f,"y",-2.21f,"time",3f,"easetype",iTween.EaseType.linear ,"oncomplete","stepcall","oncompletetarget",gameObject));
		GameObject.Find ("c1").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("t1").GetComponent<BoxCollider> ().enabled = true;
	}
	public void step3()
	{
		iTween.MoveTo(GameObject.Find ("n2"),iTween.Hash("x",-3.25f,"y",-2.21f,"time",3f,"easetype",iTween.EaseType.linear ,"oncomplete","stepcall","oncompletetarget",gameObject));
		GameObject.Find ("c2").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("t2").GetComponent<BoxCollider> ().enabled = true;
	}
	public void step4()
	{
		iTween.MoveTo(GameObject.Find ("n3"),iTween.Hash("x",-2.06f,"y",-1.81f,"time",3f,"easetype",iTween.EaseType.linear ,"oncomplete","stepcall","oncompletetarget",gameObject));
		GameObject.Find ("c3").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("t3").GetComponent<BoxCollider> ().enabled = true;
	}
	public void step5()
	{
		iTween.MoveTo(GameObject.Find ("n4"),iTween.Hash("x",0.23f,"y",-2.21f,"time",3f,"easetype",iTween.EaseType.linear ,"oncomplete","stepcall","oncompletetarget",gameObject));
		GameObject.Find ("c4").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("t4").GetComponent<BoxCollider> ().enabled = true;
	}
	public void step6()
	{
		iTween.MoveTo(GameObject.Find ("n5"),iTween.Hash("x",-0.46f,"y",-2.21f,"time",3f,"easetype",iTween.EaseType.linear ,"oncomplete","stepcall","oncompletetarget",gameObject));
		GameObject.Find ("c5").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("t5").GetComponent<BoxCollider> ().enabled = true;
	}
	public void step7()
	{
		iTween.MoveTo(GameObject.Find ("n6"),iTween.Hash("x",0.73f,"y",-1.81f,"time",3f,"easetype",iTween.EaseType.linear ,"oncomplete","stepcall","oncompletetarget",gameObject));
		GameObject.Find ("c6").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("t6").GetComponent<BoxCollider> ().enabled = true;
	}
	public void step8()
	{
		iTween.MoveTo(GameObject.Find ("n7"),iTween.Hash("x",2.962f,"y",-2.21f,"time",3f,"easetype",iTween.EaseType.linear ,"oncomplete","stepcall","oncompletetarget",gameObject));
		GameObject.Find ("c7").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("t7").GetComponent<BoxCollider> ().enabled = true;
	}
	public void step9()
	{
		iTween.MoveTo(GameObject.Find ("n8"),iTween.Hash("x",2.36f,"y",-2.21f,"time",3f,"easetype",iTween.EaseType.linear ,"oncomplete","stepcall","oncompletetarget",gameObject));
		GameObject.Find ("c8").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("t8").GetComponent<BoxCollider> ().enabled = true;
	}
	public void step10()
	{
		iTween.MoveTo(GameObject.Find ("n9"),iTween.Hash("x",3.69f,"y",-2.21f,"time",3f,"easetype",iTween.EaseType.linear ,"oncomplete","stepcall","oncompletetarget",gameObject));
		GameObject.Find ("c9").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("t9").GetComponent<BoxCollider> ().enabled = true;
	}
	void stepcall()
	{
		// Example: with counter at 1, the first finished n-tween raises it to 2 and spawns the
		// stone after 1s. Every later completion goes to step11 instead.
		if (GameManager.Instance.counter == 1) 
		{
			GameManager.Instance.counter++;
			Invoke ("step1", 1f);
		}
		else
		{
			Debug.Log("counts"+counts);
			Invoke("step11",1f);
		}
	}
	void step11()
	{
		// Raised before the knife moves, so step111 sees 1 on the first pass and 2 on the second.
		counts++;
		Debug.Log ("try");
		iTween.MoveTo(GameObject.Find ("knife"),iTween.Hash("x",-3.85f,"y",-1.349f,"time",1f,"easetype",iTween.EaseType.linear ,"oncomplete","step111","oncompletetarget",gameObject));
	}
	
	void step111()
	{
		if(counts == 1)
		{
			// Only the first knife pass shows txt2. It slides in, stays 5s through step111a's
			// delay, slides out and then calls step12. The second pass goes straight to step12
			// after 0.5s.
			iTween.MoveTo(GameObject.Find ("txt2"),iTween.Hash("x",0.49f,"y",1.30f,"time",1f,"easetype",iTween.EaseType.linear ,"oncomplete","step111a","oncompletetarget",gameObject));
		}
		else{
			Invoke("step12",0.5f);
		}
	}
	
	void step111a()
	{	
		iTween.MoveTo(GameObject.Find ("txt2"),iTween.Hash("x",10.37f,"y",1.34f,"time",1f,"delay",5f,"easetype",iTween.EaseType.linear ,"oncomplete","step12","oncompletetarget",gameObject));
		
	}
	
	
	
	void step12(){
		
		// Resumes any paused tweens on the knife, then starts a ping-pong pulse to 1.02 scale that
		// keeps looping.
		iTween.Resume (GameObject.Find ("knife"));
		iTween.ScaleTo(GameObject.Find("knife"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.pingPong,"oncomplete",string.Empty,"oncompletetarget",gameObject));

		GameObject.Find ("knife").GetComponent<tk2dSprite> ().SortingOrder = 16;
		GameObject.Find ("box2").GetComponent<BoxCollider> ().enabled = true;
		// From here the knife is dragged through the added drag9 component, with box2's collider
		// enabled in the same step.
		GameObject.Find ("knife").AddComponent<drag9> ();
	}


	public void step13()
	{
		Debug.Log ("step13");
		// Captured here so that stepcall1 and step14 can reuse second as their y target. The knife
		// moves to first+1 at the same y over 2s.
		first = GameObject.Find("knife").transform.localPosition.x;
		second= GameObject.Find ("knife").transform.localPosition.y;
		iTween.MoveTo(GameObject.Find ("knife"),iTween.Hash("x",first+1f,"y",second,"time",2f,"easetype",iTween.EaseType.linear ,"oncomplete","stepcall1","oncompletetarget",gameObject));
	}
	void stepcall1()
	{
		// Example: on pass 1 (counts 1), pro flies to x 6 and the chain returns to step11, which
		// makes counts 2 and repeats the knife steps. On pass 2, counts is reset to 0 and the
		// chain moves on to step14, so step15 can count the straw passes from 1.
		if (counts == 2) {
				counts = 0;
				// pro is unparented before its tween so that it moves on its own rather than with
				// its former parent.
				GameObject.Find ("box2").GetComponent<jcollider2> ().pro.transform.parent = null;
				iTween.MoveTo (GameObject.Find ("box2").GetComponent<jcollider2> ().pro, iTween.Hash ("x", 6f, "y", second, "time", 1f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "step14", "oncompletetarget", gameObject));
		} else {
				Debug.Log ("counts" + counts);
				GameObject.Find ("box2").GetComponent<jcollider2> ().pro.transform.parent = null;
				iTween.MoveTo (GameObject.Find ("box2").GetComponent<jcollider2> ().pro, iTween.Hash ("x", 6f, "y", second, "time", 1f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "step11", "oncompletetarget", gameObject));
		}
	}

	void step14()
	{
		Debug.Log ("step14");
		// Sorting order 20 puts the knife above the 16 set in step12 before it flies off to x 6.
		GameObject.Find ("knife").GetComponent<tk2dSprite> ().SortingOrder = 20;
		iTween.MoveTo(GameObject.Find ("knife"),iTween.Hash("x",6f,"y",second,"time",1f,"easetype",iTween.EaseType.easeInElastic ,"oncomplete","step15","oncompletetarget",gameObject));
	}




	void step15()
	{
				// counts is 0 after stepcall1, so the call from step14 gives 1 (straw) and the
				// call from step17 gives 2 (straw1). Any other value moves nothing.
				counts++;
				if (counts == 1) {
						iTween.MoveTo (GameObject.Find ("straw"), iTween.Hash ("x", -3.85f, "y", -1.349f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "step115", "oncompletetarget", gameObject));
				}
				if (counts == 2) {
						iTween.MoveTo (GameObject.Find ("straw1"), iTween.Hash ("x", -3.85f, "y", -1.349f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "step115", "oncompletetarget", gameObject));
				}
		}

	void step115()
	{
		if(counts == 1)
		{
			// As with txt2, txt3 appears only on the first straw pass and then leads to step16.
			// Pass 2 skips it with a 0.5s pause.
			iTween.MoveTo(GameObject.Find ("txt3"),iTween.Hash("x",0.49f,"y",1.30f,"time",1f,"easetype",iTween.EaseType.linear ,"oncomplete","step115a","oncompletetarget",gameObject));
		}
		else{
			Invoke("step16",0.5f);
		}
	}

	void step115a()
	{	
		iTween.MoveTo(GameObject.Find ("txt3"),iTween.Hash("x",10.37f,"y",1.34f,"time",1f,"delay",5f,"easetype",iTween.EaseType.linear ,"oncomplete","step16","oncompletetarget",gameObject));
		
	}


	void step16(){
		if (counts == 1) {
				// Same hand-off as in step12: a looping pulse at 1.09 scale plus a drag9 component
				// on the straw that this pass uses.
				iTween.ScaleTo (GameObject.Find ("straw"), iTween.Hash ("x", 1.09f, "y", 1.09f, "loopType", iTween.LoopType.pingPong, "oncomplete", string.Empty, "oncompletetarget", gameObject));
				GameObject.Find ("straw").AddComponent<drag9> ();
		}
		if (counts == 2) {
								iTween.ScaleTo (GameObject.Find ("straw1"), iTween.Hash ("x", 1.09f, "y", 1.09f, "loopType", iTween.LoopType.pingPong, "oncomplete", string.Empty, "oncompletetarget", gameObject));
								GameObject.Find ("straw1").AddComponent<drag9> ();
				}
		}

	public void step17()
	{
		if(counts == 1)
		{
			Debug.Log ("step17");
			// Nudges the current straw 0.3 up and 0.003 right and sets z to 0. After 1s it either
			// starts the straw1 pass through step15 or, on pass 2, shows the next button.
			first = GameObject.Find ("straw").transform.localPosition.x;
			second= GameObject.Find ("straw").transform.localPosition.y;
			GameObject.Find ("straw").transform.localPosition = new Vector3(first+0.003f,second+0.3f,0f);
			Invoke("step15",1f);
		}
		if(counts == 2 )
		{
			Debug.Log ("step17");
			first = GameObject.Find ("straw1").transform.localPosition.x;
			second= GameObject.Find ("straw1").transform.localPosition.y;
			GameObject.Find ("straw1").transform.localPosition = new Vector3(first+0.003f,second+0.3f,0f);
			Invoke("loadscene",1f);
		}
	}
	public void loadscene()
	{
		GameObject.Find ("next").GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,255f);
		iTween.MoveTo(GameObject.Find ("next"),iTween.Hash("x",4.18f,"y",-2.638f,"time",1f,"easetype",iTween.EaseType.linear ,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.pingPong,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		// The button becomes pressable only here, after the second straw pass. nxt_btn disables it
		// again before loading scene13.
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
	}

	void nxt_btn()
	{
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
		Application.LoadLevel("scene13");
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame, so the screen stays in landscape throughout the scene.
		Screen.orientation=ScreenOrientation.Landscape;
	}

}
