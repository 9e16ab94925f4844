/*
 * Moves an enemy shot down 0.075 units per unpaused frame and removes it at the bottom edge. When
 * it touches the ship it destroys itself and requests a 20-frame magenta explosion burst.
 */
using UnityEngine;

public class alienlaser : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
               if(Time.timeScale==0)return;		
	Vector3 pos = transform.position;
	pos.y-=.075f; 
	transform.position = pos;
	if(transform.position.y<=main._screenBottom)Destroy(gameObject);	
	}
	
	 
void OnTriggerEnter2D(Collider2D other){

         if(other.gameObject.tag=="ship"){
		   // Destroy takes effect at the end of the frame, so the transform can still be read
		   // below.
		   Destroy(gameObject);
explodeParticle._startX = transform.position.x;
explodeParticle._startY = transform.position.y;
    explodeParticle._rangeX = 0.2f;
    explodeParticle._rangeY = 0.2f;
explodeParticle._colour = Color.magenta;
explodeCreator._particleCountLimit=20;
explodeCreator._on = true;
      }
}}
