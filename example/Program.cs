// Does Unity's part: builds the scene and runs its frames.
using UnityEngine;

// Places a robot tagged Player 10 units along x and a car tagged PlayerCar 15 units back on z,
// then runs 100 frames and deactivates the robot at frame 50.
var robot = new GameObject("robot") { tag = "Player" };
robot.transform.position = new Vector3(10, 0, 0);
new GameObject("car") { tag = "PlayerCar" }.transform.position = new Vector3(0, 0, -15);
Engine.Run(frame => { if (frame == 50) robot.activeSelf = false; });

static class Engine {
	public static void Run(Action<int> beforeUpdate) {
		var rocket = new GameObject("rocket");
		rocket.AddComponent(typeof(Rigidbody));
		for (int i = 0; i < 2; i++)
			new GameObject("part").transform.SetParent(rocket.transform);
		var shooter = (ShootRocket)new GameObject("turret").AddComponent(typeof(ShootRocket));
		shooter.rlRocket = rocket;
		shooter.rocketPoint = shooter.gameObject;
		shooter.Start();
		for (int frame = 1; frame <= 100; frame++) {
			// Frame n sets Time.time to n/10 seconds, so the run spans 0.1 s to 10 s.
			Time.time = frame / 10f;
			beforeUpdate(frame);
			shooter.Update();
			shooter.RunInvokes();
		}
	}
}
