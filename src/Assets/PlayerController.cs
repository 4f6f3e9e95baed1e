/*
 * Drives a Rigidbody2D from the Horizontal axis, mirrors the sprite to face the direction of
 * movement, and allows one jump per ground contact: OnCollisionEnter2D arms the jump and Up spends
 * it.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	private void Start()
	{
		this.rb = base.GetComponent<Rigidbody2D>();
	}

	private void Update()
	{
		this.InHorizontal = Input.GetAxis("Horizontal");
		// Velocity is written only when input is nonzero, so at exactly zero the previous
		// horizontal velocity is kept rather than reset.
		if (this.InHorizontal != 0f)
		{
			this.rb.velocity = new Vector2(this.InHorizontal * this.speed, this.rb.velocity.y);
		}
		if (this.InHorizontal > 0f)
		{
			// The sign of the x scale sets which way the sprite faces.
			base.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		}
		if (this.InHorizontal < 0f)
		{
			base.transform.localScale = new Vector3(-0.5f, 0.5f, 0.5f);
		}
		if (Input.GetButtonDown("Jump"))
		{
			this.Up();
		}
	}

	public void Up()
	{
		if (this.jumper == 0f)
		{
			this.rb.AddForce(base.transform.up * 0f, ForceMode2D.Impulse);
		}
		if (this.jumper == 1f)
		{
			this.jumper = 0f;
			this.rb.AddForce(base.transform.up * 9f, ForceMode2D.Impulse);
		}
	}

	public void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "Ground")
		{
			this.jumper = 1f;
		}
	}

	private Rigidbody2D rb;

	private float InHorizontal;

	/// <summary>
	/// Set to 1 by touching Ground and back to 0 by a jump; it starts at 0, so no jump is possible
	/// before the first landing.
	/// </summary>
	private float jumper;

	public float speed = 6f;
}
