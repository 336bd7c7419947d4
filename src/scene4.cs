/*
 * Runs a two-round shopping sequence as a chain of iTween tweens whose oncomplete callbacks name
 * the next method on this object. The list slides in and the character, parented to the trolley,
 * rides it in; four items then pulse and get drag4. step3–step6 each set one of GameManager's
 * p1–p4 flags, show a tick and fly an item to the trolley, and trolymove acts only once all four
 * are set. After the camera pans right, step8–step12 and trolymove1 repeat this with food; the
 * trolley then leaves and a next button appears that loads scene5.
 */
using UnityEngine;

public class scene4 : MonoBehaviour
{
	private void Start()
	{
		// Start launches only the first tween; every later step is reached through oncomplete
		// strings or Invoke, which iTween and Unity look up by name, so renaming a step method
		// means changing those strings too.
		this.step();
	}

	private void step()
	{
		iTween.MoveTo(GameObject.Find("list"), iTween.Hash(new object[]
		{
			"x",
			-1.4f,
			"y",
			0.9f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.easeOutElastic,
			"oncomplete",
			"step1",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void step1()
	{
		// The active character is found by appending GameManager.Instance.person to "char", e.g.
		// person 2 gives "char2"; parenting it to trol makes it ride with the trolley, and its
		// Animator is switched on only while the trolley moves.
		GameObject.Find("char" + GameManager.Instance.person).GetComponent<Animator>().enabled = true;
		GameObject.Find("char" + GameManager.Instance.person).transform.parent = GameObject.Find("trol").transform;
		iTween.MoveTo(GameObject.Find("trol"), iTween.Hash(new object[]
		{
			"x",
			-6.31f,
			"y",
			-2.96f,
			"time",
			2f,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"step2",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void step2()
	{
		GameObject.Find("char" + GameManager.Instance.person).GetComponent<Animator>().enabled = false;
		// Each of the four items loops a scale-up to 1.07 and gets a drag4 component; the empty
		// oncomplete string names no callback.
		iTween.ScaleTo(GameObject.Find("cap2"), iTween.Hash(new object[]
		{
			"x",
			1.07f,
			"y",
			1.07f,
			"loopType",
			iTween.LoopType.loop,
			"oncomplete",
			string.Empty,
			"oncompletetarget",
			base.gameObject
		}));
		GameObject.Find("cap2").AddComponent<drag4>();
		iTween.ScaleTo(GameObject.Find("shoe2"), iTween.Hash(new object[]
		{
			"x",
			1.07f,
			"y",
			1.07f,
			"loopType",
			iTween.LoopType.loop,
			"oncomplete",
			string.Empty,
			"oncompletetarget",
			base.gameObject
		}));
		GameObject.Find("shoe2").AddComponent<drag4>();
		iTween.ScaleTo(GameObject.Find("fbal2"), iTween.Hash(new object[]
		{
			"x",
			1.07f,
			"y",
			1.07f,
			"loopType",
			iTween.LoopType.loop,
			"oncomplete",
			string.Empty,
			"oncompletetarget",
			base.gameObject
		}));
		GameObject.Find("fbal2").AddComponent<drag4>();
		iTween.ScaleTo(GameObject.Find("purse3"), iTween.Hash(new object[]
		{
			"x",
			1.07f,
			"y",
			1.07f,
			"loopType",
			iTween.LoopType.loop,
			"oncomplete",
			string.Empty,
			"oncompletetarget",
			base.gameObject
		}));
		GameObject.Find("purse3").AddComponent<drag4>();
	}

	public void step3()
	{
		// Each of step3–step6 sets its own flag, and trolymove needs all of p1–p4, so the items
		// may be placed in any order.
		GameManager.Instance.p1 = true;
		GameObject.Find("tick8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		// All four items fly to the same trolley point (-6.64, -2.87), and every arrival calls
		// trolymove.
		iTween.MoveTo(GameObject.Find("cap2"), iTween.Hash(new object[]
		{
			"x",
			-6.64f,
			"y",
			-2.87f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"trolymove",
			"oncompletetarget",
			base.gameObject
		}));
	}

	public void step4()
	{
		GameManager.Instance.p2 = true;
		GameObject.Find("tick7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		iTween.MoveTo(GameObject.Find("shoe2"), iTween.Hash(new object[]
		{
			"x",
			-6.64f,
			"y",
			-2.87f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"trolymove",
			"oncompletetarget",
			base.gameObject
		}));
	}

	public void step5()
	{
		GameManager.Instance.p3 = true;
		GameObject.Find("tick5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		iTween.MoveTo(GameObject.Find("fbal2"), iTween.Hash(new object[]
		{
			"x",
			-6.64f,
			"y",
			-2.87f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"trolymove",
			"oncompletetarget",
			base.gameObject
		}));
	}

	public void step6()
	{
		GameManager.Instance.p4 = true;
		GameObject.Find("tick6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		iTween.MoveTo(GameObject.Find("purse3"), iTween.Hash(new object[]
		{
			"x",
			-6.64f,
			"y",
			-2.87f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"trolymove",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void trolymove()
	{
		// trolymove runs after each item arrives but acts only when all four flags are set, i.e.
		// on the last arrival; the flags are cleared first so the second round can reuse them.
		if (GameManager.Instance.p1 && GameManager.Instance.p2 && GameManager.Instance.p3 && GameManager.Instance.p4)
		{
			GameManager.Instance.p1 = false;
			GameManager.Instance.p2 = false;
			GameManager.Instance.p3 = false;
			GameManager.Instance.p4 = false;
			// Parenting the items and the list to trol makes them travel with the trolley in step7
			// and step13.
			GameObject.Find("cap2").transform.parent = GameObject.Find("trol").transform;
			GameObject.Find("shoe2").transform.parent = GameObject.Find("trol").transform;
			GameObject.Find("purse3").transform.parent = GameObject.Find("trol").transform;
			GameObject.Find("fbal2").transform.parent = GameObject.Find("trol").transform;
			GameObject.Find("list").transform.parent = GameObject.Find("trol").transform;
			// The camera waits 2 s, then pans for 4 s to x 4.74, so step8 runs about 6 s after
			// this call; step7, invoked at 2.1 s, starts the trolley just after the pan begins.
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash(new object[]
			{
				"x",
				4.74f,
				"y",
				0f,
				"time",
				4f,
				"delay",
				2f,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"step8",
				"oncompletetarget",
				base.gameObject
			}));
			base.Invoke("step7", 2.1f);
			Debug.Log("trolymovefun");
		}
	}

	private void step7()
	{
		GameObject.Find("char" + GameManager.Instance.person).GetComponent<Animator>().enabled = true;
		// The trolley rolls for 3 s to x 3.14, and step7a then turns the character's Animator off
		// again.
		iTween.MoveTo(GameObject.Find("trol"), iTween.Hash(new object[]
		{
			"x",
			3.14f,
			"y",
			-2.96f,
			"time",
			3f,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"step7a",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void step7a()
	{
		GameObject.Find("char" + GameManager.Instance.person).GetComponent<Animator>().enabled = false;
	}

	private void step8()
	{
		// Second round: the same pulse-and-drag4 setup for the four food items, started only once
		// the camera pan has finished.
		iTween.ScaleTo(GameObject.Find("cake"), iTween.Hash(new object[]
		{
			"x",
			1.07f,
			"y",
			1.07f,
			"loopType",
			iTween.LoopType.loop,
			"oncomplete",
			string.Empty,
			"oncompletetarget",
			base.gameObject
		}));
		GameObject.Find("cake").AddComponent<drag4>();
		iTween.ScaleTo(GameObject.Find("bread"), iTween.Hash(new object[]
		{
			"x",
			1.07f,
			"y",
			1.07f,
			"loopType",
			iTween.LoopType.loop,
			"oncomplete",
			string.Empty,
			"oncompletetarget",
			base.gameObject
		}));
		GameObject.Find("bread").AddComponent<drag4>();
		iTween.ScaleTo(GameObject.Find("burger"), iTween.Hash(new object[]
		{
			"x",
			1.07f,
			"y",
			1.07f,
			"loopType",
			iTween.LoopType.loop,
			"oncomplete",
			string.Empty,
			"oncompletetarget",
			base.gameObject
		}));
		GameObject.Find("burger").AddComponent<drag4>();
		iTween.ScaleTo(GameObject.Find("donut"), iTween.Hash(new object[]
		{
			"x",
			1.07f,
			"y",
			1.07f,
			"loopType",
			iTween.LoopType.loop,
			"oncomplete",
			string.Empty,
			"oncompletetarget",
			base.gameObject
		}));
		GameObject.Find("donut").AddComponent<drag4>();
	}

	public void step9()
	{
		// Reuses p1–p4 after trolymove cleared them; food items land at (4.04, -2.87) and call
		// trolymove1 instead.
		GameManager.Instance.p1 = true;
		GameObject.Find("tick1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		iTween.MoveTo(GameObject.Find("cake"), iTween.Hash(new object[]
		{
			"x",
			4.04f,
			"y",
			-2.87f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"trolymove1",
			"oncompletetarget",
			base.gameObject
		}));
	}

	public void step10()
	{
		GameManager.Instance.p2 = true;
		GameObject.Find("tick4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		iTween.MoveTo(GameObject.Find("bread"), iTween.Hash(new object[]
		{
			"x",
			4.04f,
			"y",
			-2.87f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"trolymove1",
			"oncompletetarget",
			base.gameObject
		}));
	}

	public void step11()
	{
		GameManager.Instance.p3 = true;
		GameObject.Find("tick2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		iTween.MoveTo(GameObject.Find("burger"), iTween.Hash(new object[]
		{
			"x",
			4.04f,
			"y",
			-2.87f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"trolymove1",
			"oncompletetarget",
			base.gameObject
		}));
	}

	public void step12()
	{
		GameManager.Instance.p4 = true;
		GameObject.Find("tick3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		iTween.MoveTo(GameObject.Find("donut"), iTween.Hash(new object[]
		{
			"x",
			4.04f,
			"y",
			-2.87f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"trolymove1",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void trolymove1()
	{
		// Same all-four check and reset as trolymove, but here there is no camera pan; the items
		// are parented to trol and step13 follows after 0.5 s.
		if (GameManager.Instance.p1 && GameManager.Instance.p2 && GameManager.Instance.p3 && GameManager.Instance.p4)
		{
			GameManager.Instance.p1 = false;
			GameManager.Instance.p2 = false;
			GameManager.Instance.p3 = false;
			GameManager.Instance.p4 = false;
			GameObject.Find("cake").transform.parent = GameObject.Find("trol").transform;
			GameObject.Find("bread").transform.parent = GameObject.Find("trol").transform;
			GameObject.Find("burger").transform.parent = GameObject.Find("trol").transform;
			GameObject.Find("donut").transform.parent = GameObject.Find("trol").transform;
			base.Invoke("step13", 0.5f);
			Debug.Log("trolymovefun");
		}
	}

	private void step13()
	{
		// The 2 s delay on this move matches the 2 s Invoke of step13a, so the character animates
		// as the trolley starts; arriving at x 14 calls loadscene.
		iTween.MoveTo(GameObject.Find("trol"), iTween.Hash(new object[]
		{
			"x",
			14f,
			"y",
			-2.96f,
			"time",
			2f,
			"delay",
			2f,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"loadscene",
			"oncompletetarget",
			base.gameObject
		}));
		base.Invoke("step13a", 2f);
	}

	private void step13a()
	{
		GameObject.Find("char" + GameManager.Instance.person).GetComponent<Animator>().enabled = true;
	}

	public void loadscene()
	{
		GameObject.Find("char" + GameManager.Instance.person).GetComponent<Animator>().enabled = false;
		// The next sprite's color is set, it slides to (8.4, -2.638), loops a scale between its
		// size and 1.02, and its tk2dButton is enabled at the end.
		GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(255f, 255f, 255f, 255f);
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash(new object[]
		{
			"x",
			8.4f,
			"y",
			-2.638f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			string.Empty,
			"oncompletetarget",
			base.gameObject
		}));
		iTween.ScaleTo(GameObject.Find("next"), iTween.Hash(new object[]
		{
			"x",
			1.02f,
			"y",
			1.02f,
			"loopType",
			iTween.LoopType.pingPong,
			"oncomplete",
			string.Empty,
			"oncompletetarget",
			base.gameObject
		}));
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
	}

	private void nxt_btn()
	{
		// Undoes the enable done in loadscene, then loads scene5 by name, which Unity requires to
		// be in the build settings.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		Application.LoadLevel("scene5");
	}

	private void Update()
	{
		// Forces landscape-left orientation on every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
