/*
 * Shows the static counter missleFired in a Text and writes it to PlayerPrefs every frame; the
 * saved value is read back into the counter only on the first Start after launch.
 */
using UnityScript.Lang;

using System;
using UnityEngine;
using UnityEngine.UI;

public class misslesFired : MonoBehaviour
{
	[NonSerializedAttribute]
	public static int missleFired;

	public Text missleFiredText;

	[NonSerializedAttribute]
	public static bool firstTime = true;

	public virtual void Start()
	{
		missleFiredText = GetComponent<Text>();
		missleFiredText.text = PlayerPrefs.GetInt("missleFiredText", 0).ToString();
		// firstTime is static, so later starts keep the in-memory count instead of rereading the
		// save.
		if (firstTime)
		{
			missleFired = UnityBuiltins.parseInt(missleFiredText.text);
		}
		firstTime = false;
	}

	public virtual void Update()
	{
		PlayerPrefs.SetInt("missleFiredText", missleFired);
		missleFiredText.text = missleFired.ToString();
	}
}
