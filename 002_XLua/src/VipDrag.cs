/*
 * Turns horizontal drags into page switches on the linked VIPData.
 */
using AllaNor;
using XLua;
using UnityEngine;


public class VipDrag : MonoBehaviour {//拖拽
    public VIPData mVIP;

    /// <summary>
    /// 滑动操作
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        // A delta.x of 0.8 calls Page1_Click, -0.8 calls Page2_Click, and values from -0.5 to 0.5
        // do nothing.
        if (delta.x > 0.5f)
        {//向右拖拽
            mVIP.Page1_Click();
            return;
        }
        if (delta.x < -0.5f)
        {//向左拖拽
            mVIP.Page2_Click();
            return;
        }
    }
}
