/*
 * Scrolls the background down by a speed that grows 0.000005 per frame. Once it falls below -15 it
 * jumps back up to 18.
 */
using UnityEngine;

public class mapScroll : MonoBehaviour {
public float scrollSpeed = 1f;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	 
	 scrollSpeed+=.000005f;
	 Vector3 pos = transform.position;
	 pos.y-=scrollSpeed;
	 transform.position = pos;
	
		if(transform.position.y<-15){
		pos = transform.position;
		pos.y=18;
		transform.position = pos;
		}
	}
}
