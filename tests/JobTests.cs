/*
 * Each test starts from a freshly built level, because xUnit makes a new instance per test and the
 * constructor calls Play.Build. The tests then feed command lines and check the printed scene
 * text.
 */
using UnityEngine.SceneManagement;
using Xunit;

public class JobTests
{
	public JobTests() => Play.Build();

	[Fact]
	public void Run()
	{
		Assert.Contains("Player(0,0) v(-6,0) facing -0.5", Play.Line("Horizontal -1"));
		Assert.Contains("Player(0,0) v(6,0) facing 0.5", Play.Line("Horizontal 1"));
	}

	[Fact]
	public void JumpOncePerLanding()
	{
		// A Jump before touching the ground leaves velocity at zero; after one landing, two Jumps
		// still give 9, not 18.
		Assert.Contains("Player(0,0) v(0,0)", Play.Line("Jump"));
		Play.Line("hit Player Ground");
		Play.Line("Jump");
		Assert.Contains("Player(0,0) v(0,9)", Play.Line("Jump"));
	}

	[Fact]
	public void ShootAndSwitch()
	{
		Assert.Contains("spawn(0,2) v(10,10)", Play.Line("Fire1 700 300"));
		Play.Line("Fire2");
		Assert.Contains("spawn2(0,2) v(-10,2)", Play.Line("Fire1 100 60"));
		Play.Line("Fire2");
		Assert.Contains("spawn(0,2) v(0,1)", Play.Line("Fire1 400 30"));
	}

	[Fact]
	public void ShotVanishes()
	{
		Play.Line("Fire1 700 300");
		// The shot is still listed 3 seconds after firing and is gone by 3.5.
		Assert.Contains("spawn", Play.Line("wait 3"));
		Assert.DoesNotContain("spawn", Play.Line("wait 0.5"));
	}

	[Fact]
	public void DoorOpensForEnemy()
	{
		Play.Line("hit Door Player");
		Assert.Contains("DoorPrefab(0,0)", Play.Line("wait 3"));
		Assert.Contains("DoorPrefab(0,4)", Play.Line("hit Door Enemy"));
		Assert.Contains("Door", Play.Line("wait 2.5"));
		// The check for "Door" also matches DoorPrefab, so both are gone between 2.5 and 3 seconds
		// after the enemy hit.
		Assert.DoesNotContain("Door", Play.Line("wait 0.5"));
	}

	[Fact]
	public void LevelExits()
	{
		Play.Line("hit Enemy katan");
		Assert.Null(SceneManager.loaded);
		Play.Line("hit Player katan");
		Assert.Equal("level2", SceneManager.loaded);
		Play.Line("hit Player katana3");
		Assert.Equal("level3", SceneManager.loaded);
		Play.Line("hit Player resetlevel");
		Assert.Equal("test1", SceneManager.loaded);
	}
}
