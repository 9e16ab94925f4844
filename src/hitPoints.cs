using UnityEngine;
using UnityEngine.UI;

public class hitPoints : MonoBehaviour {
public Text txt;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	 Text hitPointsText = GetComponent<Text>();
         // Reads ship._hitPoints every frame, so the display updates without a callback.
         hitPointsText.text ="HP:"+ship._hitPoints;
	}
	void Main(){
   txt = GetComponent<Text>();	
	}
}
