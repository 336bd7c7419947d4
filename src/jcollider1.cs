using UnityEngine;

public class jcollider1 : MonoBehaviour
{
    int counter;
    int count;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerExit(Collider other)
    {

    }

    private void OnTriggerStay(Collider other)
    {
    }
        
    /// <summary>
    /// Unity calls this when another collider enters this object's trigger. Only the object named
    /// "box" reacts, so other objects carrying this script ignore every trigger. Each coin branch
    /// needs all the objects it looks up to exist and be active, because GameObject.Find returns
    /// null otherwise and the chained GetComponent call then throws.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        if (this.name == "box") {
            // Each coin branch follows the same sequence. It stops the "rad" audio, disables the
            // box's collider, strips the drag8 and BoxCollider components from "inst", reports the
            // coin to scene8, then plays greeting and task audio and a particle effect.
            if (other.name == "coin1") {
                Debug.Log ("box 1");
                GameObject.Find ("rad").GetComponent<AudioSource> ().Stop ();
                // A disabled collider raises no further trigger events, so only the first coin to
                // enter the box is handled.
                GameObject.Find("box").GetComponent<BoxCollider>().enabled = false;
                // Destroy removes the component at the end of the current frame, so the next line
                // can still find "inst" and its BoxCollider.
                Destroy(GameObject.Find("inst").GetComponent<drag8>());
                Destroy(GameObject.Find("inst").GetComponent<BoxCollider>());
                GameObject.Find("scene8").GetComponent<scene8>().coin_1();
                GameObject.Find("greet5").GetComponent<AudioSource>().Play();
                GameObject.Find ("task5").GetComponent<AudioSource> ().Play ();
                GameObject.Find ("pr5").GetComponent<ParticleSystem> ().Play ();
            }
            if (other.name == "coin2") {
                Debug.Log ("box2 ");
                GameObject.Find("box").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find ("rad").GetComponent<AudioSource> ().Stop ();
                Destroy(GameObject.Find("inst").GetComponent<drag8>());
                Destroy(GameObject.Find("inst").GetComponent<BoxCollider>());
                GameObject.Find("scene8").GetComponent<scene8>().coin_2();
                GameObject.Find("greet6").GetComponent<AudioSource>().Play();
                GameObject.Find ("task6").GetComponent<AudioSource> ().Play ();
                GameObject.Find ("pr6").GetComponent<ParticleSystem> ().Play ();
            }
            if (other.name == "coin3") {
                Debug.Log ("box 3");
                GameObject.Find("box").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find ("rad").GetComponent<AudioSource> ().Stop ();
                Destroy(GameObject.Find("inst").GetComponent<drag8>());
                Destroy(GameObject.Find("inst").GetComponent<BoxCollider>());
                GameObject.Find("scene8").GetComponent<scene8>().coin_3();
                GameObject.Find("greet7").GetComponent<AudioSource>().Play();
                GameObject.Find ("task7").GetComponent<AudioSource> ().Play ();
                GameObject.Find ("pr7").GetComponent<ParticleSystem> ().Play ();
            }
            // The numbered objects for each coin are: coin1 uses greet5/task5/pr5, coin2 uses 6,
            // coin3 uses 7, and coin4 uses greet3/task3/pr3.
            if (other.name == "coin4") {
                Debug.Log ("box 4");
                GameObject.Find("box").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find ("rad").GetComponent<AudioSource> ().Stop ();
                Destroy(GameObject.Find("inst").GetComponent<drag8>());
                Destroy(GameObject.Find("inst").GetComponent<BoxCollider>());
                GameObject.Find("scene8").GetComponent<scene8>().coin_4();
                GameObject.Find("greet3").GetComponent<AudioSource>().Play();
                GameObject.Find ("task3").GetComponent<AudioSource> ().Play ();
                GameObject.Find ("pr3").GetComponent<ParticleSystem> ().Play ();
            }
        }
    }

    void Update()
    {
        
    }
}
