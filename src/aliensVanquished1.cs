using UnityEngine;
using UnityEngine.UI;


public class aliensVanquished1 : MonoBehaviour {
static public int aliensKilled;
    public Text alienKilledText;

	// Use this for initialization
	void Start () {
        alienKilledText = GetComponent<Text>();
        alienKilledText.text = PlayerPrefs.GetInt("alienKilledText", 0).ToString();
        // Loads from storage only while gamesPlayed.firstTime is still true, so it depends on the
        // order in which scripts start.
        if(gamesPlayed.firstTime)aliensKilled = int.Parse(alienKilledText.text);
	
	}
	
	// Update is called once per frame
	void Update () {
	 // Writes the same key as aliensVanquished, so the two scripts overwrite each other's value.
	 PlayerPrefs.SetInt("alienKilledText", aliensKilled);
        alienKilledText.text = aliensKilled.ToString();
	}
	
}
