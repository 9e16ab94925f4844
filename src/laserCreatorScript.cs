/*
 * Fires one volley of four player lasers each time the static _laserOn flag is set. The lasers are
 * placed around the ship found at Start, four is added to misslesFired.missleFired, and the flag
 * is cleared so one setting means one volley.
 */
using UnityEngine;

public class laserCreatorScript : MonoBehaviour {
	public Transform _laser;
	static public GameObject _ship;
    static public bool _laserOn;
	// Use this for initialization
	void Start () {
	 _ship = GameObject.Find("ship");	
	}
	
	// Update is called once per frame
	void Update () {
	if(_laserOn){
   		float _x = _ship.transform.position.x; 
		// The shots start 0.6 above the ship; the side pairs sit at different heights and offsets.
		float _y = _ship.transform.position.y+0.6f; 
		Instantiate(_laser, new Vector3(_x+0.8f, _y, 0), Quaternion.identity);
		Instantiate(_laser, new Vector3(_x+1, _y-0.1f, 0), Quaternion.identity);
		Instantiate(_laser, new Vector3(_x-0.6f, _y, 0), Quaternion.identity);
		Instantiate(_laser, new Vector3(_x-0.8f, _y-0.1f, 0), Quaternion.identity);
        misslesFired.missleFired +=4;		
		_laserOn=false;
	   } 		
	}
}
