/*
 * Moves this object down by a per-frame step that keeps growing, and snaps it back up to y 18 once
 * it drops below -50.
 */
using UnityEngine;

public class PlanetScroll : MonoBehaviour
{
	public float scrollSpeed;

	public PlanetScroll()
	{
		scrollSpeed = 0.01f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		scrollSpeed = scrollSpeed + 0.00001f;
		float newY = transform.position.y - scrollSpeed;
		transform.position = new Vector3(transform.position.x, newY, transform.position.z);
		if (transform.position.y < -50)
		{
			int startPos = 18;
			transform.position = new Vector3(transform.position.x, startPos, transform.position.z);
		}
	}
}
