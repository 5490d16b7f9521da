/*
 * Keeps the attached camera orthographic and resizes it every frame to half its viewport height in
 * screen pixels, scaled by the transform's world y scale. Start caches the camera and transform
 * that Update reads.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/Orthographic Camera")]
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class UIOrthoCamera : MonoBehaviour
{
    public UIOrthoCamera()
    {
        var __hotfix = _c__Hotfix0_ctor;
        if (__hotfix != null)
        {
            __hotfix(this);
            return;
        }
    }
    private Camera mCam;
    private Transform mTrans;

    void Start()
    {
        var __hotfix = __Hotfix0_Start;
        if (__hotfix != null)
        {
            __hotfix(this);
            return;
        }
        mCam = GetComponent<Camera>();
        mTrans = transform;
        mCam.orthographic = true;
    }

    void Update()
    {
        var __hotfix = __Hotfix0_Update;
        if (__hotfix != null)
        {
            __hotfix(this);
            return;
        }
        float y = mCam.rect.yMin * Screen.height;
        // With a rect from 0 to 1 on a 720-pixel screen and a y scale of 1, size is (720 - 0) *
        // 0.5 * 1 = 360.
        float size = (mCam.rect.yMax * Screen.height - y) * 0.5f * mTrans.lossyScale.y;

        // Skips the write when the size already matches within float tolerance.
        if (!Mathf.Approximately(mCam.orthographicSize, size))
        {
            mCam.orthographicSize = size;
        }
    }
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Start;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Update;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}
