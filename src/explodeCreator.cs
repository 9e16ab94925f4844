/*
 * Turns the static _on switch into a particle burst. While it is on, each frame spawns three
 * particles and counts frames up to _particleCountLimit. A limit of 3 gives three frames and nine
 * particles; a limit of 20 gives sixty.
 */
using UnityEngine;

public class explodeCreator : MonoBehaviour {
    public Transform _particle;
	static public int _particleCount;
	static public int _particleCountLimit;
public static float _x;
public static float _y;
public static bool _on;

	// Use this for initialization
	void Start () {	
     _on = false;
	_particleCount = 0;
	_particleCountLimit = 0;
	}
	
	// Update is called once per frame
	void Update () {
	  if(!_on)return;
     _particleCount++;
	 // Particles are still spawned on the frame that switches off, so even a limit of 0 yields one
	 // frame of three.
	 if(_particleCount>=_particleCountLimit){
       _on = false;
	   _particleCount=0;
	   _particleCountLimit = 0;
	 }
     Instantiate(_particle, new Vector3(_x,_y, 0), Quaternion.identity);
	 Instantiate(_particle, new Vector3(_x,_y, 0), Quaternion.identity);
	 Instantiate(_particle, new Vector3(_x,_y, 0), Quaternion.identity);
	}
	
}
