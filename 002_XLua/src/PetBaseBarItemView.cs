/*
 * Draws one labelled progress bar for a pet attribute. SetInfo stores the current value, maximum
 * and optional change, then SetBar turns them into fill ratios, a name label and a coloured
 * "have/need" text. The sign of the change decides the sprite name and fill of a second bar,
 * addBar_spr. SetMaxNum redraws with a new maximum and reuses the stored value and change.
 */
using UnityEngine;
using XLua;

/// <summary>
/// Path : Pet/PetBaseBarItemView
/// 出身 - 天资 - 条
/// </summary>
[Hotfix]
public class PetBaseBarItemView : MonoBehaviour
{

    #region 锚点
    public UILabel name_lbl;

    public UISprite bar_spr;
    public UISprite addBar_spr;

    public UILabel bar_lbl;

    #endregion

    #region 外部参数

    /// <summary>
    /// Cached by SetInfo so that SetMaxNum can redraw after changing only the maximum.
    /// </summary>
    int type;

    float have;
    float need;
    float add;

    #endregion

    #region 内部方法

    void SetBar()
    {
        string addColor = "";
        // need is never checked, so a zero maximum gives a non-finite ratio from float division
        // rather than an exception. Example: have 30, need 100, add 20 gives haveRatio 0.3 and
        // addRatio 0.5.
        float haveRatio = have / need;
        float addRatio = (have + add) / need;
        bar_spr.fillAmount = haveRatio;

        string changeTips = "";
        if (add > 0)
        {
            // For a gain, the second bar reaches the higher ratio (0.5) and the main bar stays at
            // 0.3. The gained part therefore shows in the second sprite, and the text ends with
            // "(+20)".
            addBar_spr.spriteName = "img_jindu_zqlv";
            addBar_spr.fillAmount = addRatio;
            bar_spr.fillAmount = haveRatio;
            // "[-]" closes the colour tag opened earlier in bar_lbl before the change colour
            // starts.
            addColor = "[-]" + "[64CC72FF]" + "(+";
            changeTips = addColor + Mathf.Abs(add) + ")";
        }
        else if (add < 0)
        {
            // For a loss the roles swap. The second bar keeps the old ratio and the main bar drops
            // to the lower one, so add -10 gives 0.2. Mathf.Abs keeps the text as "(-10)" rather
            // than "(--10)".
            addBar_spr.spriteName = "img_jindu_zqh";
            addBar_spr.fillAmount = haveRatio;
            bar_spr.fillAmount = addRatio;
            addColor = "[-]" + "[A51614FF]" + "(-";
            changeTips = addColor + Mathf.Abs(add) + ")";
        }

        //后缀
        string attrTypeName = Global.GetDBAttriTypeName(type) + Global.GetTip("ZZDA_D_11572");
        name_lbl.text = attrTypeName;

        //进度
        bar_lbl.text =
            ColorFormatHelper.GetUIColorStr(UtilUIColor.Orange) + have +
            ColorFormatHelper.GetUIColorStr(UtilUIColor.Brown_Light) + "/" + need +
            changeTips;
    }

    #endregion

    [DoNotToLua]
    #region

    void AddUIListeners()
    {

    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    #endregion

    #region 外部接口

    /// <summary>
    /// Derives the change from an earlier record. When both records have the same positive attrId,
    /// the change is lase.value minus info.value; in every other case it is 0. Example: info 40 and
    /// lase 55 give a change of 15.
    /// </summary>
    public void SetInfo(HousePet.Qqualification info, float max, HousePet.Qqualification lase = null)
    {
        float lasetVal = 0;
        if (lase == null)
        {
            lasetVal = 0;
        }
        else
        {
            if (lase.attrId > 0)
            {
                if (lase.attrId == info.attrId)
                    lasetVal = lase.value - info.value;
            }
            else
            {
                lasetVal = 0;
            }
        }
        SetInfo(info.attrId, info.value, max, lasetVal);
    }

    /// <summary>
    /// 预览高光
    /// </summary>
    /// <param name="type"></param>
    /// <param name="have"></param>
    /// <param name="max"></param>
    /// <param name="add"></param>
    public void SetInfo(int type, float have, float max, float add = 0)
    {
        this.have = have;
        this.need = max;
        this.type = type;
        this.add = add;
        // Cleared before SetBar because SetBar leaves the second bar untouched when add is 0.
        // SetMaxNum does not clear it, so an earlier change stays drawn there.
        addBar_spr.fillAmount = 0;
        SetBar();
    }

    //外部设置最大值
    public void SetMaxNum(int maxNum)
    {
        // Only the maximum changes here; type, value and change come from the last SetInfo.
        need = maxNum;
        SetBar();
    }

    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
