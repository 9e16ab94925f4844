/*
 * Sets the title text on start and destroys its own object as soon as the shared score rises above
 * zero.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Starting : MonoBehaviour
{
	public Text txt;

	public virtual void Start()
	{
		txt.text = "STAR FIGHTER";
	}

	public virtual void Update()
	{
		if (main._score > 0)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
		txt = GetComponent<Text>();
	}
}
