/*
 * These tests run the example program and custom scenes through Engine.Run, then inspect the
 * rockets that appear in the scene. Both the scene list and Time.time are static, so the
 * constructor resets them for each test.
 */
using UnityEngine;
using Xunit;

public class ShootRocketTests {
	public ShootRocketTests() { GameObject.scene.Clear(); Time.time = 0; }

	/// <summary>
	/// Skip(1) drops the template rocket that Engine.Run builds first, since Instantiate names each
	/// copy after its original.
	/// </summary>
	static List<GameObject> Rockets() => GameObject.scene.Where(o => o.name == "rocket").Skip(1).ToList();

	[Fact]
	public void LaunchesAtTheRobotThenTheCar() {
		typeof(ShootRocket).Assembly.EntryPoint.Invoke(null, new[] { new string[0] });
		var rockets = Rockets();
		// LookAt toward the robot at x=10 gives Atan2(10, 0) = 90 degrees, and toward the car at
		// z=-15 gives Atan2(0, -15) = 180.
		Assert.Equal(new[] { 90f, 90, 180, 180 }, rockets.Select(r => MathF.Round(r.transform.rotation)));
		foreach (var r in rockets) {
			Assert.Equal("turret", r.transform.GetChild(1).gameObject.name);
			Assert.Equal(r.transform.TransformDirection(new Vector3(0, 0, -20)), r.GetComponent<Rigidbody>().velocity);
		}
		Assert.Equal(new[] { false, false, false, true }, rockets.Select(r => (bool)r));
	}

	[Theory]
	[InlineData(20, 30, 3)]
	[InlineData(9, 1, 0)]
	public void FiresOnlyWhileATargetIsNearerThan20(float distance, int robotGoneAt, int rockets) {
		var robot = new GameObject("robot") { tag = "Player" };
		robot.transform.position = new Vector3(distance, 0, 0);
		Engine.Run(frame => {
			robot.activeSelf = frame < robotGoneAt;
			if (frame == 20) new GameObject("car") { tag = "PlayerCar" };
		});
		Assert.Equal(rockets, Rockets().Count);
	}
}
