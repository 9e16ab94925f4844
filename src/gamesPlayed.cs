using UnityEngine;
using UnityEngine.UI;

public class gamesPlayed : MonoBehaviour {
	static public int count;
    public Text gamesPlayedText;
public static bool firstTime = true;
	// Use this for initialization
	void Start () {
        gamesPlayedText = GetComponent<Text>();
        gamesPlayedText.text = PlayerPrefs.GetInt("gamesPlayedText", 0).ToString();
        // The saved count loads only once per run, because firstTime is static and cleared right
        // after.
        if(firstTime)count = int.Parse(gamesPlayedText.text);
        firstTime = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	 // Saved every frame, so any change to count persists at once.
	 PlayerPrefs.SetInt("gamesPlayedText", count);
        gamesPlayedText.text = count.ToString();
	}

}
