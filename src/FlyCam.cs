/*
 * Flies this object round the static WaypointCam.waypoints list in a loop. Each frame it turns
 * gradually toward the current waypoint, moves along its own forward axis, and goes on to the next
 * waypoint once it is close enough.
 */
using UnityEngine;

public class FlyCam : MonoBehaviour {
	
	private int currentWaypoint = 0;

	public float rotateSpeed = 1f;
	public float moveSpeed = 10f;
	public float magnitudeMax = 10f;

	void Update () {
		if (WaypointCam.waypoints.Length > 0) { 
			// Target in this object's local space; its magnitude is compared with magnitudeMax
			// below.
			Vector3 heading = transform.InverseTransformPoint(new Vector3(WaypointCam.waypoints[currentWaypoint].position.x,WaypointCam.waypoints[currentWaypoint].position.y,WaypointCam.waypoints[currentWaypoint].position.z));
			
			Vector3 targetPosition = new Vector3(WaypointCam.waypoints[currentWaypoint].position.x,WaypointCam.waypoints[currentWaypoint].position.y,WaypointCam.waypoints[currentWaypoint].position.z);
			Quaternion targetRotation = Quaternion.LookRotation(targetPosition - transform.position); 
			// Slerp by deltaTime times rotateSpeed eases the turn instead of snapping it, so the
			// camera arcs toward the target.
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * rotateSpeed);
			
			Vector3 moveDir = transform.TransformDirection(Vector3.forward); 
			transform.position += moveDir * moveSpeed * Time.deltaTime;
			
			if (heading.magnitude < magnitudeMax)
			{
				currentWaypoint++;
				// Wraps to 0 after the last waypoint, so the path repeats.
				if (currentWaypoint >= WaypointCam.waypoints.Length)
				{
					currentWaypoint = 0; 
				}
			}
		}
	}
}
