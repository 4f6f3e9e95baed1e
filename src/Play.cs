// Example doing Unity's part: builds a level, plays a typed line a frame, prints the scene.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Play
{
	public static void Main()
	{
		Build();
		// Each input line runs one frame and prints the scene; ReadLine gives null at end of
		// input, which ends the loop.
		for (string line; (line = Console.ReadLine()) != null;)
		{
			Console.WriteLine(Line(line));
		}
	}

	/// <summary>
	/// Gives the first scene object with exactly that tag, or null when none matches.
	/// </summary>
	public static GameObject Find(string tag) => Engine.scene.Find(found => found.tag == tag);

	public static void Build()
	{
		// Build may run many times, once per test, so objects and axis values from an earlier
		// level are cleared first.
		Engine.scene.Clear();
		Input.axes.Clear();
		GameObject player = new GameObject("Player");
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<PlayerController>();
		PlayerShoot shoot = player.AddComponent<PlayerShoot>();
		shoot.spawn = Shot("spawn");
		shoot.spawn2 = Shot("spawn2");
		new GameObject("Ground");
		new GameObject("Enemy");
		new GameObject("Door").AddComponent<Door>().DoorPrefab = new GameObject("DoorPrefab");
		new GameObject("katan").AddComponent<katan>().katana = new GameObject("katana");
		new GameObject("katana3").AddComponent<katana3>().katanapref = new GameObject("katanapref");
		new GameObject("resetlevel").AddComponent<resetlevel>().katanapref1 = new GameObject("katanapref1");
	}

	static GameObject Shot(string tag)
	{
		GameObject shot = new GameObject(tag);
		shot.AddComponent<Rigidbody2D>();
		shot.AddComponent<BulletDestroy>();
		// The GameObject constructor adds every object to the scene; removing the shot keeps it a
		// template that is neither updated each frame nor printed.
		Engine.scene.Remove(shot);
		return shot;
	}

	public static string Line(string line)
	{
		// Commands: "hit A B" collides two tagged objects, "wait N" advances N seconds,
		// "Horizontal N" sets an axis that persists, and any other word is a button pressed for
		// this frame, with "Fire1 700 300" also putting the mouse at (700, 300).
		string[] words = line.Split(' ');
		float seconds = 0f;
		if (words[0] == "hit")
		{
			if (Find(words[1]) is GameObject a && Find(words[2]) is GameObject b)
			{
				Engine.Collide(a, b);
			}
		}
		else if (words[0] == "wait")
		{
			seconds = float.Parse(words[1]);
		}
		else if (words[0] == "Horizontal")
		{
			Input.axes[words[0]] = float.Parse(words[1]);
		}
		else
		{
			Input.buttons.Add(words[0]);
			if (words.Length > 2)
			{
				Input.mousePosition = new(float.Parse(words[1]), float.Parse(words[2]), 0f);
			}
		}
		// Time moves only on a wait line; every other command steps a frame of zero length.
		Engine.Step(seconds);
		// Prints the time, the loaded scene name (empty before any load), then each object's tag
		// and position, with velocity and x scale when it has a Rigidbody2D.
		return Engine.time + " " + SceneManager.loaded + string.Concat(Engine.scene.Select(shown => $" {shown.tag}({shown.transform.position.x},{shown.transform.position.y})"
			+ (shown.GetComponent<Rigidbody2D>() is Rigidbody2D body ? $" v({body.velocity.x},{body.velocity.y}) facing {shown.transform.localScale.x}" : "")));
	}
}
