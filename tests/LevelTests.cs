/*
 * Each test plays one scene through the host with text commands (tap, drag, wait, load, key,
 * attach, place, tag, parent, send, set) and then checks object state, PlayerPrefs saves, the
 * current scene and the log. Play sets up the static state a test starts from, namely Engine.Out,
 * a new GameManager.Instance and a new Host, and Run feeds more commands to that host. Because
 * Play rewrites static fields, the assembly attribute runs the tests one at a time. Dispose then
 * fails any test whose log mentions an exception.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each job played from the host (play/) as a player would, through the game's own scripts.
public class LevelTests : IDisposable
{
	/// <summary>
	/// Gathers everything Engine writes during one test; assertions search it for host messages and
	/// script output.
	/// </summary>
	readonly StringWriter log = new StringWriter ();
	/// <summary>
	/// Set by each Play, so Run called before Play would throw a NullReferenceException.
	/// </summary>
	Host host;

	/// <summary>
	/// Engine.Out is pointed at the log before the Host is built, so output from loading the scene
	/// is captured too. The fresh GameManager means fields such as lv and p7 start over, while
	/// PlayerPrefs is left as it is.
	/// </summary>
	void Play (string scene, string commands = "")
	{
		Engine.Out = log;
		GameManager.Instance = new GameManager ();
		host = new Host (scene);
		Run (commands);
	}

	/// <summary>
	/// Each line goes to the host on its own; an empty string splits into one empty line, which is
	/// still passed on.
	/// </summary>
	void Run (string commands)
	{
		foreach (string line in commands.Split ('\n'))
			host.Run (line);
	}

	/// <summary>
	/// Finds the object by name and takes its first component of that type; a missing object gives
	/// a NullReferenceException.
	/// </summary>
	static T Get<T> (string name) where T : Component { return GameObject.Find (name).GetComponent<T> (); }

	/// <summary>
	/// Tests read 1 as shown and 0 as hidden.
	/// </summary>
	static float Alpha (string name) { return Get<tk2dSprite> (name).color.a; }

	/// <summary>
	/// tk2dButton turns itself off when built, so this reports whether a scene script has turned
	/// the button on.
	/// </summary>
	static bool On (string name) { return Get<tk2dButton> (name).enabled; }

	/// <summary>
	/// World position, not localPosition.
	/// </summary>
	static Vector3 At (string name) { return GameObject.Find (name).transform.position; }

	// A script that throws shows up in the log, as Unity would print it.
	public void Dispose () { Assert.DoesNotContain ("Exception", log.ToString ()); }

	[Fact]
	public void LevelSelectUnlocksFromSavesAndLoadsTheChosenLevelOnce ()
	{
		// With no saves, the h2 button is still off, so the host logs that the tap was ignored.
		Play ("scene2", "tap h2 step1 2");
		Assert.Contains ("h2: button is off, tap ignored", log.ToString ());
		Assert.Contains ("AdMob interstitial prepared", log.ToString ());
		for (int i = 2; i <= 10; i++) {
			Assert.Equal (1f, Get<Image> ("l" + i).color.a);
			Assert.False (Get<Button> ("h" + i).enabled);
		}
		// Set by hand to check that a scene script clears p7 within 0.1 s.
		GameManager.Instance.p7 = true;
		Run ("wait 0.1");
		Assert.False (GameManager.Instance.p7);

		// The level2_saves key is what unlocks h2 once the scene is reloaded: button and animator
		// on, lock image l2 at alpha 0.
		PlayerPrefs.SetInt ("level2_saves", 1);
		Run ("load scene2\nwait 0.1");
		Assert.True (Get<Button> ("h2").enabled);
		Assert.Equal (0f, Get<Image> ("l2").color.a);
		Assert.True (Get<Animator> ("h2").enabled);
		Assert.False (Get<Animator> ("h3").enabled);
		// Two choices in a row, level 2 and then level 1, still end in scene4 with lv 2, so only
		// the first choice counts.
		Engine.root.SendMessage ("step1", 2);
		Engine.root.SendMessage ("step1", 1);
		Run ("wait 0.1");
		Assert.Equal ("scene4", Engine.scene);
		Assert.Equal (2, GameManager.Instance.lv);

		Run ("load scene2\nkey escape");
		Assert.Equal ("mainmenu", Engine.scene);
	}

	[Fact]
	public void EachLevelButtonLoadsItsScene ()
	{
		// Indexed by level minus one, and not in number order: level 6 maps to scenes[5],
		// "scene9".
		string[] scenes = { "scene3", "scene4", "scene6", "scene8", "scene10", "scene9", "scene14", "scene15", "scene16", "scene11" };
		Play ("scene2");
		for (int level = 1; level <= 10; level++) {
			// Each pass reloads level select before sending step1, so every choice starts from a
			// fresh scene.
			Run ("load scene2\nwait 0.1");
			Engine.root.SendMessage ("step1", level);
			Run ("wait 0.1");
			Assert.Equal (scenes [level - 1], Engine.scene);
			Assert.Equal (level, GameManager.Instance.lv);
		}
	}

	[Fact]
	public void Level1TenItemsToTheTargetThenOffAndNext ()
	{
		// After 8 s Arrow1 is fully visible, but the next button is still off, so its tap is
		// ignored.
		Play ("scene3", "wait 8");
		Assert.Equal (1f, Alpha ("Arrow1"));
		Run ("tap next nxt_btn\ntap on btn_on\nwait 1.5\ndrag it1 5 5");
		Assert.Contains ("next: button is off, tap ignored", log.ToString ());
		// Dragging it1 to an open point leaves it at the origin, and it keeps exactly one drag3.
		Assert.Equal (Vector3.zero, At ("it1"));
		Assert.Single (GameObject.Find ("it1").GetComponents<drag3> ());
		// The off button stays off until the tenth item is in and one more second has passed.
		for (int i = 1; i <= 10; i++) {
			Run ("wait 0.6");
			Assert.False (On ("off"));
			Run ("drag it" + i + " target");
		}
		Run ("wait 1");
		Assert.True (On ("off"));
		Run ("tap off btn_off\nwait 2\ntap next nxt_btn\nwait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("level2_saves"));
		Assert.Equal ("scene2", Engine.scene);
	}

	[Fact]
	public void Level2CartCollectsTwoGroupsAndLeaves ()
	{
		// Each of the four items put in the cart ticks one box.
		Play ("scene4", "wait 3.5\ndrag cap2 trol\ndrag shoe2 trol\ndrag fbal2 trol\ndrag purse3 trol");
		foreach (string tick in new[] { "tick8", "tick7", "tick5", "tick6" })
			Assert.Equal (1f, Alpha (tick));
		Run ("wait 7.5");
		// Rounded to 3 decimals, cap2 ends at 3.14 - 6.64 + 6.31 = 2.81.
		Assert.Equal (3.14f, At ("trol").x, 3);
		Assert.Equal (3.14f - 6.64f + 6.31f, At ("cap2").x, 3);
		Assert.Equal (4.74f, At ("tk2dCamera").x, 3);
		// The second group of four sends both the cart and char0 to x 14.
		Run ("drag cake trol\ndrag bread trol\ndrag burger trol\ndrag donut trol\nwait 6");
		Assert.Equal (14f, At ("trol").x, 3);
		Assert.Equal (14f, At ("char0").x, 3);
		Run ("tap next nxt_btn\nwait 0.1");
		Assert.Equal ("scene5", Engine.scene);
	}

	[Fact]
	public void Level2CheckoutPricesEightItemsTo56 ()
	{
		// Items 1 to 4 cost 5 and items 5 to 8 cost 9, so the button for the wrong price stays
		// off; the total is 4*5 + 4*9 = 56.
		Play ("scene5", "wait 4.5");
		for (int i = 1; i <= 8; i++) {
			string price = i <= 4 ? "5" : "9";
			Assert.False (On (i <= 4 ? "c9" : "c5"));
			Run ("tap c" + price + " btn_c" + price + " " + price);
			Assert.Equal (price, Get<tk2dTextMesh> ("Amount").text);
			Run ("tap plus btn_plus\nwait 0.6\ndrag item" + i + " bag\nwait 2.6");
		}
		Assert.Equal ("56", Get<tk2dTextMesh> ("Amount").text);
		Run ("wait 1\ntap equal btn_equal\nwait 1.2\ndrag dolar target\ndrag slip bag\nwait 5");
		Assert.Equal ("56", Get<tk2dTextMesh> ("total").text);
		// The last item bagged ends up as a child of bag.
		Assert.Same (GameObject.Find ("bag").transform, GameObject.Find ("item8").transform.parent);
		Run ("tap next nxt_btn\nwait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("level3_saves"));
		Assert.Equal ("scene2", Engine.scene);
	}

	[Fact]
	public void Level3FourFillsAndPoursThenNext ()
	{
		// A drag to an open point leaves handle at its start.
		Play ("scene6", "wait 1.2\ndrag handle 5 5");
		Assert.Equal (new Vector3 (3.61f, 1.56f, 0), At ("handle"));
		// Each round: Arrow1 shows Arrow2, then Arrow2 starts snd and prt, and snd stops within
		// 5.1 s. After four rounds handle has no drag6 left.
		for (int i = 1; i <= 4; i++) {
			Run ("drag handle Arrow1\nwait 1.2");
			Assert.Equal (1f, Alpha ("Arrow2"));
			Assert.Single (GameObject.Find ("handle").GetComponents<drag6> ());
			Run ("drag handle Arrow2\nwait 0.1");
			Assert.True (Get<AudioSource> ("snd").isPlaying);
			Assert.True (Get<ParticleSystem> ("prt").isPlaying);
			Run ("wait 5.1");
			Assert.False (Get<AudioSource> ("snd").isPlaying);
		}
		Assert.Empty (GameObject.Find ("handle").GetComponents<drag6> ());
		Run ("wait 2");
		Assert.Equal (new Vector3 (6.38f, 0.59f, 0), At ("handle"));
		Assert.Contains ("Unity video ad shown", log.ToString ());
		Run ("tap next nxt_btn\nwait 0.1");
		Assert.Equal ("scene7", Engine.scene);
	}

	[Fact]
	public void Level3SixItemsToTheArrowThenNext ()
	{
		// Each item dropped on Arrow1 hides the arrow, and it is shown again before the next item.
		Play ("scene7", "wait 1.2");
		for (int i = 1; i <= 6; i++) {
			Assert.Equal (1f, Alpha ("Arrow1"));
			Run ("drag item" + i + " Arrow1");
			Assert.Equal (0f, Alpha ("Arrow1"));
			Run ("wait 2.1");
		}
		Run ("wait 2\ntap next nxt_btn\nwait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("level4_saves"));
	}

	[Fact]
	public void Level4FourRoundsOfCoinsThenTheBowl ()
	{
		// Adds the colliders and parents this scene needs before the rounds start; the coins ride
		// under inst.
		Play ("scene8", "attach box jcollider1");
		for (int i = 1; i <= 4; i++)
			Run ("attach coin" + i + " BoxCollider\nparent coin" + i + " inst");
		Run ("wait 1.2\ndrag inst 5 5");
		Assert.Equal (new Vector3 (2.82f, 0.01966f, 0), At ("inst"));
		for (int i = 1; i <= 4; i++) {
			Run ("drag inst box\nwait 3.2");
			// Rounds 1 to 3 play task5, task6 and task7, and round 4 plays task3.
			Assert.True (Get<AudioSource> ("task" + (i == 4 ? 3 : i + 4)).isPlaying);
			Run ("drag handle Arrow1");
			// Each round turns off the current coin's collider and turns on the next one's.
			Assert.False (Get<BoxCollider> ("coin" + i).enabled);
			if (i < 4)
				Assert.True (Get<BoxCollider> ("coin" + (i + 1)).enabled);
			Run ("wait 4.2");
		}
		for (int i = 1; i <= 4; i++)
			Assert.Single (GameObject.Find ("coin" + i).GetComponents<drag8> ());
		// Once the four coins are in the bowl, it moves to x 6.31.
		Run ("drag coin1 bowl\ndrag coin2 bowl\ndrag coin3 bowl\ndrag coin4 bowl\nwait 2");
		Assert.Equal (6.31f, At ("bowl").x, 3);
		Run ("tap next nxt_btn\nwait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("level5_saves"));
	}

	/// <summary>
	/// Tags, components and positions for scene9: stone far away at (20, 20), n2 and n3 either side
	/// of centre, left at the far left, and box2 to box4 in a row at y 3.
	/// </summary>
	const string Scene9Wiring = @"tag piece tag1
attach piece SwipeScript
place piece 1.49 -2.65
tag stone tag1
attach stone SwipeScript
place stone 20 20
attach n2 BoxCollider
attach n2 jcollider2
place n2 -2 0
attach n3 BoxCollider
attach n3 jcollider2
place n3 2 0
tag left tag6
attach left BoxCollider
attach left jcollider2
place left -6 -2.65
attach box2 jcollider2
place box2 -2 3
attach box3 BoxCollider
attach box3 jcollider2
place box3 0 3
attach box4 BoxCollider
attach box4 jcollider2
place box4 2 3
tag knife tag2
tag straw tag3
tag straw1 tag3";

	[Fact]
	public void Level6PiecesKnifeAndStrawsThenScene13 ()
	{
		// Dropping piece on n2 destroys it, moves n2 and plays greet2. A stone clone then shows
		// up, and dropping it on left logs "boxleft 1" and puts it back at piece's old spot.
		Play ("scene9", Scene9Wiring + "\nwait 1\ndrag piece n2\nwait 4.2");
		Assert.Null (GameObject.Find ("piece"));
		Assert.Equal (new Vector3 (-3.25f, -2.21f, 0), At ("n2"));
		Assert.True (Get<AudioSource> ("greet2").isPlaying);
		Run ("drag stone(Clone) left");
		Assert.Contains ("boxleft 1", log.ToString ());
		Assert.Equal (new Vector3 (1.49f, -2.65f, 0), At ("stone(Clone)"));
		Assert.Equal (new Vector3 (2, 0, 0), At ("n3"));
		Run ("drag stone(Clone) n3\nwait 12.5\ndrag knife box2\nwait 5");
		Assert.Contains ("counts1", log.ToString ());
		Run ("drag knife box2\nwait 12.5\ndrag straw box3\nwait 3\ndrag straw1 box4\nwait 1.5");
		// Splitting on "step17" gives one more part than there are matches, so this checks exactly
		// two.
		Assert.Equal (2, log.ToString ().Split ("step17").Length - 1);
		Assert.True (On ("next"));
		Run ("tap next nxt_btn\nwait 0.1");
		Assert.Equal ("scene13", Engine.scene);
	}

	[Fact]
	public void Level6EndsWithTwoItemsOnTheArrow ()
	{
		// co dragged to an open point stays where it was.
		Play ("scene13", "wait 2.2\ndrag co 5 5");
		Assert.Equal (new Vector3 (3.46f, -1.702051f, 0), At ("co"));
		Run ("drag co Arrow1\nwait 2.2\ndrag co1 Arrow1\nwait 1");
		Assert.True (On ("next"));
		Run ("tap next nxt_btn\nwait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("level7_saves"));
	}

	[Fact]
	public void Level7SixPiecesInTheBinThenFiveItems ()
	{
		// A piece dropped in the bin becomes its child at local zero and turns three full turns,
		// which reads as 1080.
		Play ("scene14", "place bin 3 0\nwait 0.2\ndrag a1 bin\nwait 1");
		Assert.Same (GameObject.Find ("bin").transform, GameObject.Find ("a1").transform.parent);
		Assert.Equal (Vector3.zero, GameObject.Find ("a1").transform.localPosition);
		Assert.Equal (1080f, GameObject.Find ("a1").transform.eulerAngles.z);
		Run ("drag a2 bin\ndrag a3 bin\ndrag a4 bin\ndrag a5 bin\ndrag a6 bin\nwait 1.2");
		for (int i = 1; i <= 5; i++) {
			Assert.False (On ("next"));
			Run ("drag item" + i + " target");
		}
		Run ("wait 0.6\ntap next nxt_btn\nwait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("level8_saves"));
	}

	[Fact]
	public void Level8TwoRoundsOfElevenPieces ()
	{
		Play ("scene15", "wait 1.2");
		for (int i = 1; i <= 11; i++)
			Run ("drag item" + i + " bg1");
		Run ("wait 2.2");
		// After eleven pieces, bg1 has moved up to y 5.81 and bg2 to y 1.3 for the second round.
		Assert.Equal (5.81f, At ("bg1").y, 3);
		Assert.Equal (1.3f, At ("bg2").y, 3);
		for (int i = 1; i <= 11; i++)
			Run ("drag a" + i + " bg2");
		Run ("wait 1.2\ntap next nxt_btn\nwait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("level9_saves"));
	}

	[Fact]
	public void Level9MendsTheBoatThenNext ()
	{
		Play ("scene16", "attach hammer himg\ntap boat btn_boat\nwait 1.2\ndrag hd target\nwait 1.2\ndrag nail target");
		Run ("tap btn1 btn_btn1\nwait 1.2\ndrag hammer nail\nwait 0.3");
		Assert.True (Get<Animator> ("hammer").enabled);
		Assert.True (Get<tk2dSpriteAnimator> ("naila").Playing);
		Assert.True (Get<AudioSource> ("ham").isPlaying);
		// Sends the message hams to hammer; 3.2 s later the sound has stopped and the boat shows
		// sprite boat_1.
		Run ("send hammer hams\nwait 3.2");
		Assert.False (Get<AudioSource> ("ham").isPlaying);
		Assert.Equal ("boat_1", Get<tk2dSprite> ("boat").CurrentSprite);
		Run ("tap handle1 btn_handle\nwait 1.2\ntap btn2 btn_btn2\nwait 1.2\ndrag glue target\nwait 1.7");
		Assert.Equal (126f, GameObject.Find ("glue").transform.eulerAngles.z);
		Assert.Equal (1f, GameObject.Find ("drop").transform.localScale.x);
		// Moving handle21 to target fades drop out.
		Run ("drag handle21 target\nwait 2");
		Assert.Equal (0f, Alpha ("drop"));
		Run ("tap next nxt_btn\nwait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("level10_saves"));
	}

	[Fact]
	public void EndScreenBusRideThenButtons ()
	{
		// After 1 s of the ride the camera has not moved, the engine sound plays and tire1 has
		// turned past -30 degrees.
		Play ("scene12", "place bus -8 -1.16\nwait 1");
		Assert.Equal (0f, At ("tk2dCamera").x);
		Assert.True (Get<AudioSource> ("eng").isPlaying);
		Assert.True (GameObject.Find ("tire1").transform.eulerAngles.z < -30);
		Run ("wait 5.3");
		Assert.Equal (4.71f, At ("tk2dCamera").x, 3);
		Assert.False (Get<AudioSource> ("eng").isPlaying);
		// Once the ride ends, tire1 has no iTween left, since a finished tween removes its own
		// component.
		Assert.Empty (GameObject.Find ("tire1").GetComponents<iTween> ());
		Run ("wait 1\ntap rateus rate");
		Assert.True (On ("replay") && On ("home"));
		Assert.Contains ("Chartboost ad shown", log.ToString ());
		Assert.Contains ("store rating page opened", log.ToString ());
		// Replay leads to scene1 and home to mainmenu.
		Run ("tap replay ree\nwait 0.1");
		Assert.Equal ("scene1", Engine.scene);
		Run ("load scene12\nwait 7.2\ntap home ho\nwait 0.1");
		Assert.Equal ("mainmenu", Engine.scene);
	}

	[Fact]
	public void HostSaysWhatItCannotDoAndGoesOn ()
	{
		// The second drag finds piece destroyed, "wait x" has no number, and "jump" is unknown.
		// The host logs each one and goes on, and steone still appears later.
		Play ("scene9", "tag piece tag1\nattach piece SwipeScript\nattach n2 BoxCollider\nattach n2 jcollider2\nplace n2 -2 0\nwait 1\ndrag piece n2\ndrag piece n2\nwait x\njump");
		Assert.Contains ("piece: no such object (destroyed)", log.ToString ());
		Assert.Contains ("? wait x", log.ToString ());
		Assert.Contains ("? jump: unknown command", log.ToString ());
		Run ("wait 4.2");
		Assert.Contains ("steone", log.ToString ());
	}

	[Fact]
	public void EffectsPulseRockAndScroll ()
	{
		Play ("mainmenu", "attach arrow ArrowEffect\nattach sign btnef\nattach bg bgScrollling\nset bg speed 0.25\nattach pad ScaleBtnEffect\nwait 0.1");
		float least = 1, most = 0, low = 5, high = -5;
		// 90 steps of 0.034 s, about 3.06 s, to record how far arrow's scale and sign's z angle
		// reach.
		for (int i = 0; i < 90; i++) {
			Run ("wait 0.034");
			least = Math.Min (least, GameObject.Find ("arrow").transform.localScale.x);
			most = Math.Max (most, GameObject.Find ("arrow").transform.localScale.x);
			low = Math.Min (low, GameObject.Find ("sign").transform.eulerAngles.z);
			high = Math.Max (high, GameObject.Find ("sign").transform.eulerAngles.z);
		}
		Assert.InRange (least, 0.979f, 0.985f);
		Assert.InRange (most, 0.995f, 1.001f);
		Assert.InRange (low, -5.001f, -4.5f);
		Assert.InRange (high, 4.5f, 5.001f);
		// The texture offset follows time times the speed set above, wrapped to 0 to 1.
		Assert.Equal (Mathf.Repeat (Time.time * 0.25f, 1), Get<Renderer> ("bg").sharedMaterial.GetTextureOffset ("_MainTex").x, 4);
		Assert.Equal (50, Get<Renderer> ("partical1").sortingOrder);
		Assert.True (Get<ParticleSystem> ("collision").isPlaying);
		Assert.NotEqual (1f, GameObject.Find ("pad").transform.localScale.x);
		// Turning bg off brings its offset back to 0.
		Run ("set bg enabled false");
		Assert.Equal (0f, Get<Renderer> ("bg").sharedMaterial.GetTextureOffset ("_MainTex").x);
	}
}
