/*
 * Finds the nearest parent UIPanel at Start unless one is already assigned.
 */
using UnityEngine;

public class RaycastHitCheck : MonoBehaviour
{
    public UIPanel mParentUIPanel;

    void Start()
    {
        if (null == mParentUIPanel)
        {
            mParentUIPanel = NGUITools.FindInParents<UIPanel>(transform);
        }
    }
}
