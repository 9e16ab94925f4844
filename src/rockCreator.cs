/*
 * Spawns one of four rock prefabs, picked at random, at (0, 7) every _createRockTimerLimit + 1
 * frames. After each _newLevelCycle spawns it raises difficulty through SpeedUpRocks.
 */
using System;
using UnityEngine;

public class rockCreator : MonoBehaviour
{
	public Transform _rock01;

	public Transform _rock02;

	public Transform _rock03;

	public Transform _rock04;

	public int _newLevelCycle;

	int _rockCounter;

	float _createRockTimer;

	public float _createRockTimerLimit;

	public rockCreator()
	{
		this._newLevelCycle =  100 ; //100
		this._createRockTimerLimit =  80 ; //80
	}

	[NonSerializedAttribute()]
	public static float _rockDrag = 3;

	public virtual void Start()
	{
		_rockCounter = 0;
		_rockDrag = 2.75f;
		_createRockTimer = 0;
	}

	public virtual void Update()
	{
		_createRockTimer++;
		if (_createRockTimer <= _createRockTimerLimit)
		{
		}
		else
		{
			_createRockTimer = 0;
			_rockCounter++;
			if (_rockCounter == _newLevelCycle)
			{
				SpeedUpRocks();
			}
			// The int overload excludes the upper bound, so shape is 1 to 4.
			int shape = UnityEngine.Random.Range(1, 5);
			if (shape == 1)
			{
				UnityEngine.Object.Instantiate(_rock01, new Vector3(0, 7, 0), Quaternion.identity);
			}
			if (shape == 2)
			{
				UnityEngine.Object.Instantiate(_rock02, new Vector3(0, 7, 0), Quaternion.identity);
			}
			if (shape == 3)
			{
				UnityEngine.Object.Instantiate(_rock03, new Vector3(0, 7, 0), Quaternion.identity);
			}
			if (shape == 4)
			{
				UnityEngine.Object.Instantiate(_rock04, new Vector3(0, 7, 0), Quaternion.identity);
			}
		}
	}

	/// <summary>
	/// Each call cuts the interval by 4 frames; from 80 it reaches the floor of 20 on the 15th
	/// call. From then on each call also lowers the shared _rockDrag by 0.05 toward 0.5, which only
	/// rocks started afterwards pick up.
	/// </summary>
	public virtual void SpeedUpRocks()
	{
		_rockCounter = 0;
		_createRockTimerLimit -= 4;
		if (_createRockTimerLimit > 20)
		{
		}
		else
		{
			_createRockTimerLimit = 20;
			_rockDrag -= 0.05f;
			if (_rockDrag > 0.5f)
			{
			}
			else
			{
				_rockDrag = 0.5f;
			}
		}
	}
}
