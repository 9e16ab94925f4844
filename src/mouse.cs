/*
 * Turns mouse input on this object's collider into shared statics: the cursor's world position in
 * _x and _y, which ship steers toward, and a one-shot _mouseFire flag that ship clears when it
 * fires.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class mouse : MonoBehaviour
{
	[NonSerializedAttribute]
	public static bool _mouseFire;

	int _fireCycle;

	[NonSerializedAttribute]
	public static int _mouseDragTime;

	[NonSerializedAttribute]
	public static bool _resetGame;

	[NonSerializedAttribute]
	public static float _x;

	[NonSerializedAttribute]
	public static float _y;

	public virtual void Start()
	{
		_resetGame = false;
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUp()
	{
		_fireCycle = 0;
		_mouseFire = true;
	}

	public virtual void OnMouseDown()
	{
		// When _resetGame is set, a press restores ship hit points and loads the menu scene.
		if (_resetGame)
		{
			ship._hitPoints = 1000;
			SceneManager.LoadScene("gamemenu");
		}
		Vector2 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		_x = worldPoint.x;
		_y = worldPoint.y;
	}

	public virtual void OnMouseDrag()
	{
		Vector2 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		_x = worldPoint.x;
		_y = worldPoint.y;
		_fireCycle++;
		// _fireCycle restarts on each release, so a held drag requests a shot on every 15th drag
		// frame.
		if (_fireCycle == 15)
		{
			_fireCycle = 0;
			_mouseFire = true;
		}
	}
}
