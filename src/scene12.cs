/*
 * Plays a scripted bus drive followed by an end menu. Start calls step1, which moves the bus for
 * six seconds with spinning tires and engine sound. iTween's completion callback then runs step2,
 * which silences the engine and stops the tires. step3 follows one second later to show an ad and
 * slide in three looping buttons. Separately, Update pans the camera once, using the shared
 * GameManager p1 flag as a one-shot latch.
 */
using UnityEngine;

public class scene12 : MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{

		step1();

	}
	void step1()
	{
		// Arms the one-shot camera pan checked in Update; Start runs before the first Update, so
		// the flag is already set when Update first reads it.
		GameManager.Instance.p1=true;
		iTween.MoveTo(GameObject.Find("bus"),iTween.Hash("x",4.74f,"y",-1.16f,"time",6f,"easetype",iTween.EaseType.linear,"oncomplete","step2","oncompletetarget",this.gameObject));
		GameObject.Find("eng").GetComponent<AudioSource>().Play();

		// Both tires spin in an endless loop that only the iTween.Stop calls in step2 end.
		iTween.RotateTo(GameObject.Find("tire1"),iTween.Hash("z",-1080f,"speed",50f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",this.gameObject));
		iTween.RotateTo(GameObject.Find("tire2"),iTween.Hash("z",-1080f,"speed",50f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",this.gameObject));
	}
	void step2()
	{
		
		GameObject.Find("eng").GetComponent<AudioSource>().Stop();
		iTween.Stop(GameObject.Find("tire1"));
		iTween.Stop(GameObject.Find("tire2"));
		// Waits one second after the bus halts before the menu appears.
		Invoke("step3",1f);
	}
	void step3()
	{
		TsAdsManager.ShowChartboost();
		// The three buttons are enabled first and then slide to x 8.94 with an elastic ease, each
		// pulsing to 1.02 scale in a loop.
		GameObject.Find("replay").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("rateus").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("home").GetComponent<tk2dButton>().enabled=true;
		
		iTween.MoveTo(GameObject.Find("replay"),iTween.Hash("x",8.94f,"y",-1.67f,"time",2.003f,"easeType",iTween.EaseType.easeInOutElastic,"oncomplete","","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash("x",8.94f,"y",0.6843f,"time",2.003f,"easeType",iTween.EaseType.easeInOutElastic,"oncomplete","","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("home"),iTween.Hash("x",8.94f,"y",-0.5f,"time",2.003f,"easeType",iTween.EaseType.easeInOutElastic,"oncomplete","","oncompletetarget",this.gameObject));

		iTween.ScaleTo(GameObject.Find("replay"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",this.gameObject));
		iTween.ScaleTo(GameObject.Find("rateus"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",this.gameObject));
		iTween.ScaleTo(GameObject.Find("home"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// rate, ree and ho have no caller in this class and are reached by name from outside.
	/// </summary>
	void rate()
	{
		TsAdsManager.RateUs();
	}
	void ree()
	{
		// Disables the replay button, then reloads scene1 to play again.
		GameObject.Find("replay").GetComponent<tk2dButton>().enabled=false;
		Application.LoadLevel("scene1");
	}
	void ho()
	{
		GameObject.Find("home").GetComponent<tk2dButton>().enabled=false;
		Application.LoadLevel("mainmenu");
		
	}
	// Update is called once per frame
	void Update () 
	{
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		// The condition is true once the bus passes x -2.945 while p1 is still set. Clearing p1
		// keeps the two-second camera pan from restarting on every later frame.
		if(GameObject.Find("bus").transform.position.x >-2.945f && GameManager.Instance.p1)
		{
			GameManager.Instance.p1=false;
			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.71f,"y",0f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",this.gameObject));
		}
	}
}
