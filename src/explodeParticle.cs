/*
 * Animates one explosion particle. At Start each particle copies the static start position, range
 * and colour, so those fields must be set before the particles spawn. It then drifts by a fixed
 * random step, spins, and fades 0.01 alpha per unpaused frame, so it is destroyed within 100
 * frames when starting from full alpha.
 */
using UnityEngine;

public class explodeParticle : MonoBehaviour {

	float _x,_y;
public static float _startX;
 public static float _startY;
 public static float _rangeX;
 public static float _rangeY;
 public static Color _colour;
int _rotation;
	void Start () {
		// This writes the shared static field, so the 0.1 fallback also applies to later
		// particles.
		if(_rangeX==0)_rangeX = 0.1f;
		if(_rangeY==0)_rangeY = 0.1f;

// Each particle draws its step once; for example a range of 0.2 gives a constant drift of up to
// 0.2 units per frame on each axis.
_x = Random.Range(_rangeX,-_rangeX);
		_y = Random.Range(_rangeY,-_rangeY);
		GetComponent<Renderer>().material.color = _colour;
		Vector3 pos = transform.position;
		pos.x = _startX;
		transform.position = pos;
		pos = transform.position;
		pos.y = _startY;
		transform.position = pos;
	    GetComponent<Rigidbody2D>().AddTorque(Random.Range(100,-100));
	}
	
	// Update is called once per frame
	void Update () {
        if(Time.timeScale==0)return;
		Vector3 pos = transform.position;
		pos.x+=_x;
		transform.position = pos;
		pos = transform.position;
		pos.y+=_y;
		transform.position = pos;
		Color col = GetComponent<Renderer>().material.color;
		col.a-=.01f;
		GetComponent<Renderer>().material.color = col;
		if(GetComponent<Renderer>().material.color.a<=0)Destroy(gameObject);
		
	}
}
