/*
 * When an object tagged Enemy collides with it, moves the assigned DoorPrefab up 4 units, then
 * destroys both DoorPrefab and this object three seconds later.
 */
using System;
using UnityEngine;

public class Door : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "Enemy")
		{
			this.DoorPrefab.transform.Translate(0f, 4f, 0f);
			base.InvokeRepeating("DestroyDoor", 3f, 0f);
		}
	}

	private void DestroyDoor()
	{
		UnityEngine.Object.Destroy(this.DoorPrefab);
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public GameObject DoorPrefab;
}
