using UnityEngine;
using UnityEngine.UI;

public class highScoreCount : MonoBehaviour {
public Text highScore;

	// Use this for initialization
	void Start () {
		highScore.text = PlayerPrefs.GetInt("highScore", 0).ToString();
	}
	
	// Update is called once per frame
	void Update () {
		// A stored value of 0 or more means a score of 0 never writes a high score.
		if(main._score>PlayerPrefs.GetInt("highScore", 0)){
		PlayerPrefs.SetInt("highScore",main._score);
        highScore.text = main._score.ToString();
		}
	}
}
