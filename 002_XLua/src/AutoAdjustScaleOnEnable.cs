/*
 * Scales this object uniformly by DisplayMap.UICameraSize each time it is enabled.
 */
using XLua;
using UnityEngine;

[Hotfix]
public class AutoAdjustScaleOnEnable : MonoBehaviour
{

    void OnEnable()
    {

        AdjustScreen();

    }

    void AdjustScreen()
    {

        this.transform.localScale = Vector3.one * DisplayMap.UICameraSize;

    }
}
