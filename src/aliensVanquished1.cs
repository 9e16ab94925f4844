using UnityEngine;
using UnityEngine.UI;


public class aliensVanquished1 : MonoBehaviour {
static public int aliensKilled;
    public Text alienKilledText;
public static bool firstTime = true;

	// Use this for initialization
	void Start () {
        alienKilledText = GetComponent<Text>();
        alienKilledText.text = PlayerPrefs.GetInt("alienKilledText", 0).ToString();
        // Loads from storage only on the first scene load; later loads keep the in-memory count.
        if(firstTime)aliensKilled = int.Parse(alienKilledText.text);
         firstTime = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	 // Writes the same key as aliensVanquished, so the two scripts overwrite each other's value.
	 PlayerPrefs.SetInt("alienKilledText", aliensKilled);
        alienKilledText.text = aliensKilled.ToString();
	}
	
}
