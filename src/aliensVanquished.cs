/*
 * Shows the kill total kept in PlayerPrefs under "alienKilledText" and rewrites it every frame.
 * Because firstTime is static, only the first Start reads storage.
 */
using UnityEngine;
using UnityEngine.UI;

public class aliensVanquished : MonoBehaviour {
static public int aliensKilled;
    public Text alienKilledText;
public static bool firstTime = true;
	// Use this for initialization
	void Start () {
        alienKilledText = GetComponent<Text>();
        alienKilledText.text = PlayerPrefs.GetInt("alienKilledText", 0).ToString();
        // A Start in a later scene keeps the static count, which may be ahead of the value just
        // displayed.
        if(firstTime)aliensKilled = int.Parse(alienKilledText.text);
         firstTime = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	 PlayerPrefs.SetInt("alienKilledText", aliensKilled);
        alienKilledText.text = aliensKilled.ToString();
	}

}
