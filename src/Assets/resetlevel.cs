/*
 * On contact with the Player, schedules destruction of katanapref1 and this object after three
 * seconds, and loads the test1 scene at once.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class resetlevel : MonoBehaviour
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
			this.nextScene();
		}
	}

	private void DestroyDoor()
	{
		UnityEngine.Object.Destroy(this.katanapref1);
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void nextScene()
	{
		SceneManager.LoadScene("test1");
	}

	public GameObject katanapref1;
}
