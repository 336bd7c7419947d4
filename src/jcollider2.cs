/*
 * Trigger handler for a scene driven by a scene9 component. When a collider enters, it picks
 * branches by this object's tag or name and the other object's tag. Matching branches play greet
 * and task audio and a particle effect, switch off or destroy the colliders and drag or swipe
 * scripts involved, and advance scene9 by calling one of its step methods. Every lookup uses
 * GameObject.Find, which returns null for a missing or inactive object, so the chained
 * GetComponent call would then throw.
 */
using UnityEngine;

public class jcollider2 : MonoBehaviour {

int counter = 0;
private int count;
/// <summary>
/// Set in the box2 branch to the object that entered with tag2; nothing in this class reads it
/// back.
/// </summary>
public	GameObject pro;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

void OnTriggerExit(Collider other) {
}
void OnTriggerStay(Collider other) {
	}

/// <summary>
/// Each if below is tested on its own rather than as else-if, so every block whose condition holds
/// runs for a single entry. The n-named blocks share one pattern and differ only in which numbered
/// greet, task and particle objects they use and which scene9 step they call.
/// </summary>
void OnTriggerEnter(Collider other) {
// This block matches on this object's tag instead of its name and plays no audio before calling
// step1.
if(gameObject.transform.tag=="tag6"  &&  other.transform.tag=="tag1")
{
	Debug.Log("boxleft 1");
	other.gameObject.GetComponent<BoxCollider>().enabled=false;
	Destroy(other.gameObject);
		// An alpha of 0 makes Arrow1 invisible without deactivating it, so later entries can still
		// find it by name.
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("scene9").GetComponent<scene9>().step1();
}

if(gameObject.name=="n2" && other.tag=="tag1")
{
		Debug.Log("box 1");
			GameObject.Find("greet2").GetComponent<AudioSource>().Play();
			GameObject.Find("task2").GetComponent<AudioSource>().Play();
			GameObject.Find("pr2").GetComponent<ParticleSystem>().Play();
		// The sprite, both colliders and SwipeScript are switched off before Destroy, which only
		// takes effect at the end of the frame, so the object is hidden and inert for the rest of
		// this frame.
		other.gameObject.GetComponent<tk2dSprite>().enabled = false;
		gameObject.GetComponent<BoxCollider>().enabled=false;
		other.gameObject.GetComponent<BoxCollider>().enabled=false;
		other.gameObject.GetComponent<SwipeScript>().enabled=false;
		Destroy(other.gameObject);

		GameObject.Find("scene9").GetComponent<scene9>().step3();
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
}
if(gameObject.name=="n3" && other.tag=="tag1")
{
		Debug.Log("box 1");
			GameObject.Find("greet3").GetComponent<AudioSource>().Play();
			GameObject.Find("task3").GetComponent<AudioSource>().Play();
			GameObject.Find("pr3").GetComponent<ParticleSystem>().Play();
				other.gameObject.GetComponent<tk2dSprite>().enabled = false;
		gameObject.GetComponent<BoxCollider>().enabled=false;
		other.gameObject.GetComponent<BoxCollider>().enabled=false;
		other.gameObject.GetComponent<SwipeScript>().enabled=false;
		Destroy(other.gameObject);

			GameObject.Find("scene9").GetComponent<scene9>().step4();
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
}
if(gameObject.name=="n5" && other.tag=="tag1")
{
		Debug.Log("box 1");
			GameObject.Find("greet5").GetComponent<AudioSource>().Play();
			GameObject.Find("task5").GetComponent<AudioSource>().Play();
			GameObject.Find("pr5").GetComponent<ParticleSystem>().Play();
			other.gameObject.GetComponent<tk2dSprite>().enabled = false;
		gameObject.GetComponent<BoxCollider>().enabled=false;
		other.gameObject.GetComponent<BoxCollider>().enabled=false;
		other.gameObject.GetComponent<SwipeScript>().enabled=false;
		Destroy(other.gameObject);

		GameObject.Find("scene9").GetComponent<scene9>().step6();
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
}
if(gameObject.name=="n6" && other.tag=="tag1")
{
		Debug.Log("box 1");
			GameObject.Find("greet6").GetComponent<AudioSource>().Play();
			GameObject.Find("task6").GetComponent<AudioSource>().Play();
			GameObject.Find("pr6").GetComponent<ParticleSystem>().Play();
				other.gameObject.GetComponent<tk2dSprite>().enabled = false;
		gameObject.GetComponent<BoxCollider>().enabled=false;
		other.gameObject.GetComponent<BoxCollider>().enabled=false;
		other.gameObject.GetComponent<SwipeScript>().enabled=false;
		Destroy(other.gameObject);
		GameObject.Find("scene9").GetComponent<scene9>().step7();
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
}

// n8 uses the set numbered 1 and calls step9, so the numbered objects do not follow the node
// names.
if(gameObject.name=="n8" && other.tag=="tag1")
{
		Debug.Log("box 1");
			GameObject.Find("greet1").GetComponent<AudioSource>().Play();
			GameObject.Find("task1").GetComponent<AudioSource>().Play();
			GameObject.Find("pr1").GetComponent<ParticleSystem>().Play();
				other.gameObject.GetComponent<tk2dSprite>().enabled = false;
		gameObject.GetComponent<BoxCollider>().enabled=false;
		other.gameObject.GetComponent<BoxCollider>().enabled=false;
		other.gameObject.GetComponent<SwipeScript>().enabled=false;
		Destroy(other.gameObject);

		GameObject.Find("scene9").GetComponent<scene9>().step9();
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
}

// n9 replays the same greet2, task2 and pr2 objects as n2, then calls step10.
if(gameObject.name=="n9" && other.tag=="tag1")
{
		Debug.Log("box 1");
			GameObject.Find("greet2").GetComponent<AudioSource>().Play();
			GameObject.Find("task2").GetComponent<AudioSource>().Play();
			GameObject.Find("pr2").GetComponent<ParticleSystem>().Play();
				other.gameObject.GetComponent<tk2dSprite>().enabled = false;
		gameObject.GetComponent<BoxCollider>().enabled=false;
		other.gameObject.GetComponent<BoxCollider>().enabled=false;
		other.gameObject.GetComponent<SwipeScript>().enabled=false;
		Destroy(other.gameObject);
		GameObject.Find("scene9").GetComponent<scene9>().step10();
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
}


// box2 takes the tag2 object. It removes the knife's drag9 component so the knife can no longer be
// dragged, and disables box2's collider so this block cannot fire again. It then draws the knife
// at sorting order 6 before calling step13.
if(gameObject.name=="box2" && other.tag=="tag2")
{Debug.Log("box 125");
pro=other.gameObject;
		Destroy(GameObject.Find("knife").GetComponent<drag9>());
		GameObject.Find("box2").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("knife").GetComponent<tk2dSprite>().SortingOrder=6;
		GameObject.Find("scene9").GetComponent<scene9>().step13();
			GameObject.Find("greet3").GetComponent<AudioSource>().Play();
			GameObject.Find("task3").GetComponent<AudioSource>().Play();
			GameObject.Find("pr3").GetComponent<ParticleSystem>().Play();
}

// box3 and box4 handle tag3 the same way for straw and straw1. Each destroys the straw's drag9 and
// BoxCollider components and its own box's BoxCollider rather than disabling them, then draws the
// straw at sorting order 4.
if(gameObject.name=="box3" && other.tag=="tag3")
{Debug.Log("box 126");
		Destroy(GameObject.Find("straw").GetComponent<drag9>());
		Destroy(GameObject.Find("straw").GetComponent<BoxCollider>());
		Destroy(GameObject.Find("box3").GetComponent<BoxCollider>());
		other.gameObject.GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("straw").GetComponent<tk2dSprite>().SortingOrder=4;
GameObject.Find("scene9").GetComponent<scene9>().step17();
	GameObject.Find("greet4").GetComponent<AudioSource>().Play();
			GameObject.Find("task4").GetComponent<AudioSource>().Play();
			GameObject.Find("pr4").GetComponent<ParticleSystem>().Play();
}
if(gameObject.name=="box4" && other.tag=="tag3")
{Debug.Log("box 126");
		Destroy(GameObject.Find("straw1").GetComponent<drag9>());
		Destroy(GameObject.Find("straw1").GetComponent<BoxCollider>());
		Destroy(GameObject.Find("box4").GetComponent<BoxCollider>());
		other.gameObject.GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("straw1").GetComponent<tk2dSprite>().SortingOrder=4;
// box3 and box4 both call step17, so scene9 receives it once per straw; only the audio and
// particle set, 4 or 5, differs.
GameObject.Find("scene9").GetComponent<scene9>().step17();
	GameObject.Find("greet5").GetComponent<AudioSource>().Play();
			GameObject.Find("task5").GetComponent<AudioSource>().Play();
			GameObject.Find("pr5").GetComponent<ParticleSystem>().Play();
}

	}
}
