/*
 * Holds the shared score and the screen bounds that other scripts use for spawning and despawning.
 * Start resets the score and sets the bounds. Update forces a full garbage collection each frame
 * and quits on Escape. LoadGameScene loads the scene named "scenegame".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class main : MonoBehaviour {
	static public int _score;
	static public int _highScore;
	static public float _screenTop;
	static public float _screenBottom;
	static public float _screenLeft;
	static public float _screenRight;
    
	// Use this for initialization
	void Start () {
		_score = 0;
		_screenTop = 5f;
		_screenBottom = -5f;
		_screenLeft = -6.736458f;
		_screenRight = 6.55f;
	}
	
	// Update is called once per frame
	void Update () {
        System.GC.Collect();
        if(Input.GetKeyDown(KeyCode.Escape)){
		Application.Quit();
		}
	
	}

	public void LoadGameScene(){
        SceneManager.LoadScene("scenegame");
	}
}
