/*
 * Tweens local position from fromPosition to toPosition by the base class's curve value, and
 * restores the prefab position and replay state when disabled.
 */
using UnityEngine;
using XLua;

[Hotfix]


public class EffectFunctionPosition : EffectFunction
{
    public  Vector3 fromPosition = new Vector3();
    public  Vector3 toPosition = new Vector3();

    private Vector3 originalPosition = new Vector3();//预制里的位置，在OnDisable重置
    protected Vector3 differPosition = new Vector3();


    void Awake()
    {
        originalPosition = this.transform.localPosition;
    }

    void OnEnable()
    {
        // The offset is computed on enable, so later edits to the endpoints take effect on the
        // next enable.
        differPosition = toPosition - fromPosition;
    }

    void OnDisable()
    {
        mPause = false;
        mProgress = 0;
        mStarted = false;
        transform.localPosition = originalPosition;
    }

    protected override void UpdateFun()
    {
        // A curve value of 0.5 gives the midpoint.
        transform.localPosition = fromPosition + differPosition * mCurveValue;
    }
}
