/*
 * Movement helpers: converting server speed values, picking the smallest entry of a distance list,
 * snapping a long-range attack target onto a pathfinding result from the main player, and
 * direction and angle math. The methods are independent of each other. Only
 * LongDistanceAttackPointHandle reads shared state, through GameRecastManager._instance and
 * DisplayMap.mTarget.
 */
using System.Collections.Generic;
using UnityEngine;

public class Player3DMoveUtil
{
    /// <summary>
    /// Speed is inversely proportional to the server value: 400 gives 110 and 800 gives 55. A
    /// serverValue of 0 gives infinity under float division, because there is no guard here.
    /// </summary>
    public static float ConvertMoveSpeed(float serverValue)
    {
        return 44000 / serverValue;
    }

    /// <summary>
    /// Same formula as ConvertMoveSpeed (110 * 400 = 44000), but zero or negative input returns 0
    /// instead of dividing.
    /// </summary>
    public static float ConvertMainMoveSpeed(float serverValue)
    {
        if (serverValue <= 0f)
        {
            return 0f;
        }
        return 110 * 400 / serverValue;
    }

    /// <summary>
    /// Returns the index of the smallest value and keeps the first one on ties, so [3, 1, 1] gives
    /// 1. An empty list throws on dis[0].
    /// </summary>
    public static int FindMinIndex(List<float> dis)
    {
        int result = 0;
        float minDis = dis[0];
        for (int i = 1; i < dis.Count; i++)
        {
            if (dis[i] < minDis)
            {
                result = i;
                minDis = dis[i];
            }
        }
        return result;
    }

    /// <summary>
    /// Snaps (x, z) with fixposition, then walks the path from the main player to that point. It
    /// keeps the path node farthest from the snapped point that is still within maxDis and passes
    /// CheckPosIsEqual. If no node qualifies, the snapped point itself is returned, and
    /// Vector3.zero signals failure.
    /// </summary>
    public static Vector3 LongDistanceAttackPointHandle(float x, float z, float range = 0.02f)
    {
        bool isMask = false;
        float[] array = GameRecastManager._instance.fixposition(new Vector3(x, 0.0f, z), ref isMask, true);
        if (array == null)
        {
            LoggerHelper.Warning("LongDistanceAttackPointHandle无法寻路到指定地点！x;" + x + "y;" + z, null, true);
            return Vector3.zero;
        }
        if (DisplayMap.mTarget == null)
        {
            LoggerHelper.Warning("LongDistanceAttackPointHandle玩家不存在！", null, true);
            return Vector3.zero;
        }
        Player3DMain mTarget = DisplayMap.mTarget;
        Vector3 vector = new Vector3(array[0], array[1], array[2]);
        List<Vector3> list = GameRecastManager._instance.FindRoad(mTarget.GetTransformXYZ(), vector);
        float bestDis = 0f;
        Vector3 result = vector;
        // With the default range of 0.02, range - 0.1 is -0.08, so maxDis is clamped to 0.01; a
        // range above 0.11 is needed to widen it.
        float maxDis = range - 0.1f;
        if (maxDis <= 0f)
        {
            maxDis = 0.01f;
        }
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                float dis = Vector2.Distance(new Vector2(vector.x, vector.z), new Vector2(list[i].x, list[i].z));
                // A bestDis of 0 means nothing has been picked yet; after that, only a farther
                // node replaces the current pick. Distances are measured on X and Z only.
                if (UtilGameHelper.CheckPosIsEqual(x, z, list[i].x, list[i].z, maxDis) && dis <= maxDis && (bestDis == 0f || bestDis < dis))
                {
                    bestDis = dis;
                    result = list[i];
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Compares coordinates exactly and maps the step to one of eight codes. 0 means same x with y
    /// decreasing; 1 to 3 mean x increasing; 4 means same x with y increasing; 5 to 7 mean x
    /// decreasing. For example, (0,0) to (1,1) gives 3, and equal points give -1.
    /// </summary>
    public static int GetDirection(float nowX, float nowY, float nextX, float nextY)
    {
        if (nowX == nextX && nowY > nextY)
        {
            return 0;
        }
        if (nowX < nextX && nowY > nextY)
        {
            return 1;
        }
        if (nowX < nextX && nowY == nextY)
        {
            return 2;
        }
        if (nowX < nextX && nowY < nextY)
        {
            return 3;
        }
        if (nowX == nextX && nowY < nextY)
        {
            return 4;
        }
        if (nowX > nextX && nowY < nextY)
        {
            return 5;
        }
        if (nowX > nextX && nowY == nextY)
        {
            return 6;
        }
        if (nowX > nextX && nowY > nextY)
        {
            return 7;
        }
        return -1;
    }

    /// <summary>
    /// 57.29578 converts radians to degrees, and the ±90 shift by the sign of dx widens Atan's half
    /// range before the result is negated. Example: target (1,0,1) from the origin gives 45, then
    /// 135, returned as -135. A dx of 0 makes the ratio infinite, so Atan gives ±90; if dz is also
    /// 0 the result is NaN.
    /// </summary>
    public static float GetAngle(Vector3 target, Vector3 self)
    {
        float angle = 57.29578f * Mathf.Atan((target.z - self.z) / (target.x - self.x));
        if (target.x - self.x < 0f)
        {
            angle -= 90f;
        }
        else
        {
            angle += 90f;
        }
        return -angle;
    }

    /// <summary>
    /// Wraps the angle into 0..360 and truncates toward zero, so -30.7 becomes 329.3 and then 329.
    /// Exactly 360 stays 360, because only values above 360 are reduced.
    /// </summary>
    public static float FormatAngle(float angle)
    {
        while (angle < 0f)
        {
            angle += 360f;
        }
        while (angle > 360f)
        {
            angle -= 360f;
        }
        return (int)angle;
    }

    /// <summary>
    /// Offsets center by distance along an angle given in degrees, with x from the cosine and y
    /// from the sine. Example: center (0,0), distance 2, angle 0 gives (2,0).
    /// </summary>
    public static Vector2 GetHitOutPosition(Vector2 center, float distance, float angle)
    {
        Vector2 result = Vector2.zero;
        result.x = center.x + distance * Mathf.Cos(angle * 3.14159274f / 180f);
        result.y = center.y + distance * Mathf.Sin(angle * 3.14159274f / 180f);
        return result;
    }
}
