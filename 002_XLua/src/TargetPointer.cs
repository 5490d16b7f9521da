using UnityEngine;

/// <summary>
/// 目标指示箭头
/// </summary>
public class TargetPointer : MonoBehaviour
{
    private float _time;
    /// <summary>
    /// 箭头初始化
    /// </summary>
    public void Init()
    {
        _time = 0;
        gameObject.AFHideShow();
    }

    void Update()
    {
        // Unscaled time counts real seconds, so pause or slow motion does not stretch the
        // display.
        _time += Time.unscaledDeltaTime;
        // The arrow hides about 1.5 s after Init.
        if (_time > 1.5f)
        {
            gameObject.AFHide();
        }
    }
}
