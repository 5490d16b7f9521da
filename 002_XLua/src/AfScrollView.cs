/*
 * Drags a panel's content sideways under NGUI touch input while keeping its clip region fixed on
 * screen. Start and Press set a drag plane through the touch point. Drag projects each touch onto
 * that plane, keeps only the local x part of the step, and passes it through MoveAbsolute into
 * MoveRelative. Each method carries the XLua Hotfix attribute, so it can be replaced from Lua.
 */
using UnityEngine;
using XLua;

public class AfScrollView : MonoBehaviour
{
    protected Vector3 mLastPos;
    protected Plane mPlane;
    protected Transform mTrans;
    protected UIPanel mPanel;

    [Hotfix]
    void Start()
    {
        mLastPos = UICamera.lastWorldPosition;
        mTrans = transform;
        // The plane faces along the transform's back axis and passes through the touch point, so
        // later touch rays land on the surface the content lies in.
        mPlane = new Plane(mTrans.rotation * Vector3.back, mLastPos);
        mPanel = GetComponent<UIPanel>();
    }

    [Hotfix]
    public void UpdateOffset(int xoffset)
    {
        // Unlike MoveRelative, this leaves the panel's clip offset unchanged and forces local z to
        // 0.
        transform.localPosition = new Vector3(transform.localPosition.x + xoffset, transform.localPosition.y, 0);
    }

    [Hotfix]
    public void Press(bool press)
    {
        if (press)
        {
            mLastPos = UICamera.lastWorldPosition;
            mPlane = new Plane(mTrans.rotation * Vector3.back, mLastPos);
        }
    }

    //拖拽事件
    [Hotfix]
    public void Drag()
    {
        UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;
        Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.currentTouch.pos);

        float dist = 0.0f;

        //滑动表面，相当于一个垂直于Z轴的平面
        if (mPlane.Raycast(ray, out dist))
        {
            Vector3 currentPos = ray.GetPoint(dist);
            Vector3 offset = currentPos - mLastPos;

            mLastPos = currentPos;

            if (offset.x != 0f || offset.y != 0f || offset.z != 0f)
            {
                // Only local x is kept: a world step of (3, 2, 0) under no rotation becomes (3, 0,
                // 0).
                offset = mTrans.InverseTransformDirection(offset);

                offset.y = 0f;
                offset.z = 0f;

                offset = mTrans.TransformDirection(offset);
            }

            MoveAbsolute(offset);
        }
    }

    [Hotfix]
    public void MoveAbsolute(Vector3 absolute)
    {
        Vector3 vector = this.mTrans.InverseTransformPoint(absolute);
        // Subtracting the inverse-transformed origin turns a point transform into a direction
        // transform that still applies scale.
        Vector3 b = this.mTrans.InverseTransformPoint(Vector3.zero);
        this.MoveRelative(vector - b);
    }

    /// <summary>
    /// Move the scroll view by the specified amount.
    /// </summary>

    [Hotfix]
    public virtual void MoveRelative(Vector3 relative)
    {
        this.mTrans.localPosition += relative;
        Vector2 clipOffset = this.mPanel.clipOffset;
        // Moving the clip offset opposite to the move keeps the visible area fixed while the
        // content slides: moving x by 3 lowers clipOffset.x by 3.
        clipOffset.x -= relative.x;
        clipOffset.y -= relative.y;
        this.mPanel.clipOffset = clipOffset;
    }
}
