using UnityEngine;

[System.Serializable]
public class boss : MonoBehaviour {

	public Transform _alienLaser;//PREFAB LASER

	public int _pointsForKill=100;

	public float _startThrustXMin=-50;
	public float _startThrustXMax=50;
	public float _startThrustYMin=-10;
	public float _startThrustYMax=-100;

	public bool _shoots;//shoots at ship
	public int _shotVariability;//Time between shots
	public bool _shotReloads;//stops shooting after a certain time
	bool _tookShot;
	int _shotReloadCount;

	public bool _chasesShip;
	public int _chaseForce=10;

	public bool _scatterSwerves;//works best with reload shot on, makes alien wander
	public float _scatterForce;
	public bool _shootsWhenScatters;

	public bool _swerves;//swerve might not affect velocity much on start thrust
	public int _swerveForce;

	public bool _backsAwayFromShip=true;

	public Color _explodeColour;

	public int _alienHitPoint =500;

	bool _forceAdded;

	int _forceX;
	int _forceY;

	int _swerveDelay;//counts to 10 then runs other code, to keep it from doing it every frame
	float _velX;
	float _velY;

	GameObject _ship;//if needed, do a find for ship

	// Use this for initialization
	void  Start () {
		_ship=GameObject.Find("ship");
		_tookShot=false;
		_forceAdded=false;
		_velX=Random.Range(_startThrustXMin,_startThrustXMax);
		_velY=Random.Range(_startThrustYMin,_startThrustYMax);
		GetComponent<Rigidbody2D>().AddForce(new Vector2(_chaseForce,0));

	} 
	
	// Update is called once per frame
	void  Update () {
		// A paused game skips all movement and shooting, and the reload counter does not advance.
		if(Time.timeScale==0)return;



		float x = transform.position.x;
		float y = transform.position.y;
		
		//destroys object off screen
		if(transform.position.y<=main._screenBottom-2 || !(transform.position.y<main._screenTop+2)){
			Destroy(gameObject,0.01f);		
			alienCreator._bossBattle=false;
		}

		//backs away from ship
		if(_backsAwayFromShip && !(y>-1)){
			GetComponent<Rigidbody2D>().AddForce(new Vector2(0,2));
		}
		if(_backsAwayFromShip && !(y<5)){
			GetComponent<Rigidbody2D>().AddForce(new Vector2(0,-2));
		}

		//chases ship

		if(_chasesShip){
		// When x equals the ship's x, both pushes apply and cancel out.
		if(!(x>_ship.transform.position.x)){
			GetComponent<Rigidbody2D>().AddForce(new Vector2(_chaseForce,0));
		}

		if(!(x<_ship.transform.position.x)){
			GetComponent<Rigidbody2D>().AddForce(new Vector2(-_chaseForce,0));
		}
		}
		
		//shooting loop
		_shotReloadCount++;
		// Shots are re-enabled every 5 frames. Without reload the counter passes 5 and never
		// resets, so only one shot is taken.
		if(_shotReloadCount==5 && _shotReloads==true){
			_shotReloadCount=0;
			_tookShot=false;
		}
		
		if(_shoots==true && _tookShot==false){
			// The int Range excludes the maximum, so the odds are about 2 in _shotVariability, for
			// example 2 in 20. Values of 2 or less fire every time.
			if(Random.Range (0,_shotVariability)<=1){
				_tookShot=true;
				Instantiate(_alienLaser,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
			}
		}
		



		//alien damage to collider now in trigger2D
	}

	void  OnTriggerEnter2D (Collider2D other) {
		if(other.gameObject.tag=="ship"){
			Destroy(gameObject);
			alienCreator._bossBattle=false;
		}
		
		// The explosion plays on any trigger contact, not only a ship or laser.
		explodeParticle._startX=transform.position.x;
		explodeParticle._startY=transform.position.y;
		explodeParticle._rangeX=0.2f;
		explodeParticle._rangeY=0.2f;
		
		explodeParticle._colour=_explodeColour;
		
		explodeCreator._particleCountLimit=3;
		explodeCreator._on=true;
		
		if(other.gameObject.tag=="laser"){
			main._score+=_pointsForKill;
			// At the default 500 HP, 10 hits defeat the boss. Every hit adds score and a kill.
			_alienHitPoint-=50;
			aliensVanquished.aliensKilled ++;
			
			if(_alienHitPoint<1){
				
//playskaboom
				for(int i=0;i<5;i++){
					sfxCreator._hitOn=true;
					print ("killboss");
				}
				
				//changeparticle colour
				
				explodeParticle._startX=transform.position.x;
				explodeParticle._startY=transform.position.y;
				explodeParticle._rangeX=0.2f;
				explodeParticle._rangeY=0.2f;
				
				explodeParticle._colour=_explodeColour;
				
				explodeCreator._particleCountLimit=3;
				explodeCreator._on=true;
				
				
			Destroy(gameObject, 0.01f);
			alienCreator._bossBattle=false;
			}
		}
		
	}
}
