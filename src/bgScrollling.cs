/*
 * Scrolls this object's material texture sideways in an endless loop and, at Start, raises two
 * particle systems named collision and partical1 to sorting order 50 and plays them.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {
  
    public float speed ;
    
    private Vector2 savedOffset;


	void Start () {    
        savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset ("_MainTex");
		GameObject.Find("collision").GetComponent<ParticleSystem>().gameObject.GetComponent<Renderer>().sortingOrder=50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
		GameObject.Find("partical1").GetComponent<ParticleSystem>().gameObject.GetComponent<Renderer>().sortingOrder=50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
		

    }
    
    void Update () {
			// Repeat wraps the offset into the range 0 to 1; for example, speed 0.25 at 6 seconds
			// gives 1.5, so x is 0.5.
			float x = Mathf.Repeat (Time.time * speed, 1);
			Debug.Log("X1 :" +x);
        Vector2 offset = new Vector2 (x, 0);
        // sharedMaterial changes the material that every renderer using it shares, which is why
        // Start saves the original offset and OnDisable writes it back.
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", offset);
    }
    
    void OnDisable() {
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
    }
}
