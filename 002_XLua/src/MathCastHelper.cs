/*
 * Vector math for gameplay and UI placement. Most methods are pure functions of their arguments.
 * The two world-to-UI projections and the view-angle helper read CameraManager's main and NGUI
 * cameras, so those cameras must exist before these methods are called.
 */
using XLua;
using UnityEngine;

/// <summary>
/// č·ę°å¹é
/// </summary>
[Hotfix]
public class MathCastHelper
{

    //ęä»¶1ē¹åē¬¬äøäøŖęä»¶2ē¹č½¬åč§åŗ¦(é°ę§)
    public static float SignedAngle(Quaternion a, Quaternion b)
    {
        //åå«å°äø¤äøŖåØē»ē©ä½ēé ę¹åéåäøŗxzę¹åēäøē»“åé
        Vector3 from = a * Vector3.forward;
        Vector3 to = b * Vector3.forward;
        //å°äøē»“xzę¹åēåé č½¬ę¢äøŗ0-360åŗ¦
        float fAngle = Mathf.Atan2(from.x, from.z) * Mathf.Rad2Deg;
        float tAngle = Mathf.Atan2(to.x, to.z) * Mathf.Rad2Deg;
        //è·åäø¤äøŖčæäøŖåŗ¦ä¹ééŖ“č§åŗ¦ å¨ +-180åŗ¦ ä¹é“
        return Mathf.DeltaAngle(fAngle, tAngle);
    }

    //č®”ē®ę¬ęŗē¬¬äøäŗŗē§°č§č§åŗ¦
    public static float CameraFrontViewAngle()
    {
        // Multiplies the field of view in degrees by the aspect ratio, halves the product and
        // converts it to radians; e.g. 60 degrees at 16:9 gives 53.3 degrees, about 0.93.
        return CameraManager.MainCamera.fieldOfView * CameraManager.MainCamera.aspect * 0.5f * Mathf.Deg2Rad;
    }

    /// <summary>
    /// äøēåę č½¬å±å¹åę 
    /// </summary>
    /// <param name="worldPos"></param>
    /// <returns></returns>
    public static UnityEngine.Vector3 WorldToScreenPos(UnityEngine.Vector3 worldPos, bool isKeepZAxis = true)
    {
        // The main camera projects the point to pixel coordinates and the NGUI camera unprojects
        // it, so the result is a position in the UI camera's world space that keeps the view depth
        // unless z is cleared.
        Vector3 screenPos = CameraManager.MainCamera.WorldToScreenPoint(worldPos);
        if (!isKeepZAxis)
        {
            screenPos.z = 0;
        }
        return CameraManager.NguiCamera.ScreenToWorldPoint(screenPos);
    }

    public static UnityEngine.Vector3 WorldToScreenPosOverNode(UnityEngine.Vector3 worldPos, Transform parent, bool isKeepZAxis = true)
    {
        Vector3 screenPos = CameraManager.MainCamera.WorldToScreenPoint(worldPos);
        if (!isKeepZAxis)
        {
            screenPos.z = 0;
        }
        Vector3 pWorldPos = CameraManager.NguiCamera.ScreenToWorldPoint(screenPos);
        // The same mapping as WorldToScreenPos, returned in the parent's local coordinates.
        return parent.InverseTransformPoint(pWorldPos);
    }

    /// <summary>
    /// č§åŗ¦č½¬å°åŗ¦
    /// </summary>
    /// <param name="angle"></param>
    /// <returns></returns>
    public static float AngleToRad(float angle)
    {
        // Equivalent to Mathf.Deg2Rad times angle; e.g. 180 gives about 3.14159.
        return 0.01745329236f * angle;
    }

    /// <summary>
    /// åŗ¦č½¬åå°åŗ¦
    /// </summary>
    /// <param name="rad"></param>
    /// <returns></returns>
    public static float RadToAngle(float rad)
    {
        return 57.295776f * rad;
    }

    /// <summary>
    /// č·åē®ę äøēŗæę³čæ¢å¤éē¹åę 
    /// </summary>
    /// <param name="p1">åę§ē©ä½ä½ē½®</param>
    /// <param name="p2">ē®ę ä½ē½®</param>
    /// <param name="distance">čæč½¬éē¹č·ē¦»</param>
    /// <param name="height">čæč½¬éē¹é«åŗ¦å·®</param>
    /// <returns></returns>
    public static UnityEngine.Vector3 GetTargetBoundPoint(UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, float distance, float height)
    {
        if (distance == 0)
        {
            return p2;
        }
        UnityEngine.Vector3 p12 = p2 - p1;
        float disP12 = UnityEngine.Vector3.Distance(p2, p1);
        // Each K is the p1 to p2 distance divided by one axis delta, so distance / K is distance
        // times that component of the unit direction; p2 moves that far further along the line and
        // rises by height. E.g. p1 (0,0,0), p2 (3,0,4), distance 5, height 1 give K values of 5/3,
        // infinity and 5/4, so the result is (6, 1, 8), with the zero y delta adding 0.
        float Kx = disP12 / p12.x;
        float Ky = disP12 / p12.y;
        float Kz = disP12 / p12.z;
        float posx = p2.x + distance / Kx;
        float posy = p2.y + distance / Ky + height;
        float posz = p2.z + distance / Kz;
        UnityEngine.Vector3 backwardPoint = new UnityEngine.Vector3(posx, posy, posz);
        return backwardPoint;
    }

    /// <summary>
    /// ē©ŗé“čę°ę ē¹ē»ę ē¹ęč½¬, xéęč½¬
    /// </summary>
    /// <param name="target">ē®ę ē¹åę </param>
    /// <param name="center">ęč½¬äøåæē¹åę </param>
    /// <param name="axis">ęč½¬č½“ē©ŗé“ęåé</param>
    /// <param name="angle">ęč½¬č§åŗ¦ļ¼č§åŗ¦å¶ļ¼</param>
    /// <returns></returns>
    public static UnityEngine.Vector3 PointRotate3D(UnityEngine.Vector3 target, UnityEngine.Vector3 center, UnityEngine.Vector3 axis, int angle)
    {
        UnityEngine.Vector3 newTarget = new UnityEngine.Vector3();
        // These are the axis-angle rotation matrix terms; the axis must be unit length for the
        // result to be a pure rotation, and angle is in whole degrees. The offset from center is
        // rotated and then added back, so center stays fixed; e.g. target (1,0,0), center at the
        // origin, axis (0,1,0) and angle 90 give about (0,0,-1).
        float costha = UnityEngine.Mathf.Cos(angle * Mathf.Deg2Rad);
        float sintha = UnityEngine.Mathf.Sin(angle * Mathf.Deg2Rad);
        float onecost = 1.0f - costha;
        float my_x = target.x - center.x;
        float my_y = target.y - center.y;
        float my_z = target.z - center.z;
        float newX = center.x + my_x * (axis.x * axis.x * onecost + costha)
                    + my_y * (axis.x * axis.y * onecost - axis.z * sintha)
                    + my_z * (axis.x * axis.z * onecost + axis.y * sintha);
        float newY = center.y + my_x * (axis.x * axis.y * onecost + axis.z * sintha)
                    + my_y * (axis.y * axis.y * onecost + costha)
                    + my_z * (axis.y * axis.z * onecost - axis.x * sintha);
        float newZ = center.z + my_x * (axis.x * axis.z * onecost - axis.y * sintha)
                    + my_y * (axis.y * axis.z * onecost + axis.x * sintha)
                    + my_z * (axis.z * axis.z * onecost + costha);

        newTarget.Set(newX, newY, newZ);
        return newTarget;
    }

    /// <summary>
    /// éé«č·åč§¦åēŗæäøåŗē”®č§¦ē¹(ęŖä½æēØ)
    /// </summary>
    /// <param name="planeVector"></param>
    /// <param name="planePoint"></param>
    /// <param name="lineVector"></param>
    /// <param name="linePoint"></param>
    /// <returns></returns>
    public static UnityEngine.Vector3 GetPlaneLineIntersectPoint(UnityEngine.Vector3 planeVector, UnityEngine.Vector3 planePoint, UnityEngine.Vector3 lineVector, UnityEngine.Vector3 linePoint)
    {
        UnityEngine.Vector3 intersectPoint;
        var length = 0f;
        var d = 0f;
        float x, y, z;
        d = lineVector.x * planeVector.x + lineVector.y * planeVector.y + lineVector.z * planeVector.z;
        // d is the dot product of the line direction and the plane normal; zero means the line is
        // parallel to the plane, and the method returns Vector3.zero, which looks the same as a
        // real hit at the origin.
        if (d == 0)
        {
            intersectPoint = Vector3.zero;
        }
        else
        {
            // length is the line parameter t = dot(planePoint - linePoint, normal) / d; e.g.
            // normal (0,1,0) through (0,2,0) and a line from the origin along (1,1,0) give t = 2
            // and the point (2,2,0).
            length = ((planePoint.x - linePoint.x) * planeVector.x + (planePoint.y - linePoint.y) * planeVector.y + (planePoint.z - linePoint.z) * planeVector.z) / d;
            x = linePoint.x + lineVector.x * length;
            y = linePoint.y + lineVector.y * length;
            z = linePoint.z + lineVector.z * length;
            intersectPoint = new UnityEngine.Vector3(x, y, z);
        }
        return intersectPoint;
    }

    /// <summary>
    /// éē¹åę č·åå¶ę“ä½čÆå«ē“øéØåęé«åŗ¦(ęŖä½æēØ)
    /// </summary>
    public static float GetAreaHeight(int logicX, int logicY, int curentPointX, int currentPointZ)
    {
        return 0f;
    }

    
    /// <summary>
    /// å¤ę­ē¹ Pnt ē¹äŗ AB ē©äøé¢ ļ¼Calculates whether the point on the left side of the line AB( Vector)
    /// </summary>
    /// <param name="LinePntA"></param>
    /// <param name="LinePntB"></param>
    /// <param name="PntM"></param>
    /// <returns>1: ē¹ Pnt ē¹äŗAB ē©äøé¢<br />0 ē¹ Pnt ē¹äŗAB ē©äøé¢<br />-1 ē¹ Pnt ē¹äŗABå·¦ēŗæļ¼å¦ęē“ē§å¤Øéå·¦ęē“ē§ļ¼ļ¼</returns>
    public static int JudgePointToLine(UnityEngine.Vector3 LinePntA, UnityEngine.Vector3 LinePntB, UnityEngine.Vector3 PntM)
    {
        int result = 0;
        double MA_x = LinePntB.x - LinePntA.x;
        double MA_z = LinePntB.z - LinePntA.z;
        double MB_x = PntM.x - LinePntA.x;
        double MB_z = PntM.z - LinePntA.z;
        // r is the cross product of AB and AM in the xz plane, with y ignored; e.g. A at the
        // origin, B (0,0,1) and M (1,0,0) give r = -1 and a result of -1, and a point on the line
        // gives 0.
        double r = MA_x * MB_z - MA_z * MB_x;
        if (r > 0) { result = 1; }
        else if (r < 0) { result = -1; }
        else { result = 0; }
        return result;
    }

    /// <summary>
    /// å¤ę­åØäøäøŖäø­å½¢åé¢ē§Æäø­
    /// </summary>
    /// <param name="point"></param>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <param name="c"></param>
    /// <returns></returns>
    bool Isinside(Vector3 point, Vector3 a, Vector3 b, Vector3 c)
    {
        Vector3 pa = a - point;
        Vector3 pb = b - point;
        Vector3 pc = c - point;
        Vector3 cross_pa_pb = Vector3.Cross(pa, pb);
        Vector3 cross_pb_pc = Vector3.Cross(pb, pc);
        Vector3 cross_pc_pa = Vector3.Cross(pc, pa);

        float dot_pa_pb = Vector3.Dot(cross_pa_pb, cross_pb_pc);
        float dot_pa_pc = Vector3.Dot(cross_pa_pb, cross_pc_pa);
        float dot_pb_pc = Vector3.Dot(cross_pb_pc, cross_pc_pa);

        // The three cross products point the same way only when the point lies strictly inside the
        // triangle; a point on an edge or vertex gives a zero cross product and returns false.
        if (dot_pa_pb > 0 && dot_pa_pc > 0 && dot_pb_pc > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    // äøäøŖäøč§å½¢åé¢ēÆ
    public static Vector3 GetAreaNormal(Vector3 v1, Vector3 v2, Vector3 v3)
    {
        // These are the components of (v2 - v1) x (v3 - v1), not normalized, so the length is
        // twice the triangle's area and the direction follows the winding; e.g. the origin,
        // (1,0,0) and (0,0,1) give (0,-1,0).
        float A = (v2.y - v1.y) * (v3.z - v1.z) - (v2.z - v1.z) * (v3.y - v1.y);
        float B = (v2.z - v1.z) * (v3.x - v1.x) - (v2.x - v1.x) * (v3.z - v1.z);
        float C = (v2.x - v1.x) * (v3.y - v1.y) - (v2.y - v1.y) * (v3.x - v1.x);
        return new Vector3(A, B, C);
    }
}
