/*
 * When the Player touches it, sets ifKatana, schedules destruction of katana and this object after
 * three seconds, and loads the level2 scene at once.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class katan : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			base.InvokeRepeating("DestroyDoor", 3f, 0f);
			this.ifKatana = true;
			this.nextScene();
		}
	}

	private void DestroyDoor()
	{
		UnityEngine.Object.Destroy(this.katana);
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void nextScene()
	{
		SceneManager.LoadScene("level2");
	}

	public GameObject katana;

	public bool ifKatana;
}
