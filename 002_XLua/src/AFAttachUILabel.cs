/*
 * Moves this object horizontally so it sits beside the left or right edge of a target UILabel's
 * printed text. It does this one frame after Start, so the label has already laid out its text.
 */
using System.Collections;
using UnityEngine;

// 自动附着到UILabel后边
public class AFAttachUILabel : MonoBehaviour {
    public UILabel labelTarget;            // 自动附着的目标label
    public Vector3 offset = new Vector3(0, 0, 0);                // pos + offset
    public bool isLeft;                    // 自动附着在labelTarget左边
    public bool isChild;                    // 判断是否为自身的子集
    void Start()
    {
        StartCoroutine(DelayToAttach());
    }

    IEnumerator DelayToAttach()
    {
        // Yielding a plain value rather than a yield instruction waits one frame.
        yield return 1;
        Refresh();
    }
    /// <summary>
    /// Only x changes, and only offset.x is added; call this again after the label's text changes.
    /// </summary>
    public void Refresh()
    {
        Vector3 pos = transform.localPosition;
        pos.x = GetX() + offset.x;
        transform.localPosition = pos;
    }

    float GetX()
    {
        float posX = labelTarget.transform.localPosition.x;
        // When this object is a child of the label, edges are measured from the label's own
        // origin, which is 0.
        if (isChild)
        {
            posX = 0f;
        }
        float size = labelTarget.printedSize.x;
        switch (labelTarget.pivot)
        {
            case UIWidget.Pivot.Top:
            case UIWidget.Pivot.Center:
            // Example: label x = 100 and printed width 80 give 140 on the right side and 60 on the
            // left side.
            case UIWidget.Pivot.Bottom:
                {
                    if (isLeft)
                        posX -= size / 2f;
                    else
                        posX += size / 2f;
                    break;
                }
            case UIWidget.Pivot.TopLeft:
            case UIWidget.Pivot.Left:
            case UIWidget.Pivot.BottomLeft:
                {
                    // 左对齐时label左边缘即为其位置
                    if (!isLeft)
                        posX += size;
                    break;
                }
        }
        // Right-aligned pivots match no case, so the label's position, which is its right edge, is
        // returned unchanged.
        return posX;
    }

}
