/*
 * Runs a two-round drag sequence and then offers a next button. Each round moves an object (co,
 * then co1) to the same spot, makes Arrow1 opaque and attaches drag13 to it. step3 and step5 are
 * public and have no caller in this class; they start the second round and the finish. The finish
 * plays a greeting and slides in a pulsing next button, and nxt_btn records progress before
 * loading scene2.
 */
using UnityEngine;

public class scene13 : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		step1();
	}
	void step1()
	{
		iTween.MoveTo(GameObject.Find("co"),iTween.Hash("x",3.46f,"y",-1.702051f,"time",2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step2","oncompletetarget",this.gameObject));

	}
	void step2()
	{
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find("co").AddComponent<drag13>();
	}
	public void step3()
	{
		iTween.MoveTo(GameObject.Find("co1"),iTween.Hash("x",3.46f,"y",-1.702051f,"time",2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step4","oncompletetarget",this.gameObject));
		
	}
	void step4()
	{
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find("co1").AddComponent<drag13>();
	}
	public void step5()
	{
		Invoke("loadscene",0.5f);
	}
	void loadscene()
	{
		GameObject.Find("greet1").GetComponent<AudioSource>().Play();
		GameObject.Find("next").GetComponent<tk2dSprite>().color=new Color(255,255,255,255);
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.12f,"y",-2.7f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",this.gameObject));
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",this.gameObject));
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
	}
	void nxt_btn()
	{
		// Only a zero or missing key is raised to 1, since GetInt returns 0 when the key is
		// absent; any other stored value is kept.
		if(PlayerPrefs.GetInt("level7_saves")==0)
		{
			PlayerPrefs.SetInt("level7_saves",1);
		}

		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		Application.LoadLevel("scene2");
	}
	// Update is called once per frame
	void Update () 
	{
	}
}
