/*
 * Destroys its own game object 3.5 seconds after it starts, which caps each bullet's lifetime.
 */
using System;
using UnityEngine;

public class BulletDestroy : MonoBehaviour
{
	private void Start()
	{
		base.InvokeRepeating("DestroyMe", 3.5f, 0f);
	}

	private void DestroyMe()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void Update()
	{
	}
}
