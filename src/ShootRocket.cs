/*
 * Turret that turns toward the player robot, or toward the player car while the robot is inactive,
 * and fires a rocket every three seconds while that target is within 20 units. Update picks the
 * target, and the repeating invoke reads it; once the target is missing or inactive, the invoke
 * cancels itself for good.
 */
using UnityEngine;

public class ShootRocket : MonoBehaviour {

	public GameObject rlRocket;//rocket prefab object
    public int enemyHit = 3;
    public GameObject rocketPoint;//base location of rocket

    Transform targetBody;
    GameObject robot;
    GameObject car;
	public void Start () {

		// If no target is set by the first call at one second, shooting stops permanently.
		InvokeRepeating("rocketShoot", 1f, 3f);

		robot = GameObject.FindGameObjectWithTag ("Player");
		car = GameObject.FindGameObjectWithTag ("PlayerCar");

	}

	public void Update(){

		if (robot) {
			if (robot.activeSelf) {
				targetBody = robot.transform;
				// Using the turret's own height turns it only around the vertical axis.
				transform.LookAt (new Vector3 (robot.transform.position.x, transform.position.y, robot.transform.position.z));
			} else if (car) {
				if (car.activeSelf) {
					targetBody = car.transform;
					transform.LookAt (new Vector3 (car.transform.position.x, transform.position.y, car.transform.position.z));
				}
			} else {
				car = GameObject.FindGameObjectWithTag ("PlayerCar");
			}
		}
	}

	void rocketShoot(){

        if (targetBody && targetBody.gameObject.activeSelf)
        {
			if (Vector3.Distance(targetBody.position, transform.position)<20) {
				GameObject rocket = Instantiate (rlRocket, rocketPoint.transform.position, rocketPoint.transform.rotation);
				rocket.transform.GetChild (1).gameObject.name = gameObject.name;
				// VelocityChange ignores mass, giving an instant 20 units per second along the
				// rocket's local -Z axis.
				rocket.GetComponent<Rigidbody> ().AddForce (rocket.transform.TransformDirection (new Vector3 (0, 0, -20f)), ForceMode.VelocityChange);
				Destroy (rocket, 1.5f);
			}


        }
        else
        {
			CancelInvoke ();
        }
        

	}
}
