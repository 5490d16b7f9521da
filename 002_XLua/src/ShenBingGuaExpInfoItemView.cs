/*
 * Shows an experience panel with an icon and caption chosen by experience type, a fill bar and a
 * "current/needed" label. ShowInfo does all the work. The bar's fill ratio is curExp divided by
 * needExp, and expRefreshType decides whether the bar jumps there or animates. When needExp is not
 * positive, the bar is shown full with an empty label.
 */
using DG.Tweening;
using LogicLibrary;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class ShenBingGuaExpInfoItemView : MonoBehaviour
{
    public UISprite qgIcon_spr;
    public UILabel qgTipLab_lbl;
    public UILabel jinDuTiao1_lbl;
    public UISprite jinDuTiao1_spr;
    public const string nameIcon1 = "btn_gwsj_yang";
    public const string nameIcon2 = "btn_gwsj_yin";
    /// <summary>
    /// Only an expType equal to type1 selects the first icon and tip; every other value, including
    /// 0, falls to the second.
    /// </summary>
    public const int type1 = 100;
    public const int type2 = 200;

    #region 初始化

    private void AddUIListeners()
    {

    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion

    #region 逻辑

    public void ShowInfo(int expType = 0, int needExp = 0, int curExp = 0, int expRefreshType = 0)
    {
        if (expType == type1)
        {
            qgIcon_spr.spriteName = nameIcon1;
            qgTipLab_lbl.text = Global.GetTip("P&G_U_L_P&4");
        }
        else
        {
            qgIcon_spr.spriteName = nameIcon2;
            qgTipLab_lbl.text = Global.GetTip("P&G_U_L_P&5");
        }
        // The current fill is read before any tween starts, so it is the baseline that tells a
        // wrap-around apart from plain growth.
        float oldFill = jinDuTiao1_spr.fillAmount;
        float curExpSpr = (float)curExp / (float)needExp;
        if (needExp > 0)
        {
            if (expRefreshType == 1)
                jinDuTiao1_spr.fillAmount = curExpSpr;
            else if (expRefreshType == 2)
            {
                // A lower target is treated as having passed a full bar. For example, with old
                // fill 0.8 and new 0.3, the bar tweens to 1 over 0.5s, snaps to 0, then tweens up
                // to 0.3.
                if (curExpSpr < oldFill)
                {
                    TweenFill.Begin(jinDuTiao1_spr.gameObject, 0.5f, 1).AddOnFinished(() =>
                    {
                        jinDuTiao1_spr.fillAmount = 0;
                        TweenFill.Begin(jinDuTiao1_spr.gameObject, 0.5f, curExpSpr);
                    });
                }
                else
                    TweenFill.Begin(jinDuTiao1_spr.gameObject, 0.5f, curExpSpr);
            }
            else
                jinDuTiao1_spr.fillAmount = curExpSpr;
            jinDuTiao1_lbl.text = Global.GetTip("WingLianLing_Tip_6", curExp, needExp);
        }
        else
        {
            // Shown full so that a zero or negative requirement never feeds the ratio into the
            // bar.
            jinDuTiao1_spr.fillAmount = 1;
            jinDuTiao1_lbl.text = "";
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
