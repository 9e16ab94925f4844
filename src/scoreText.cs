/*
 * Copies the shared score into this object's Text every frame, looking the component up each time.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoreText : MonoBehaviour
{
	public scoreText()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Text txt = GetComponent<Text>();
		if (main._score == 0)
		{
			txt.text = "0";
		}
		else
		{
			txt.text = main._score.ToString();
		}
	}
}
