/*
 * Runs one rock from spawn to destruction. Start gives it a random grey tint and then one of two
 * set-ups. A rock at or above main._screenTop, as placed by rockCreator, gets the shared drag, a
 * random x and a drift toward the centre. One below it, such as a split fragment, gets a random
 * drift in any direction. Update moves it by that drift and removes it off screen, and a first
 * laser hit scores, plays a boom and splits it into smaller rock prefabs by _rockSize.
 */
using System;
using UnityEngine;

public class rock : MonoBehaviour
{
	public Transform _rock01;

	public Transform _rock02;

	public Transform _rock03;

	public Transform _rock04;

	public float _rockSize;

	float _rockRotate;

	float _rockXForce;

	float _rockYForce;

	bool _rockHit;

	public int _pointsForKill;

	public rock()
	{
		this._pointsForKill = 25;
	}

	float _rockColor = 0;

	public virtual void Start()
	{
		// Range with the larger bound first still returns a value between 0.5 and 1; writing it to
		// red, green and blue gives a grey of that brightness.
		float newColour = UnityEngine.Random.Range(1f, 0.5f);
		Color r = GetComponent<Renderer>().material.color;
		r.r = newColour;
		GetComponent<Renderer>().material.color = r;
		Color g = GetComponent<Renderer>().material.color;
		g.g = newColour;
		GetComponent<Renderer>().material.color = g;
		Color b = GetComponent<Renderer>().material.color;
		b.b = newColour;
		GetComponent<Renderer>().material.color = b;
		if (transform.position.y >= main._screenTop)
		{
			GetComponent<Rigidbody2D>().drag = rockCreator._rockDrag;
			float newSizeX = transform.localScale.x + UnityEngine.Random.Range(-0.1f, 0.1f);
			transform.localScale = new Vector3(newSizeX, transform.localScale.y, transform.localScale.z);
			float newSizeY = transform.localScale.y + UnityEngine.Random.Range(-0.1f, 0.1f);
			transform.localScale = new Vector3(transform.localScale.x, newSizeY, transform.localScale.z);
			float screenXpos = UnityEngine.Random.Range(main._screenLeft, main._screenRight);
			transform.position = new Vector3(screenXpos, transform.position.y, transform.position.z);
			GetComponent<Rigidbody2D>().AddTorque(UnityEngine.Random.Range(100, -100));
			_rockYForce = 0;
			if (transform.position.x >= 0)
			{
				//rock moving left
				_rockXForce = UnityEngine.Random.Range(0, -0.02f);
			}
			if (transform.position.x < 0)
			{
				//rock moving right
				_rockXForce = UnityEngine.Random.Range(0.02f, 0);
			}
		}
		// Fragments land here: x drift between -0.05 and 0.04 and y drift between -0.0225 and 0.02
		// units a frame, with stronger spin and a fresh tint. A fragment placed at or above
		// _screenTop takes the branch above instead.
		if (transform.position.y < main._screenTop)
		{
			GetComponent<Rigidbody2D>().AddTorque(UnityEngine.Random.Range(300, -300));
			float newSizeX = transform.localScale.x + UnityEngine.Random.Range(-0.1f, 0.1f);
			transform.localScale = new Vector3(newSizeX, transform.localScale.y, transform.localScale.z);
			float newSizeY = transform.localScale.y + UnityEngine.Random.Range(-0.1f, 0.1f);
			transform.localScale = new Vector3(transform.localScale.x, newSizeY, transform.localScale.z);
			_rockXForce = UnityEngine.Random.Range(0.04f, -0.05f);
			_rockYForce = UnityEngine.Random.Range(0.02f, -0.0225f);
			newColour = UnityEngine.Random.Range(1f, 0.5f);
			Color r1 = GetComponent<Renderer>().material.color;
			r1.r = newColour;
			GetComponent<Renderer>().material.color = r1;
			Color g1 = GetComponent<Renderer>().material.color;
			g1.g = newColour;
			GetComponent<Renderer>().material.color = g1;
			Color b1 = GetComponent<Renderer>().material.color;
			b1.b = newColour;
			GetComponent<Renderer>().material.color = b1;
		}
	}

	public virtual void Update()
	{
		// Drift is per frame and not scaled by time, so it stops while timeScale is 0 and its
		// speed follows the frame rate.
		if (Time.timeScale == 0)
		{
			return;
		}
		float newRockXpos = transform.position.x + _rockXForce;
		transform.position = new Vector3(newRockXpos, transform.position.y, transform.position.z);
		float newYRockPos = transform.position.y + _rockYForce;
		transform.position = new Vector3(transform.position.x, newYRockPos, transform.position.z);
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
		float rockX = transform.position.x;
		float rockY = transform.position.y;
		// Ship contact destroys the rock at once; the explosion request below is raised for every
		// trigger contact, whatever the tag.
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
		// _rockHit stops a second laser contact in the 0.01 s before destruction from scoring and
		// splitting again.
		if (other.gameObject.tag == "laser" && !_rockHit)
		{
			_rockHit = true;
			sfxCreator._boomOn = true;
			// Points come from _pointsForKill, 25 unless set on the instance.
			main._score += _pointsForKill;
			// Size 1 yields one _rock02, two _rock03 and one _rock04; size 2 yields one _rock03
			// and two _rock04; size 3 yields two _rock04; any other size yields nothing. Pieces
			// are placed 0.1 to 0.4 units from the rock's position.
			if (_rockSize == 1)
			{
				UnityEngine.Object.Instantiate(_rock02, new Vector3(rockX - 0.2f, rockY - 0.2f, 0), Quaternion.identity);
				UnityEngine.Object.Instantiate(_rock03, new Vector3(rockX + 0.3f, rockY + 0.3f, 0), Quaternion.identity);
				UnityEngine.Object.Instantiate(_rock03, new Vector3(rockX - 0.3f, rockY + 0.1f, 0), Quaternion.identity);
				UnityEngine.Object.Instantiate(_rock04, new Vector3(rockX + 0.4f, rockY - 0.4f, 0), Quaternion.identity);
			}
			if (_rockSize == 2)
			{
				UnityEngine.Object.Instantiate(_rock03, new Vector3(rockX - 0.2f, rockY - 0.2f, 0), Quaternion.identity);
				UnityEngine.Object.Instantiate(_rock04, new Vector3(rockX + 0.2f, rockY + 0.2f, 0), Quaternion.identity);
				UnityEngine.Object.Instantiate(_rock04, new Vector3(rockX - 0.1f, rockY + 0.1f, 0), Quaternion.identity);
			}
			if (_rockSize == 3)
			{
				UnityEngine.Object.Instantiate(_rock04, new Vector3(rockX - 0.1f, rockY - 0.1f, 0), Quaternion.identity);
				UnityEngine.Object.Instantiate(_rock04, new Vector3(rockX + 0.1f, rockY + 0.1f, 0), Quaternion.identity);
			}
			explodeParticle._startX = transform.position.x;
			explodeParticle._startY = transform.position.y;
			explodeParticle._rangeX = 0.2f;
			explodeParticle._rangeY = 0.2f;
			explodeParticle._colour = Color.grey;
			explodeCreator._particleCountLimit = 3;
			explodeCreator._on = true;
			UnityEngine.Object.Destroy(gameObject,0.01f);
		}
	}
}
