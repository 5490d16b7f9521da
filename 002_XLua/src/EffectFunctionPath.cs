/*
 * Moves and orients the object along a waypoint circuit, turning the base class's curve value into
 * a distance along the circuit's length. Awake prepares the path, OnEnable records its length, and
 * OnDisable clears playback state so the next enable replays.
 */
using UnityEngine;
using XLua;

[Hotfix]


public class EffectFunctionPath : EffectFunction
{
    [SerializeField] private WaypointCircuit circuit;

    public float maxDis;
    public float dis;
    public float speed;
    private Vector3 originalPosition = new Vector3();

    void Awake()
    {
        originalPosition = this.transform.localPosition;
        if (circuit != null)
        {
            circuit.InitPath();
        }
    }

    void OnEnable()
    {
        if (circuit != null)
        {
            dis = 0;
            speed = circuit.Length / mDuration;
            maxDis = circuit.Length;
        }
        else
        {
            Debug.LogWarning("EffectFunctionPath WaypointCircuit is null!");
        }
    }

    void OnDisable()
    {
        mPause = false;
        mProgress = 0;
        mStarted = false;
        transform.localPosition = originalPosition;
    }

    protected override void UpdateFun()
    {
        if (circuit == null)
        {
            return;
        }
        // A curve value of 0.5 on a circuit of length 10 gives distance 5.
        dis = mCurveValue * maxDis;
        var routePoint = circuit.GetRoutePoint(dis);
        transform.position = routePoint.position;
        // Faces along the route direction at that point.
        transform.rotation = Quaternion.LookRotation(routePoint.direction);
    }
}
