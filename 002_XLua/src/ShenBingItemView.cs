/*
 * One god weapon row. InitData stores the weapon id, the click callback and the maximum level,
 * then draws the icon, name and state. A click reports the stored id through the callback.
 * SetStateView redraws only when the level or lock state differs from the values it recorded. A
 * change of lock state sets the shared static ShenBingPanelView.isShowUnlock flag, and while that
 * flag is set each call opens the active panel for this row's id.
 */
using UnityEngine;
using System;

/// <summary>
/// 封装一行为一个类，为了提高性能
/// </summary>
public class ShenBingItemView : MonoBehaviour
{
    /// <summary>
    /// 定义这个是那一个物体
    /// </summary>
    public int childNum = 0;

    public GameObject go;
    //选中状态
    public GameObject select_go;
    //满足状态
    public GameObject meet_go;
    //按钮
    public UISprite click_spr;
    //状态名称
    public UILabel stateName_lbl;
    //物品名称
    public UILabel itemName_lbl;
    //图片图标
    public UISprite icon_spr;
    //锁的状态
    public GameObject lock_go;
    //激活状态
    public GameObject fullLevel_go;

    /// <summary>
    /// Stays null until InitData runs, so an earlier click only plays the sound.
    /// </summary>
    Action<int> ClickAction = null;

    //记录新旧状态值
    int oldLevel = 0;
    /// <summary>
    /// InitData seeds this from info.lockState but leaves oldLevel at 0. The first SetStateView
    /// call with a nonzero level therefore still redraws.
    /// </summary>
    bool oldStateBool = false;
    int MaxLevel = 0;

    void UILabelText(UILabel uILabel, string str)
    {
        uILabel.text = str;
    }

    void UpdataColor<T>(T UI, int r, int g, int b) where T : UIWidget
    {
        UI.color = AFUtil.BuildColor(r, g, b);
    }

    void SetActive(GameObject go, bool isBool)
    {
        if (isBool)
        {
            go.AFShow();
        }
        else
        {
            go.AFHide();
        }
    }

    void UpUISprite(UISprite sprite, string str)
    {
        sprite.spriteName = str;
    }

    #region 事件
    /// <summary>
    /// 绑定监听
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(click_spr.gameObject).onClick = ItemOnClick;
    }
    #endregion

    #region Unity回调
    /// <summary>
    /// 当前脚本Awake之前触发
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
    }
    #endregion

    private void ItemOnClick(GameObject go)
    {
        // The sound plays whether or not a callback is set.
        PlaySound();

        if (ClickAction != null)
        {
            ClickAction(childNum);
        }
    }

    public void InitData(Action<int> action, GodWeapon.GodWeaponInfo info, string strName, int maxLevel, bool isMeetBool)
    {
        this.MaxLevel = maxLevel;
        this.oldStateBool = info.lockState;

        ClickAction = action;
        this.childNum = info.id;
        // The icon name comes from the god weapon base table entry for this id.
        this.icon_spr.spriteName = JsonDB.Get_godWeapon_baseDB(this.childNum)._icon_id.ToString();

        UILabelText(itemName_lbl, strName);

        SetMeetBool(isMeetBool);
        SetView(info.lockState, info.strengthenLv, MaxLevel);
    }

    /// <summary>
    /// NGUI reads the bracketed hex prefix as the colour of the label text. True shows the level
    /// and ungreys the row, while false shows the unlock tip and greys it.
    /// </summary>
    void SetView(bool isBool, int level, int maxLevel)
    {
        if (isBool)
        {
            // With maxLevel 10, level 7 shows the level text and no marker, while level 10 clears
            // the text and shows fullLevel_go. A level above 10 shows neither.
            if (level < maxLevel)
            {
                UILabelText(stateName_lbl, "[" + "367B3A" + "]" + Global.GetTip("P_F_S_I_D_11783", level));
            }
            else
            {
                UILabelText(stateName_lbl, "");
            }

            SetActive(fullLevel_go, level == maxLevel);
            Global.SetGreyRecursively(this.gameObject, false);
        }
        else
        {
            UILabelText(stateName_lbl, "[" + "B73527" + "]" + Global.GetTip("TIP_SHEHUNPANEL_UNLOCKTIP"));

            SetActive(fullLevel_go, false);
            Global.SetGreyRecursively(this.gameObject, true);
        }
    }

    public void SetStateView(bool state, int level)
    {
        //如果不相同
        if (level != oldLevel || state != oldStateBool)
        {
            //正常状态记录，正常过渡解锁的时候，，显示一个解锁的动画
            if (state != oldStateBool)
            {
                // The flag is static, so every row shares it.
                ShenBingPanelView.isShowUnlock = true;
            }

            oldLevel = level;
            oldStateBool = state;

            SetView(state, level, MaxLevel);
        }

        // The flag is checked even when nothing changed here, so a flag another row set also opens
        // the panel with this row's id.
        if (ShenBingPanelView.isShowUnlock)
        {
            ShenBingPanelView.OpenActivePanel(childNum);
        }
    }

    /// <summary>
    /// lock_go and select_go both follow isSelBool.
    /// </summary>
    public void SetClickView(bool isSelBool)
    {
        if (isSelBool)
        {
            SetActive(lock_go, true);
        }
        else
        {
            SetActive(lock_go, false);
        }
        select_go.SetActive(isSelBool);
    }

    public void SetMeetBool(bool isBool)
    {
        SetActive(meet_go, isBool);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
