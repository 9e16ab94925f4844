/*
 * Drives one falling meteor. On start it copies drag and gravity from meteorCreator's statics,
 * enlarges itself at random, picks a random x and spins. Each frame it then drifts sideways until
 * it leaves the screen. Any trigger contact raises an explosion through static fields, and ship
 * contact also destroys it.
 */
using System;
using UnityEngine;

public class meteor : MonoBehaviour
{
	public Transform _meteor;

	float _meteorXForce;

	float _meteorYForce;

	bool _meteorHit;

	public virtual void Start()
	{
		// Set-up runs only for meteors spawned at or above main._screenTop; any other instance
		// keeps its prefab drag and size and a zero drift.
		if (transform.position.y >= main._screenTop)
		{
			GetComponent<Rigidbody2D>().drag = meteorCreator._meteorDrag;
			float newSizeX = transform.localScale.x + UnityEngine.Random.Range(-0.1f, 0.5f);
			transform.localScale = new Vector3(newSizeX, transform.localScale.y, transform.localScale.z);
			float newSizeY = transform.localScale.y + UnityEngine.Random.Range(-0.1f, 0.5f);
			transform.localScale = new Vector3(transform.localScale.x, newSizeY, transform.localScale.z);
			float screenXpos = UnityEngine.Random.Range(main._screenLeft, main._screenRight);
			transform.position = new Vector3(screenXpos, transform.position.y, transform.position.z);
			GetComponent<Rigidbody2D>().AddTorque(UnityEngine.Random.Range(100, -100));
			_meteorYForce = 0;
			GetComponent<Rigidbody2D>().gravityScale = meteorCreator._meteorGravity;
			// Meteors on the right half drift left and those on the left drift right, by up to
			// 0.02 units a frame.
			if (transform.position.x >= 0)
			{
				//meteor moving left
				_meteorXForce = UnityEngine.Random.Range(0, -0.02f);
			}
			if (transform.position.x < 0)
			{
				//meteor moving right
				_meteorXForce = UnityEngine.Random.Range(0.02f, 0);
			}
		}
	}

	public virtual void Update()
	{
		if (Time.timeScale == 0)
		{
			return;
		}
		float newMeteorXpos = transform.position.x + _meteorXForce;
		transform.position = new Vector3(newMeteorXpos, transform.position.y, transform.position.z);
		float newYMeteorPos = transform.position.y + _meteorYForce;
		transform.position = new Vector3(transform.position.x, newYMeteorPos, transform.position.z);
		// Removed one unit past either side edge or below y -7.
		if (transform.position.x <= main._screenLeft - 1 || transform.position.x >= main._screenRight + 1)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if (transform.position.y <= -7)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "ship")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		explodeParticle._startX = transform.position.x;
		explodeParticle._startY = transform.position.y;
		explodeParticle._rangeX = 0.2f;
		explodeParticle._rangeY = 0.2f;
		explodeParticle._colour = Color.grey;
		explodeCreator._particleCountLimit = 3;
		explodeCreator._on = true;
	}
}
