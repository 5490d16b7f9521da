/*
 * Places a UI object at a screen corner, edge or centre of the NGUI root. It uses the local
 * position of the object named RTanchor as the corner distance and mirrors its signs for left and
 * bottom sides. On side and corner positions, a notch inset pushes the object toward the centre,
 * inward from the left or right edge. InitPosition runs in Start and whenever SetSide changes the
 * side. It also runs whenever the safe-area event is dispatched, since Awake subscribes it and
 * OnDestroy unsubscribes it. CalculatePos then turns the root-space target into this object's
 * local space by subtracting every ancestor's local position.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class AFAnchor : MonoBehaviour
{
    /// <summary>
    /// Inset in UI units applied toward the centre on left and right sides when needToChangeIPhoneX
    /// holds.
    /// </summary>
    public const int offsetIPhoneX = 60;
    private const int SafeAreaChangedEvent = 100013;
    public enum Side
    {
        BottomLeft,
        Left,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Bottom,
        Center,
    }
    public UIRoot mRoot;
    public Side side = Side.Center;
    public bool adjustIPhoneX = false;

    /// <summary>
    /// Changing the side repositions the object immediately instead of waiting for the next
    /// safe-area event.
    /// </summary>
    public void SetSide(Side side)
    {
        this.side = side;
        InitPosition();
    }

    void Awake()
    {
        MsgDispatch.AddListener(SafeAreaChangedEvent, InitPosition);
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener(SafeAreaChangedEvent, InitPosition);
    }

    private void Start()
    {
        InitPosition();
    }

    /// <summary>
    /// param is ignored; it only matches the dispatcher callback signature. This needs scene
    /// objects named RTanchor (with a UIAnchor) and UI (with a UIRoot); if GameObject.Find returns
    /// null, the GetComponent call throws.
    /// </summary>
    public void InitPosition(object param = null)
    {
        // 需要考虑的：父节点的偏移，刘海偏移
        Vector3 pos = Vector3.zero;
        // The anchor lookup is cached in a static field, so only the first call searches the
        // scene.
        if (Global.mRTAnchor == null)
        {
            Global.mRTAnchor = GameObject.Find("RTanchor").GetComponent<UIAnchor>();
        }
        // z is kept from this object so its depth is unchanged; only x and y are anchored.
        pos = new Vector3(Global.mRTAnchor.transform.localPosition.x, Global.mRTAnchor.transform.localPosition.y, this.gameObject.transform.localPosition.z);

        float offsetAndroid = needToChangeAndroidNotch();
        mRoot = GameObject.Find("UI").GetComponent<UIRoot>();
        if (mRoot)
        {
            // Converts a pixel inset to UI units by multiplying by activeHeight / Screen.height;
            // needToChangeAndroidNotch returns 0, so this stays 0.
            offsetAndroid = offsetAndroid * mRoot.activeHeight / Screen.height;
        }
        switch (side)
        {
            // Example: RTanchor at (640, 360) gives (-640, -360); with adjustIPhoneX on an iPhone
            // X, x becomes -640 + 60 = -580.
            case Side.BottomLeft:
                pos.x = -pos.x;
                pos.y = -pos.y;
                if (needToChangeIPhoneX()) pos.x += offsetIPhoneX;
                else pos.x += offsetAndroid;
                break;
            case Side.Left:
                pos.x = -pos.x;
                pos.y = 0;
                if (needToChangeIPhoneX()) pos.x += offsetIPhoneX;
                else pos.x += offsetAndroid;
                break;
            case Side.TopLeft:
                pos.x = -pos.x;
                if (needToChangeIPhoneX()) pos.x += offsetIPhoneX;
                else pos.x += offsetAndroid;
                break;
            case Side.Top:
                {
                    pos.x = 0;
                    break;
                }
            case Side.TopRight:
                if (needToChangeIPhoneX()) pos.x -= offsetIPhoneX;
                else pos.x -= offsetAndroid;
                break;
            case Side.Right:
                pos.y = 0;
                if (needToChangeIPhoneX()) pos.x -= offsetIPhoneX;
                else pos.x -= offsetAndroid;
                break;
            case Side.BottomRight:
                pos.y = -pos.y;
                if (needToChangeIPhoneX()) pos.x -= offsetIPhoneX;
                else pos.x -= offsetAndroid;
                break;
            case Side.Bottom:
                {
                    pos.x = 0;
                    pos.y = -pos.y;
                    break;
                }
            case Side.Center:
                {
                    pos.x = 0;
                    pos.y = 0;
                    break;
                }

        }
        this.gameObject.transform.localPosition = CalculatePos(pos);
    }

    /// <summary>
    /// Subtracting ancestor positions only undoes translation; scale or rotation on any ancestor is
    /// not accounted for. mRoot must already be set by InitPosition.
    /// </summary>
    Vector3 CalculatePos(Vector3 pos)
    {
        List<Transform> parents = GetAllParents();
        float x = pos.x + mRoot.transform.localPosition.x;
        float y = pos.y + mRoot.transform.localPosition.y;
        float z = pos.z;
        for (int i = 0; i < parents.Count; ++i)
        {
            Vector3 parentPos = parents[i].localPosition;
            x -= parentPos.x;
            y -= parentPos.y;
        }
        return new Vector3(x, y, z);
    }

    List<Transform> GetAllParents()
    {
        List<Transform> ret = new List<Transform>();
        TryAddParent(this.transform, ref ret);
        return ret;
    }

    /// <summary>
    /// The recursion walks from the nearest parent up to the scene root, so the list is ordered
    /// nearest first.
    /// </summary>
    void TryAddParent(Transform self, ref List<Transform> transformList)
    {
        Transform parent = self.parent;
        if (parent == null) return;
        transformList.Add(parent);
        TryAddParent(parent, ref transformList);
    }
    bool needToChangeIPhoneX()
    {
        return Global.IsIPhoneX() && adjustIPhoneX == true;
    }

    float needToChangeAndroidNotch()
    {
        return 0f;
    }
}
