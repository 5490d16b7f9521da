/*
 * Drives one experience row. It picks a yang or yin icon and tip text from the experience type,
 * then sets a fill bar and a current/needed label from the two experience values. The caller's
 * refresh-type code decides whether the bar jumps to its value or animates.
 */
using UnityEngine;

public class GuaExpInfoItemView : MonoBehaviour
{
    //声明
    public UISprite qgIcon_spr;  
    public UILabel qgTipLab_lbl; 
    public UILabel jinDuTiao1_lbl;
    public UISprite jinDuTiao1_spr;

    public const string nameIcon1 = "btn_gwsj_yang";
    public const string nameIcon2 = "btn_gwsj_yin";

    public const int type1 = 100;
    public const int type2 = 200;
   


    #region AllaNor核心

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

    #region 界面逻辑

    /// <summary>
    /// An expType of 100 selects the first icon and tip pair; every other value, including the
    /// default 0, falls to the second pair.
    /// </summary>
    public void ShowInfo(int expType = 0,int needExp = 0,int curExp = 0,int expRefreshType = 0)
    {
        int type = expType;
        if (type == type1)
        {
            qgIcon_spr.spriteName = nameIcon1;
            qgTipLab_lbl.text = Global.GetTip("P&G_U_L_P&4");
        }
        else
        {
            qgIcon_spr.spriteName = nameIcon2;
            qgTipLab_lbl.text = Global.GetTip("P&G_U_L_P&5");
        }

        float mFillAmount = jinDuTiao1_spr.fillAmount;
        // The ratio is applied only when needExp is positive, so a zero divisor never reaches the
        // bar; with curExp 30 and needExp 120 it is 0.25.
        float curExpSpr = (float)curExp / (float)needExp;
      
        if (needExp > 0)
        {
            if (expRefreshType == 1) // 直接刷新
            {
                jinDuTiao1_spr.fillAmount = curExpSpr;
            }else if (expRefreshType == 2) //刷新有过渡动画
            {
                // A new ratio below the current fill means the bar wrapped, e.g. 0.8 to 0.2. It
                // then tweens to full over 0.5s, resets to empty in the finish callback, and
                // tweens up to 0.2.
                if (curExpSpr < mFillAmount)
                {
                    TweenFill.Begin(jinDuTiao1_spr.gameObject, 0.5f, 1).AddOnFinished(() => {
                        jinDuTiao1_spr.fillAmount = 0f;
                        TweenFill.Begin(jinDuTiao1_spr.gameObject, 0.5f, curExpSpr);
                    });
                }
                else
                {
                    TweenFill.Begin(jinDuTiao1_spr.gameObject, 0.5f, curExpSpr); 
                }
            }
            else //直接刷新
            {
                jinDuTiao1_spr.fillAmount = curExpSpr;
            }
            jinDuTiao1_lbl.text = Global.GetTip("WingLianLing_Tip_6", curExp, needExp);
        }
        else
        {
            // With no requirement the bar shows full and the label is cleared.
            jinDuTiao1_spr.fillAmount = 1f;
            jinDuTiao1_lbl.text = "";
        }
    }

    #endregion


    #region UI事件

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
