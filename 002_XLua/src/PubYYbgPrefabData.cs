using System;

using XLua;
using UnityEngine;
/// <summary>
/// 通用框：设置位置、标题和关闭按钮事件
/// </summary>
public class PubYYbgPrefabData : MonoBehaviour
{
    public UISprite close_btn_btn;
    public UISprite img_Title_spr;
    private System.Action closeFunc;

    public void Init(PubYYbgParam param)
    {
#if HotFix
        if (__Hotfix0_Init != null)
        {
            __Hotfix0_Init(this, param);
            return;
        }
#endif
        if (param == null)
        {
            LoggerHelper.Error("调用通用框传入参数错误！！");
            return;
        }
        SetTransform(param.LocalPostion, param.LocalRotation, param.LocalScale, param.Parent);
        SetTitle(param.TitleName);
        SetCloseBtn(param.CloseFunction);
    }

    /// <summary>
    /// 是通用框显示的位置
    /// </summary>
    private void SetTransform(Vector3 pos, Vector3 rot, Vector3 scale, Transform parent)
    {
#if HotFix
        if (__Hotfix0_SetTransform != null)
        {
            __Hotfix0_SetTransform(this, pos, rot, scale, parent);
            return;
        }
#endif
        transform.parent = parent;
        transform.localPosition = pos;
        transform.localEulerAngles = rot;
        transform.localScale = scale;
    }

    /// <summary>
    /// 设置标题
    /// </summary>
    private void SetTitle(string titleName)
    {

#if HotFix
        if (__Hotfix0_SetTitle != null)
        {
            __Hotfix0_SetTitle(this, titleName);
            return;
        }
#endif
        img_Title_spr.spriteName = titleName;
        img_Title_spr.MakePixelPerfect();
    }

    /// <summary>
    /// 设置关闭按钮
    /// </summary>
    private void SetCloseBtn(System.Action closeFunction)
    {
#if HotFix
        if (__Hotfix0_SetCloseBtn != null)
        {
            __Hotfix0_SetCloseBtn(this, closeFunction);
            return;
        }
#endif
        closeFunc = closeFunction;
        UIEventListener.Get(close_btn_btn.gameObject).onClick = OnClose;
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    private void OnClose(GameObject go)
    {
#if HotFix
        if (__Hotfix0_OnClose != null)
        {
            __Hotfix0_OnClose(this, go);
            return;
        }
#endif
        if (closeFunc != null)
        {
            closeFunc();
            Global.OpenCloseSound();
        }
    }
}
