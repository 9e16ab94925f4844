/*
 * Spawns a meteor at (0, 7) every _createMeteorTimerLimit + 1 frames, 81 by default, except during
 * a boss battle. It also holds the static drag and gravity that each meteor copies in its Start.
 */
using System;
using UnityEngine;

public class meteorCreator : MonoBehaviour
{
	public Transform _meteor;

	[NonSerializedAttribute]
	public static float _meteorGravity;

	float _createMeteorTimer;

	public float _createMeteorTimerLimit;

	public meteorCreator()
	{
		_createMeteorTimerLimit = 80;
	}

	[NonSerializedAttribute()]
	public static float _meteorDrag = 3;

	public virtual void Start()
	{
		_createMeteorTimer = 0;
		_meteorDrag = 2.75f;
		// The int overload gives 1 or 2; past 100000 points gravity is rerolled every frame to 2,
		// 3 or 4.
		_meteorGravity = UnityEngine.Random.Range(1, 3);
	}

	public virtual void Update()
	{
		if (!alienCreator._bossBattle)
		{
			if (main._score > 100000)
			{
				_meteorGravity = UnityEngine.Random.Range(2, 5);
			}
			_createMeteorTimer++;
			if (_createMeteorTimer <= _createMeteorTimerLimit)
			{
			}
			else
			{
				_createMeteorTimer = 0;
				UnityEngine.Object.Instantiate(_meteor, new Vector3(0, 7, 0), Quaternion.identity);
			}
		}
	}
}
