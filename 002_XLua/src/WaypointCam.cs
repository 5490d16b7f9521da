/// <summary>
/// Collects every Transform under this object, including its own, into the static array that FlyCam
/// follows as its route. It refreshes that array whenever gizmos are drawn, and marks each waypoint
/// with a solid and a wire sphere.
/// </summary>
public class WaypointCam : UnityEngine.MonoBehaviour
{
	public UnityEngine.Color WaypointsColor = new UnityEngine.Color(1f, 0f, 0f, 1f);
	public bool draw = true;
	public static UnityEngine.Transform[] waypoints;
	private void Awake()
	{
		waypoints = gameObject.GetComponentsInChildren<UnityEngine.Transform>();
	}
	private void OnDrawGizmos()
	{
		if (!draw)
		{
			return;
		}
		waypoints = gameObject.GetComponentsInChildren<UnityEngine.Transform>();
		foreach (UnityEngine.Transform waypoint in waypoints)
		{
			UnityEngine.Gizmos.color = WaypointsColor;
			UnityEngine.Gizmos.DrawSphere(waypoint.position, 1f);
			UnityEngine.Gizmos.color = WaypointsColor;
			UnityEngine.Gizmos.DrawWireSphere(waypoint.position, 6f);
		}
	}
}
