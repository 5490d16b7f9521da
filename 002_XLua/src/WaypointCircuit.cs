using UnityEngine;

/// <summary>
/// A path through the child objects of this object, in their order, along which
/// EffectFunctionPath moves an effect: InitPath measures it, Length is its length and
/// GetRoutePoint gives the spot and heading at a distance from the first point.
/// </summary>
public class WaypointCircuit : MonoBehaviour
{
    /// <summary>
    /// A spot on the path and the direction of travel there.
    /// </summary>
    public struct RoutePoint
    {
        public Vector3 position;
        public Vector3 direction;

        public RoutePoint(Vector3 position, Vector3 direction)
        {
            this.position = position;
            this.direction = direction;
        }
    }

    private Vector3[] points = new Vector3[0];
    // distances[i] is the path length from the first point to point i.
    private float[] distances = new float[0];

    public float Length { get; private set; }

    /// <summary>
    /// Reads the points from the children's world positions and measures the path.
    /// </summary>
    public void InitPath()
    {
        int count = transform.childCount;
        points = new Vector3[count];
        distances = new float[count];
        Length = 0f;
        for (int i = 0; i < count; i++)
        {
            points[i] = transform.GetChild(i).position;
            if (i > 0)
            {
                Length += Vector3.Distance(points[i - 1], points[i]);
            }
            distances[i] = Length;
        }
    }

    /// <summary>
    /// The spot at dist along the path, clamped to its two ends; the direction is that of the
    /// segment the spot lies on (forward when the path has no length).
    /// </summary>
    public RoutePoint GetRoutePoint(float dist)
    {
        if (points.Length == 0)
        {
            return new RoutePoint(transform.position, Vector3.forward);
        }
        if (points.Length == 1)
        {
            return new RoutePoint(points[0], Vector3.forward);
        }
        if (dist < 0f)
        {
            dist = 0f;
        }
        else if (dist > Length)
        {
            dist = Length;
        }
        int seg = 1;
        while (seg < points.Length - 1 && distances[seg] < dist)
        {
            seg++;
        }
        Vector3 from = points[seg - 1];
        Vector3 to = points[seg];
        float segLength = distances[seg] - distances[seg - 1];
        float t = segLength > 0f ? (dist - distances[seg - 1]) / segLength : 0f;
        Vector3 direction = to - from;
        if (direction.sqrMagnitude <= 0f)
        {
            direction = Vector3.forward;
        }
        return new RoutePoint(Vector3.Lerp(from, to, t), direction.normalized);
    }
}
