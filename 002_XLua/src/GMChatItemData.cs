/*
 * Lays out one chat bubble in the GM dialog. SetData reads the "GM", "msg" and "time" keys from a
 * dictionary. It sets and sizes the message label and its frame, then ChangePos places the head
 * icon and background on the left for GM messages or on the right for the player's own. Every item
 * is moved down by its index times 92 units. Player items also get the main character's head icon
 * and head frame. isGM starts true, so a dictionary without a "GM" key is shown as a GM message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class GMChatItemData : MonoBehaviour
{
    #region 数据与组件

    /// <summary>
    /// 背景框
    /// </summary>
    public UISprite dragBg_spr;

    public GameObject anim_go;
    public GameObject voice_go;

    public UISprite lv_spr;
    public UILabel duration_lbl;
    public UISprite kuang_spr;

    public UILabel mMsg_lbl;
    public UILabel time_lbl;

    /// <summary>
    /// 头像图标
    /// </summary>
    public UISprite headIcon_spr;
    /// <summary>
    /// 头像Kuang
    /// </summary>
    public UISprite headKuang_spr;
    ///<summary>
    ///头像的特效背景框
    ///</summary>
    public UITexture headKuang_tex;

    bool isGM = true;

    int Index;

    /// 最长消息
    int msgMax = 234;
    #endregion

    #region 界面响应事件
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 数据
    /// </summary>
    /// <param name="param">数据</param>
    /// <param name="mIndex">index</param>
    public void SetData(object param, int mIndex)
    {
        // A null param skips all data setup, but ChangePos still runs with the default isGM and
        // Index values.
        if (param != null)
        {
            Index = mIndex;
            Dictionary<object, object> switchDict = param as Dictionary<object, object>;
            if (switchDict.ContainsKey("GM"))
            {
                isGM = Convert.ToBoolean(switchDict["GM"]);
            }
            if (switchDict.ContainsKey("msg"))
            {
                SetText(switchDict["msg"].ToString());
            }
            if (switchDict.ContainsKey("time"))
            {
                // The value is taken as seconds, such as the seconds-since-midnight stamp
                // DialogBoxData builds, and is formatted by TimeFormatHelper.Time2.
                SetTime(Convert.ToInt32(switchDict["time"]));
            }

        }

        ChangePos();
    }
    #endregion

    #region 具体实现

    /// <summary>
    /// 改变界面位置
    /// </summary>
    void ChangePos()
    {
        if (isGM)
            GMPos();
        else
        {
            MinePos();
            SetFashionIconBg();
            SetIcon();
        }
    }
    /// <summary>
    /// gm界面显示
    /// </summary>
    void GMPos()
    {
        // The vertical offset grows with the index. For example, Index 3 puts the head icon at y =
        // -276.
        this.headIcon_spr.gameObject.transform.AFSetXY(-166, -Index * 92);
        this.dragBg_spr.gameObject.transform.AFSetX(166);
    }
    /// <summary>
    /// 玩家界面显示
    /// </summary>
    void MinePos()
    {
        dragBg_spr.gameObject.transform.AFSetX(-166);
        headIcon_spr.gameObject.transform.AFSetXY(166, -Index * 92);

        // These pivots and offsets mirror the GM layout. With right-side pivots, the text and
        // frame grow leftwards, away from the right-side avatar.
        mMsg_lbl.pivot = UIWidget.Pivot.TopRight;
        kuang_spr.pivot = UIWidget.Pivot.TopRight;
        time_lbl.pivot = UIWidget.Pivot.Right;

        time_lbl.transform.AFSetX(-54);
        mMsg_lbl.transform.AFSetX(-68);
        kuang_spr.transform.AFSetX(-40);
        kuang_spr.flip = UIBasicSprite.Flip.Nothing;
    }

    /// <summary>
    /// 设置自己的头像
    /// </summary>
    public void SetIcon()
    {
        // The sprite name comes from the appearance ID in the RoleOut equipment slot, combined
        // with the character's gender and job.
        int spriteId = Global.mInterClient.mMainCharacter.GetAppearanceID((int)EquipUnit.RoleOut);
        headIcon_spr.spriteName = Global.GetPlayerHeadIconName(spriteId, Global.mInterClient.mMainCharacter.mGender, Global.mInterClient.mMainCharacter.mJob, false);
    }

    /// <summary>
    /// 设置外观背景
    /// </summary>
    public void SetFashionIconBg()
    {
        var iconBgName = Global.GetPlayerHeadIconBgName(Global.mInterClient.mMainCharacter.GetAppearanceID((int)EquipUnit.Head));

        // If the atlas has no sprite with this name, the frame is loaded as a texture from the
        // common texture path instead. If the atlas is null, the sprite branch runs.
        if (headKuang_spr.atlas != null &&
            headKuang_spr.atlas.GetSprite(iconBgName) == null)
        {
            headKuang_spr.enabled = false;
            headKuang_tex.enabled = true;

            var titleNameTexParam = new UITextureParam(headKuang_tex.gameObject);
            titleNameTexParam.texturePath = AssetsManager.data_CommonTexPath + iconBgName;
            titleNameTexParam.texture = headKuang_tex;
            titleNameTexParam.isMakePixelPerfect = true;
            UITextureManager.Instance.LoadTexture(titleNameTexParam, true);
        }
        else
        {
            headKuang_tex.enabled = false;
            headKuang_spr.enabled = true;

            headKuang_spr.spriteName = iconBgName;
            headKuang_spr.MakePixelPerfect();
        }
    }

    /// <summary>
    /// 设置消息
    /// </summary>
    /// <param name="msg"></param>
    private void SetText(string msg)
    {
        mMsg_lbl.text = msg;
        // The width is checked after the text is assigned. A label wider than 234 is fixed at 234
        // and grows in height so the text wraps. A narrower label resizes freely to fit its text.
        if (mMsg_lbl.width > msgMax)
        {
            mMsg_lbl.overflowMethod = UILabel.Overflow.ResizeHeight;
            mMsg_lbl.width = msgMax;
        }
        else
        {
            mMsg_lbl.overflowMethod = UILabel.Overflow.ResizeFreely;
        }
        SetMsgKuang();
    }

    void SetTime(int time)
    {
        time_lbl.text = TimeFormatHelper.Time2(time);
    }


    /// <summary>
    /// 设置卡片宽度
    /// </summary>
    void SetMsgKuang()
    {

        // The frame adds padding around the label. For example, a 200x30 label gives a 246x65
        // frame.
        kuang_spr.SetDimensions(46 + mMsg_lbl.width, 35 + mMsg_lbl.height);
    }
    #endregion

}
