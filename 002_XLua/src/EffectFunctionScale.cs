/*
 * Interpolates local scale between fromScale and toScale by the curve value; the difference is
 * fixed on enable.
 */
using UnityEngine;
using XLua;
using DG.Tweening;


[Hotfix]
public class EffectFunctionScale : EffectFunction
{
    public  Vector3 fromScale = Vector3.one;
    public  Vector3 toScale = Vector3.one;
    protected Vector3 differScale = new Vector3();
    void OnEnable()
    {
        differScale = toScale - fromScale;
    }

    protected override void UpdateFun()
    {
        // From (1,1,1) to (2,2,2) at curve value 0.5 gives (1.5,1.5,1.5).
        transform.localScale = fromScale + differScale * mCurveValue;
    }
}
