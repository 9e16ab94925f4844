/*
 * Turns static request flags into sounds: each Update instantiates one prefab at the origin for
 * every raised flag and lowers it, so other scripts only set a bool.
 */
using System;
using UnityEngine;

public class sfxCreator : MonoBehaviour
{
	public Transform _sfxBoom;

	public Transform _sfxBoomLoud;

	public Transform _sfxHit;

	[NonSerializedAttribute()]
	public static bool _boomOn;

	[NonSerializedAttribute()]
	public static bool _boomLoudOn;

	[NonSerializedAttribute]
	public static bool _hitOn;

	static sfxCreator()
	{
		_boomOn = false;
		_boomLoudOn = false;
		_hitOn = false;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Requests made within one frame merge into a single sound, since each flag is a bool, not
		// a count.
		if (_boomOn)
		{
			// A normal boom request creates the boom prefab.
			UnityEngine.Object.Instantiate(_sfxBoom, new Vector3(0, 0, 0), Quaternion.identity);
			_boomOn = false;
		}
		if (_boomLoudOn)
		{
			UnityEngine.Object.Instantiate(_sfxBoomLoud, new Vector3(0, 0, 0), Quaternion.identity);
			_boomLoudOn = false;
		}
		if (_hitOn)
		{
			UnityEngine.Object.Instantiate(_sfxHit, new Vector3(0, 0, 0), Quaternion.identity);
			_hitOn = false;
		}
	}
}
