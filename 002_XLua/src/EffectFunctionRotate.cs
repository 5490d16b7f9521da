/*
 * Interpolates local Euler angles between fromRotation and toRotation by the base class's curve
 * value.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class EffectFunctionRotate : EffectFunction
{
    public  Vector3 fromRotation = new Vector3();
    public  Vector3 toRotation = new Vector3();

    protected Vector3 currentRotation = new Vector3();
    protected Vector3 differRotation = new Vector3();

    void OnEnable()
    {
        differRotation = toRotation - fromRotation;
    }

    protected override void UpdateFun()
    {
        currentRotation = fromRotation + differRotation * mCurveValue;
        // Euler components are blended, not quaternions, so going from 0 to 360 on Y turns a full
        // circle instead of none.
        transform.localRotation = Quaternion.Euler(currentRotation);//插值
    }

}
