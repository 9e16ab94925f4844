/*
 * Drives one enemy alien from spawn to destruction. Start looks up the object named "ship" and
 * gives an initial sideways push; Update then skips paused frames, despawns the alien once it is
 * two units past any screen edge, and applies whichever optional behaviours are switched on:
 * backing away, chasing, scattering, swerving and shooting. OnTriggerEnter2D hands explosion
 * settings to the static fields of explodeParticle and explodeCreator, and on a laser hit updates
 * the score, the kill counter and the static hit-point pool.
 */
using UnityEngine;

public class alien : MonoBehaviour {
public Transform _alienLaser;
    public int _pointsForKill = 100; 
	/// <summary>
	/// Static, so every alien shares this one pool. Each laser hit removes 50, so from 500 the
	/// tenth hit anywhere brings it below 1, and from then on any single hit destroys the alien it
	/// strikes.
	/// </summary>
	static public int _alienHitPoint = 500; 

    public float _startThrustXMin = -50f; 
    public float _startThrustXMax = 50f;
    public float _startThrustYMin = -10f;
    public float _startThrustYMax = -100f;
public bool _shoots;
    public int _shotVariability;
    public bool _shotReloads;
    bool _tookShot = false;
    int _shotReloadCount = 0;
    public bool _chasesShip;
    public int _chaseForce = 1;
    public bool _scatterSwerves;
    public float _scatterForce;
    public bool _shootsWhenScatters;
    public bool _swerves;
    public int _swerveForce;
    public bool _backsAwayFromShip;
    public Color _explodeColour;
bool _forceAdded = false;
    int _forceX;
    int _forceY;
    int _swerveDelay;
	float _velX;
	float _velY;
GameObject _ship;

	// Use this for initialization
	void Start () {
		_ship = GameObject.Find("ship");	
		_tookShot = false;
		_forceAdded = false;		
		_velX = Random.Range(_startThrustXMin,_startThrustXMax);
		_velY = Random.Range(_startThrustYMin,_startThrustYMax);
		GetComponent<Rigidbody2D>().AddForce(new Vector2(_chaseForce,0));
	}
	
	// Update is called once per frame
	void Update () {
        if(Time.timeScale==0)return;
		float x = transform.position.x;
		float y = transform.position.y;
		
		// The two-unit margin lets an alien spawned just above the top edge (main._screenTop +
		// 0.1) live long enough to fly into view.
		if (transform.position.x<=main._screenLeft-2 || transform.position.x>=main._screenRight+2 ) Destroy(gameObject,0.01f);
		if (transform.position.y<=main._screenBottom-2 || transform.position.y>=main._screenTop+2 ) Destroy(gameObject,0.01f);
             
        if(_backsAwayFromShip && y<=-1)GetComponent<Rigidbody2D>().AddForce(new Vector2(0,2));             
        if(_backsAwayFromShip && y>=5)GetComponent<Rigidbody2D>().AddForce(new Vector2(0,-2));             
        if(_chasesShip){
		if(x<=_ship.transform.position.x)GetComponent<Rigidbody2D>().AddForce(new Vector2(_chaseForce,0));
		if(x>=_ship.transform.position.x)GetComponent<Rigidbody2D>().AddForce(new Vector2(-_chaseForce,0));		   
		}	 
        // Scatter fires once per alien, when it is at least one unit below the top and within 0.5
        // of the ship's x. Each force is drawn between _scatterForce and its negative and
        // truncated to int, so a _scatterForce of 30 gives -30 to 30.
        if(_scatterSwerves && !_forceAdded && y<=main._screenTop-1)if(x<=_ship.transform.position.x+.5f )if(x>=_ship.transform.position.x-.5f){ 
            _forceAdded = true;
			  _forceX = (int)Random.Range(_scatterForce,-_scatterForce);
			  _forceY = (int)Random.Range(_scatterForce,-_scatterForce);
        GetComponent<Rigidbody2D>().AddForce(new Vector2(_forceX, _forceY));
        if(_shootsWhenScatters){
          _tookShot = true;
          Instantiate(_alienLaser, new Vector3(x,y, 0), Quaternion.identity);
         }
      } 
 		
          // This counts every frame, even when _swerves is off. The swerve test below only matches
          // exactly 15, so a swerve happens every 15th frame.
          _swerveDelay++;

   if(_swerves)if(_swerveDelay==15){ 
      _swerveDelay = 0;
         if(x<=_ship.transform.position.x)_forceX = _swerveForce;
	     if(x>_ship.transform.position.x)_forceX = -_swerveForce;
		    // _forceY stays 0 unless a scatter already set it, so a swerve is normally purely
		    // sideways toward the ship.
		    GetComponent<Rigidbody2D>().AddForce(new Vector2(_forceX, _forceY));
		   
      } 	

       _shotReloadCount++;

      // Only an exact 50 resets the counter. With _shotReloads off, the count runs past 50 and
      // _tookShot never clears after the first shot.
      if(_shotReloadCount==50 && _shotReloads){
		   _shotReloadCount=0; 
		   _tookShot = false;
      } 

     // The integer Random.Range excludes its upper bound. With _shotVariability 10 the roll is 0
     // to 9, so 2 of 10 rolls fire on each frame the alien is within 0.75 of the ship's x.
     if(_shoots && !_tookShot)if(transform.position.x<=_ship.transform.position.x+.75f)if(transform.position.x>=_ship.transform.position.x-.75f)if(Random.Range(0,_shotVariability)<=1){
	   _tookShot = true;
		Instantiate(_alienLaser, new Vector3(transform.position.x,transform.position.y, 0), Quaternion.identity);
      } 		
	}

void OnTriggerEnter2D(Collider2D other){

         if(other.gameObject.tag=="ship")Destroy(gameObject);		 

// This runs before the tag check, so any trigger contact starts a three-frame explosion burst.
explodeParticle._startX = transform.position.x;
explodeParticle._startY = transform.position.y;
    explodeParticle._rangeX = 0.2f;
    explodeParticle._rangeY = 0.2f;
explodeParticle._colour = _explodeColour;
explodeCreator._particleCountLimit=3;
explodeCreator._on = true;
         if(other.gameObject.tag=="laser"){
sfxCreator._boomOn=true;		   
main._score +=_pointsForKill;
_alienHitPoint-=50;
aliensVanquished.aliensKilled ++;
if(_alienHitPoint<1){
explodeParticle._startX = transform.position.x;
explodeParticle._startY = transform.position.y;
    explodeParticle._rangeX = 0.2f;
    explodeParticle._rangeY = 0.2f;
explodeParticle._colour = _explodeColour;
explodeCreator._particleCountLimit=3;
explodeCreator._on = true;
Destroy(gameObject,0.01f);		 
}		   
		   }
		 		 
}}
