/*
 * Spawns regular aliens and the boss by counting frames in steps of 0.5. Ordinary aliens appear at
 * a random x just above the top edge. They stop spawning once the static _bossBattle flag is set,
 * and nothing here clears that flag.
 */
using UnityEngine;

public class alienCreator : MonoBehaviour {
    public Transform _alienA;
    public Transform _alienB;
    public Transform _alienC;
    public Transform _boss;
	static public float _alienX;
	static public bool _bossBattle = false;
	float _spawnCounter = 0f;
	float _bossSpawnCounter =0f;
	public float _totalTime;
     public float _spawnCycle = 90;
	 public float _bossSpawnTime = 1000;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		_bossSpawnCounter +=.5f;
		// With _bossSpawnTime at 1000 and 0.5 added per frame, the boss arrives after 2001 frames.
		if(!_bossBattle)if(_bossSpawnCounter>_bossSpawnTime){ 
		_bossSpawnCounter = 0;
		spawnBoss();
	    _alienX = Random.Range(main._screenLeft, main._screenRight);
		_bossBattle = true;
		}
		
        print(_bossBattle);

		if(!_bossBattle){		
	    _spawnCounter +=.5f;		   
		// The check is an exact equality, which works because 0.5 steps stay exact in float. A
		// cycle of 90 means a spawn every 180 frames, and each spawn shortens the cycle by 0.5
		// until it reaches 20.
		if(_spawnCounter==_spawnCycle){
		_spawnCounter = 0; 
		if(_spawnCycle>20)_spawnCycle-=.5f;	
	    _alienX = Random.Range(main._screenLeft, main._screenRight);
	    // The integer overload returns 1, 2 or 3, picking one of the three alien types.
	    int _randAlien = Random.Range(1,4);
		if(_randAlien==1)Instantiate(_alienA, new Vector3(_alienX, main._screenTop+0.1f, 0), Quaternion.identity);  
		if(_randAlien==2)Instantiate(_alienB, new Vector3(_alienX, main._screenTop+0.1f, 0), Quaternion.identity);  
		if(_randAlien==3)Instantiate(_alienC, new Vector3(_alienX, main._screenTop+0.1f, 0), Quaternion.identity);  
		}
		}
}

public void spawnBoss(){
Instantiate(_boss, new Vector3(4, main._screenTop+0.1f, 0), Quaternion.identity);
_bossBattle = true;
// Raising the shared alien pool by 50 buys exactly one more laser hit.
alien._alienHitPoint += 50;

}}
