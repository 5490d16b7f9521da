using DataLibrary;
using System;
using System.Collections;
using System.Collections.Generic;

using XLua;
using UnityEngine;

public class PubPowerData : MonoBehaviour
{

    public UILabel add_lbl;
    public UILabel powerLabel;
    public UISprite bgSprite;

    private long curPower = -1;
    private Coroutine addCor;

    public void PlaySound()
    {
#if HotFix
        if (__Hotfix0_PlaySound != null)
        {
            __Hotfix0_PlaySound(this);
            return;
        }
#endif
        Global.OpenCloseSound();
    }
    void Awake()
    {
#if HotFix
        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake(this);
            return;
        }
#endif

        Reset();
    }
    void Reset()
    {
#if HotFix
        if (__Hotfix0_Reset != null)
        {
            __Hotfix0_Reset(this);
            return;
        }
#endif
        powerLabel.text = "";
    }

    public void SetPower(long power, bool show_add = false)
    {
#if HotFix
        if (__Hotfix0_SetPower != null)
        {
            __Hotfix0_SetPower(this, power, show_add);
            return;
        }
#endif
        if (addCor != null)
        {
            StopCoroutine(addCor);
            addCor = null;
        }
        if (power - curPower == 0)
            return;

        if (gameObject.activeInHierarchy && show_add && curPower >= 0)
        {
            if (power > curPower)
                add_lbl.text = "[0EFF43]+" + (power - curPower).ToString();
            else
                add_lbl.text = "[F0451E]-" + (curPower - power).ToString();

            TweenAlpha temp = add_lbl.GetComponent<TweenAlpha>();
            temp.enabled = false;
            temp.ResetToBeginning();

            addCor = StartCoroutine(HideAddLbl());
        }
        else
        {
            add_lbl.text = "";
        }
        curPower = power;
        powerLabel.text = power.ToString();
    }

    IEnumerator HideAddLbl()
    {
#if HotFix
        if (__Hotfix0_HideAddLbl != null)
        {
            return __Hotfix0_HideAddLbl(this);
        }
#endif
        yield return WaitForSecondsCache.WaitForSeconds_1;
        add_lbl.GetComponent<TweenAlpha>().PlayForward();
        yield return WaitForSecondsCache.WaitForSeconds_1;
        add_lbl.text = "";
    }

    /// <summary>
    /// 主动刷新战力
    /// </summary>
    public void SetPower(string power)
    {
#if HotFix
        if (__Hotfix1_SetPower != null)
        {
            __Hotfix1_SetPower(this, power);
            return;
        }
#endif
        powerLabel.text = power;
    }

    /// <summary>
    /// 设置战力背景宽度
    /// </summary>
    private void SetBgWidth(string power)
    {
#if HotFix
        if (__Hotfix0_SetBgWidth != null)
        {
            __Hotfix0_SetBgWidth(this, power);
            return;
        }
#endif
        int len = power.Length;
        if (len > 4)
        {
            bgSprite.width = 336 + (len - 4) * 22;
            int space = (len - 4) * 11 + 36;
            bgSprite.transform.localPosition = new Vector3(-11 + space / 2, 0, 0);
        }
    }
}

public class PubYYbgParam
{
    public Vector3 LocalPostion = Vector3.zero;
    public Vector3 LocalRotation = Vector3.zero;
    public Vector3 LocalScale = Vector3.one;
    public string TitleName = "zhezhaohei";
    public Transform Parent;
    public System.Action CloseFunction;


    public PubYYbgParam(string titleName, Transform parent, System.Action closeFunction)
    {
        this.TitleName = titleName;
        this.Parent = parent;
        this.CloseFunction = closeFunction;
    }
}
