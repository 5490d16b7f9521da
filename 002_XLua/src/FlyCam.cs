/// <summary>
/// Each frame, steers this object toward the current waypoint in WaypointCam's static array,
/// turning gradually while always moving forward. Once it is close enough, it advances to the next
/// waypoint, wrapping back to the first.
/// </summary>
public class FlyCam : UnityEngine.MonoBehaviour
{
	private int currentWaypoint;
	public float rotateSpeed = 1f;
	public float moveSpeed = 10f;
	public float magnitudeMax = 10f;
	private void Update()
	{
		if (WaypointCam.waypoints.Length == 0)
		{
			return;
		}
		UnityEngine.Vector3 target = WaypointCam.waypoints[currentWaypoint].position;
		UnityEngine.Vector3 localTarget = transform.InverseTransformPoint(target);
		UnityEngine.Quaternion lookRotation = UnityEngine.Quaternion.LookRotation(target - transform.position);
		// The slerp fraction deltaTime times rotateSpeed makes the turn rate frame-rate
		// independent rather than an instant snap.
		transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, lookRotation, UnityEngine.Time.deltaTime * rotateSpeed);
		UnityEngine.Vector3 forward = transform.TransformDirection(UnityEngine.Vector3.forward);
		transform.position += forward * moveSpeed * UnityEngine.Time.deltaTime;
		// The distance is measured in local space, so this object's scale affects when a waypoint
		// counts as reached.
		if (localTarget.magnitude < magnitudeMax)
		{
			currentWaypoint++;
			if (currentWaypoint >= WaypointCam.waypoints.Length)
			{
				currentWaypoint = 0;
			}
		}
	}
}
