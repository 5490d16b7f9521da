/*
 * Shows one cell of a war map. SetInfo stores a Country.CellInfo, and SetUI then draws its name,
 * owner flag, HP bar with stars, revive marker and grey state from that record. Awake takes the
 * background sprite from bg_go and hooks its click. A click plays a sound and then sends
 * "SelectCellItem" with this view, so a receiver can read the cell through GetInfo. Awake has to
 * run before SetInfo, because SetAOrD writes to bg_spr.
 */
using System;
using UnityEngine;
using XLua;
using AllaNor;

public class warCellItemView : MonoBehaviour
{
    #region 模块成员
    // 数据
    private Country.CellInfo info = null;
    // Sprite
    private UISprite bg_spr;

    public UISprite bossIcon_spr;
    public UISprite state_spr;
    // Label
    public UILabel state_lbl;
    public UILabel bar_lbl;
    // Transform
    public Transform star_tf;
    public UISprite bar_spr;
    public UILabel name_lbl;
    // GameObject
    public GameObject kill_go;
    public GameObject bar_go;
    public GameObject bg_go;
    public GameObject relivePoint_go;
    public UISprite nameBg_spr;
    #endregion

    #region Model

    public Country.CellInfo GetInfo()
    {
        return info;
    }
    private void  OnClickBg(){
        MsgDispatch.SendMsg("SelectCellItem",this);
    }

    #endregion

    #region UIView



    void SetUI()
    {
        // The boss icon is hidden for cells 3 and 5 only; cell 4 keeps it.
        bossIcon_spr.gameObject.SetActive(info.cellId != 3 && info.cellId != 5);
        string tipName = null;
        if (info.cellId > 2 && info.cellId < 6)
        {
            // Cells 3 to 5 add the line number to the tip key, so the same cell id can show a
            // different name on each line.
            tipName = StringHelper.BuildString("WAR_N_", info.cellId, info.line);
        }
        else
        {
            tipName = StringHelper.BuildString("WAR_N_", info.cellId);
        }
        name_lbl.text = Global.GetTip(tipName);
        SetAOrD();
        SetBar(info.curHp);
        SetPoint();
    }
    void SetPoint()
    {
        relivePoint_go.SetActive(info.relive);
    }
    public void SetBar(long have)
    {
        star_tf.gameObject.SetActive(info.maxHp > 0);
        if (info.maxHp > 0)
        {
            // Example: have 250 and maxHp 100 give bar 2.5, so the label shows "250%", heng is 2
            // and bar_ is 0.5.
            float bar = (float)have / info.maxHp;
            bar_spr.fillAmount = bar;
            bar_lbl.text = StringHelper.BuildString(Math.Round((double)(bar * 100), 2), "%");

            int heng = (int)bar;

            float bar_ = bar - heng;
            // With heng 2, children 0 to 2 are shown whole, child 3 is shown at fill 0.5 and the
            // rest are hidden; with bar 0.5, child 0 is shown and child 1 is filled to half.
            for (int i = 0; i < star_tf.childCount; i++)
            {
                if (i <= heng)
                {
                    star_tf.GetChild(i).gameObject.AFShow();
                }
                else if (i == heng + 1)
                {
                    star_tf.GetChild(i).gameObject.AFShow();
                    star_tf.GetChild(i).GetComponent<UISprite>().fillAmount = bar_;
                }
                else
                {
                    star_tf.GetChild(i).gameObject.AFHide();
                }
            }
        }
    }
    void SetAOrD()
    {
        if (info.ownerType == 1)
        {
            state_spr.spriteName = "img_qizhi1";
            state_lbl.text = Global.GetTip("P&W_A_N&2");

            // Cells 3 to 5 swap in an owner-specific background; MakePixelPerfect resizes it, then
            // its position is set back to (2, 14).
            if (info.cellId > 2 && info.cellId < 6)
            {
                bg_spr.spriteName = "img_gzlc_dd2";
                bg_spr.MakePixelPerfect();
                bg_spr.transform.AFSetXY(2, 14);
            }
        }
        else
        {
            state_spr.spriteName = "img_qizhi2";
            state_lbl.text = Global.GetTip("P&W_A_N&1");

            if (info.cellId > 2 && info.cellId < 6)
            {
                bg_spr.spriteName = "img_gzlc_dd3";
                bg_spr.MakePixelPerfect();
                bg_spr.transform.AFSetXY(2, 14);
            }
        }
        // Cell 6 changes the background and the boss and star layout whatever the owner is, so
        // this check comes after the owner branch.
        if (info.cellId == 6)
        {
            bg_spr.spriteName = "img_gzlc_dqz";
            bossIcon_spr.SetDimensions(78, 108);
            bossIcon_spr.transform.AFSetXY(-26, 35);
            star_tf.AFSetXY(-56, 49);
            bg_spr.MakePixelPerfect();
        }
        Global.SetGreyRecursively(bg_go, info.state == 2 );
    }
    public void SetInfo(object param)
    {
            // param must be a Country.CellInfo; any other type leaves info null, which SetUI then
            // reads.
            info = param as Country.CellInfo;
        SetUI();
    }

    #endregion

    #region 控件绑定事件
    private void Awake()
    {
        bg_spr = bg_go.GetComponent<UISprite>();
        AddUIListeners();
    }

    private void AddUIListeners()
    {
            UIEventListener.Get(bg_go).onClick = BgClick;
    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    public void BgClick(GameObject go)
    {
        PlaySound();
        OnClickBg();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
