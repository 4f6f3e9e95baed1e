// Plain stand-in, not Unity: the Unity parts that src/Assets calls, and a frame loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
	public float x, y;

	public Vector2(float x, float y) => (this.x, this.y) = (x, y);

	public static Vector2 operator /(Vector2 a, float d) => new(a.x / d, a.y / d);

	public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public struct Vector3
{
	public float x, y, z;

	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public struct Quaternion
{
}

public enum ForceMode2D
{
	Impulse
}

public class Object
{
	public static void Destroy(GameObject obj) => Engine.scene.Remove(obj);

	/// <summary>
	/// The rotation argument is ignored in this stub, unlike Unity, which gives the copy that
	/// rotation.
	/// </summary>
	public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : GameObject
	{
		GameObject copy = new GameObject(original.tag);
		copy.transform.position = position;
		foreach (Component component in original.components)
		{
			Component clone = (Component)component.MemberwiseClone();
			clone.gameObject = copy;
			copy.components.Add(clone);
		}
		return (T)copy;
	}
}

public class GameObject : Object
{
	public string tag;
	public Transform transform = new();
	public List<Component> components = new();

	/// <summary>
	/// The constructor argument becomes the tag here, while Unity's GameObject(string) sets the
	/// name and leaves the tag Untagged.
	/// </summary>
	public GameObject(string tag)
	{
		this.tag = tag;
		Engine.scene.Add(this);
	}

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this };
		this.components.Add(component);
		return component;
	}

	public T GetComponent<T>() => (T)(object)this.components.Find(component => component is T);
}

public class Transform
{
	public Vector3 position;
	public Quaternion rotation;
	public Vector3 localScale = new(1f, 1f, 1f);
	/// <summary>
	/// This is a fixed field in this stub; in Unity, up follows the transform's rotation.
	/// </summary>
	public Vector3 up = new(0f, 1f, 0f);

	public void Translate(float x, float y, float z) => this.position += new Vector3(x, y, z);
}

public class Component : Object
{
	public GameObject gameObject;

	public Transform transform => this.gameObject.transform;

	public T GetComponent<T>() => this.gameObject.GetComponent<T>();
}

public class Rigidbody2D : Component
{
	public Vector2 velocity;

	public void AddForce(Vector2 force, ForceMode2D mode) => this.velocity = new(this.velocity.x + force.x, this.velocity.y + force.y);
}

public class Collision2D
{
	public GameObject gameObject;
}

public class MonoBehaviour : Component
{
	public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.calls.Add((this, methodName, Engine.time + time, repeatRate));

	internal void Call(string name, params object[] args) => this.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public static class Input
{
	public static Vector3 mousePosition;
	public static Dictionary<string, float> axes = new();
	public static HashSet<string> buttons = new();

	public static float GetAxis(string name) => axes.GetValueOrDefault(name);

	public static bool GetButtonDown(string name) => buttons.Contains(name);
}

public static class Screen
{
	/// <summary>
	/// Fixed at 800 here, unlike Unity, where it reports the actual screen or window width.
	/// </summary>
	public static int width = 800;
}

public static class Engine
{
	public static List<GameObject> scene = new();
	public static float time;
	static HashSet<MonoBehaviour> started = new();
	internal static List<(MonoBehaviour behaviour, string method, float due, float rate)> calls = new();

	public static void Step(float seconds)
	{
		foreach (MonoBehaviour behaviour in scene.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToArray())
		{
			if (started.Add(behaviour))
			{
				behaviour.Call("Start");
			}
			behaviour.Call("Update");
		}
		time += seconds;
		for (int i; (i = calls.FindIndex(call => call.due <= time)) >= 0;)
		{
			var call = calls[i];
			calls.RemoveAt(i);
			if (scene.Contains(call.behaviour.gameObject))
			{
				if (call.rate > 0f)
				{
					calls.Add((call.behaviour, call.method, call.due + call.rate, call.rate));
				}
				call.behaviour.Call(call.method);
			}
		}
		Input.buttons.Clear();
	}

	public static void Collide(GameObject a, GameObject b)
	{
		foreach (Component component in a.components.Concat(b.components))
		{
			(component as MonoBehaviour)?.Call("OnCollisionEnter2D", new Collision2D { gameObject = component.gameObject == a ? b : a });
		}
	}
}
