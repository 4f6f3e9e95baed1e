/*
 * Fires a projectile toward the mouse on Fire1, picking the prefab from how many times Fire2 has
 * been pressed: an even count uses spawn, an odd count uses spawn2.
 */
using System;
using UnityEngine;

public class PlayerShoot : MonoBehaviour
{
	private void Start()
	{
		this.shoot1 = base.GetComponent<katan>();
	}

	private void Update()
	{
		if (Input.GetButtonDown("Fire2"))
		{
			this.choiseWeapon++;
		}
		if (Input.GetButtonDown("Fire1") && this.choiseWeapon % 2 == 0)
		{
			// The aim uses mouse x relative to the screen centre and mouse y from the screen
			// bottom. On a screen 1920 wide with the mouse at (1200, 600), this gives (240, 600),
			// so the bullet's velocity is (8, 20).
			this.flyDirection = new Vector2(Input.mousePosition.x - Screen.width / 2, Input.mousePosition.y);
			// The bullet spawns 2 units above the player.
			GameObject bullet = UnityEngine.Object.Instantiate(this.spawn, base.gameObject.transform.position + new Vector3(0f, 2f, 0f), base.gameObject.transform.rotation);
			bullet.GetComponent<Rigidbody2D>().velocity = this.flyDirection / 30f;
		}
		if (Input.GetButtonDown("Fire1") && this.choiseWeapon % 2 == 1)
		{
			this.flyDirection = new Vector2(Input.mousePosition.x - Screen.width / 2, Input.mousePosition.y);
			GameObject bullet = UnityEngine.Object.Instantiate(this.spawn2, base.gameObject.transform.position + new Vector3(0f, 2f, 0f), base.gameObject.transform.rotation);
			bullet.GetComponent<Rigidbody2D>().velocity = this.flyDirection / 30f;
		}
	}

	public GameObject spawn;

	public GameObject spawn2;

	private Vector2 flyDirection;

	private int choiseWeapon;

	private katan shoot1;
}
