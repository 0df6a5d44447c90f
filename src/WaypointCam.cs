/*
 * Fills a static waypoint array shared with FlyCam from this object's transforms and draws each
 * one as a gizmo sphere.
 */
using UnityEngine;

public class WaypointCam : MonoBehaviour {
	public static Transform[] waypoints;
	public Color WaypointsColor = new Color(1f, 0f, 0f,1f);
	public bool draw = true;

	void Awake () {
		// GetComponentsInChildren includes this object's own Transform, so it becomes waypoint 0.
		waypoints = gameObject.GetComponentsInChildren<Transform>();
	}

	void OnDrawGizmos () {	
		if(draw)
		{	
			waypoints = gameObject.GetComponentsInChildren<Transform>();
			foreach (Transform transform in waypoints) 
			{
				Gizmos.color = WaypointsColor;
				Gizmos.DrawSphere(transform.position, 1f);
				Gizmos.color = WaypointsColor;
				Gizmos.DrawWireSphere(transform.position, 6f);
			}
		}
	}
}
