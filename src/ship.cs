/*
 * Steers the player ship toward the cursor position that mouse stores, turns mouse fire requests
 * into laser requests, and takes damage from rocks, aliens, alien lasers and the boss. Hit points
 * are static, so they persist across scene loads. A fatal hit resets them and other shared state,
 * raises a large explosion, loads the menu scene and shows an ad.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class ship : MonoBehaviour
{
	[NonSerializedAttribute]
	public static float _shipSpeed = 1;

	[NonSerializedAttribute]
	public static int _hitPoints = 1000;

	bool _shipHit;

	AudioSource _audioShipEngine;

	Vector2 _mousePosition;

	public ship()
	{
		_fireWhileMoving = true;
	}

	public virtual void Start()
	{
		_shipHit = false;
		int alpha = 1;
		Color startColour = GetComponent<Renderer>().material.color;
		startColour.a = alpha;
		GetComponent<Renderer>().material.color = startColour;
		GetComponent<Collider2D>().enabled = true;
		gamesPlayed.count++;
	}

	public bool _fireWhileMoving;

	public Animator _fuelBurn;

	public Vector2 _mouseVector3;

	public AudioSource backgroundMusic;

	public virtual void Update()
	{
		Cursor.visible = true;
		// _shipHit is set only by a fatal hit; the ship then stops following input and fades by
		// 0.025 alpha a frame.
		if (_shipHit)
		{
			float newColourAlpha = GetComponent<Renderer>().material.color.a - 0.025f;
			Color fadeColour = GetComponent<Renderer>().material.color;
			fadeColour.a = newColourAlpha;
			GetComponent<Renderer>().material.color = fadeColour;
		}
		else
		{
			float shipX = transform.position.x;
			float shipY = transform.position.y;
			// A cursor outside the screen bounds makes the ship target its own position, so it
			// holds still.
			if (mouse._y < main._screenTop && mouse._y > main._screenBottom && mouse._x < main._screenRight && mouse._x > main._screenLeft)
			{
				_mouseVector3 = new Vector3(mouse._x, mouse._y, 0);
			}
			else
			{
				_mouseVector3 = new Vector3(shipX, shipY, 0);
			}
			// When the ship sits exactly on its target, a pending shot always fires. While moving,
			// it fires only if _fireWhileMoving is true; otherwise the request stays set until the
			// ship arrives.
			if (shipX == _mouseVector3.x && shipY == _mouseVector3.y && mouse._mouseFire)
			{
				laserCreatorScript._laserOn = true;
				mouse._mouseFire = false;
			}
			else
			{
				if (mouse._mouseFire && _fireWhileMoving)
				{
					laserCreatorScript._laserOn = true;
					mouse._mouseFire = false;
				}
				// MoveTowards moves at most _shipSpeed units, 1 by default, and lands exactly on
				// the target when closer, which lets the equality test above pass.
				transform.position = Vector3.MoveTowards(transform.position, _mouseVector3, _shipSpeed);
			}
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "rock" || other.gameObject.tag == "alien" || other.gameObject.tag == "alienlaser" || other.gameObject.tag == "boss")
		{
			// Boss contact costs 500 hit points and 0.25 alpha; the other tags cost 100 and 0.05
			// and request the hit sound. From 1000, two boss hits or ten other hits reach 0 and
			// end the game.
			if (other.gameObject.tag == "boss")
			{
				print("bossHit");
				_hitPoints = _hitPoints - 500;
				float newColourAlpha = GetComponent<Renderer>().material.color.a - 0.25f;
				Color bossHitColour = GetComponent<Renderer>().material.color;
				bossHitColour.a = newColourAlpha;
				GetComponent<Renderer>().material.color = bossHitColour;
			}
			else
			{
				print("alienHit");
				_hitPoints = _hitPoints - 100;
				float newColourAlpha = GetComponent<Renderer>().material.color.a - 0.05f;
				Color hitColour = GetComponent<Renderer>().material.color;
				hitColour.a = newColourAlpha;
				GetComponent<Renderer>().material.color = hitColour;
				sfxCreator._hitOn = true;
			}
			if (_hitPoints < 1)
			{
				sfxCreator._hitOn = true;
				GetComponent<Collider2D>().enabled = false;
				_shipHit = true;
				// Hit points, the aliens' shared pool and the boss battle are reset now because they
				// are static and carry into the next scene.
				_hitPoints = 1000;
				alien._alienHitPoint = 500;
				alienCreator._bossBattle = false;
				explodeParticle._startX = transform.position.x;
				explodeParticle._startY = transform.position.y;
				explodeParticle._rangeX = 0.2f;
				explodeParticle._rangeY = 0.2f;
				explodeParticle._colour = Color.magenta;
				explodeCreator._particleCountLimit = 20;
				explodeCreator._on = true;
				int alpha = 1;
				Color resetColour = GetComponent<Renderer>().material.color;
				resetColour.a = alpha;
				GetComponent<Renderer>().material.color = resetColour;
				backgroundMusic.volume = 1f;
				SceneManager.LoadScene("gameMenu");
				Advertisement.Show();
			}
		}
	}
}
