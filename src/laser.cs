using UnityEngine;

public class laser : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

    Vector3 pos = transform.position;
    // Moves 0.25 units per frame, over three times faster than alien lasers.
    pos.y+=.25f;
    transform.position = pos;
	if(transform.position.y>=main._screenTop)Destroy(gameObject);
		
	}
	void OnTriggerEnter2D(Collider2D other){
     // The short delay keeps the laser alive for the rest of this frame.
     if(other.gameObject.tag=="rock")Destroy(gameObject,0.01f);
		}
	
	
}
