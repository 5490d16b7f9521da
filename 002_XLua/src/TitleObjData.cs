/*
 * Shows one title entry in a list, with the title text and, depending on its state, the new-title
 * red dot and the equipped marker. InitDate stores the TitleDate and draws it. While the object is
 * alive, it listens for TitleLogic.upTitle_Data. When a broadcast titleInfo has the same id, it
 * copies the state and ostime into its TitleDate and redraws. Clicks are not handled here but
 * forwarded as a "Title_Title_Click" message that carries this component and its data.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using LogicLibrary;
using InterMsg;

public class TitleObjData : MonoBehaviour
{

    /// <summary>
    /// 名号
    /// </summary>
    public UILabel label_Font;

    /// <summary>
    /// 红点提示
    /// </summary>
    public UISprite sprite_RedPoint;
    /// <summary>
    /// 底框
    /// </summary>
    public UISprite sprite_bg;
    /// <summary>
    /// 称号安培
    /// </summary>
    public GameObject dress_go;

    //倒计时
    private Coroutine timeCoroutine;
    //ui数据
    private TitleDate mDate;
    /// <summary>
    /// 窗口数据
    /// </summary>
    public TitleData panleData;
    /// <summary>
    /// 称号点击
    /// </summary>
    public DataCallLogic LogicTitle_Click;

    private void Awake()
    {
        // The listener added here is removed in OnDestroy, so updates stop reaching this entry
        // once it is destroyed.
        MsgDispatch.AddListener(TitleLogic.upTitle_Data, Recieve_UpTitleData);

        // GetComponentInParent also searches this object itself, and the result is looked up once,
        // at Awake.
        panleData = this.GetComponentInParent<TitleData>();
    }
    private void OnDestroy()
    {
        MsgDispatch.RemoveListener(TitleLogic.upTitle_Data, Recieve_UpTitleData);
    }

    /// <summary>
    /// 称号点击
    /// </summary>
    public void Click_Title()
    {
        PlaySound_Btn();
        //ui所有数据
        Dictionary<string, object> panleData = new Dictionary<string, object>();
        panleData.Add("titleobj", this);
        panleData.Add("titledate", mDate);
        MsgDispatch.SendMsg("Title_Title_Click", panleData, true);
    }


    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="date"></param>
    public void InitDate(TitleDate date)
    {
        mDate = date;
        SetFont();
    }

    /// <summary>
    /// 设置名号
    /// </summary>
    private void SetFont()
    {
        // Before InitDate, or with null data, nothing is redrawn.
        if (mDate != null)
        {
            label_Font.text = mDate._DB._t_title;

            // The cases differ only in which markers are shown and whether the background and
            // label are greyed. The sprite name and label colour are the same everywhere. State 0
            // and unknown states are greyed with no markers, 1 shows the red dot, 2 shows none,
            // and 3 shows the equipped marker.
            switch (mDate.t_state)
            {
                case 0://0，未领取，1，新称号，2，已领取，3装备中
                    dress_go.AFHide();
                    Global.SetGrey(sprite_bg, label_Font, true, false, UILabel.Effect.None);
                    sprite_bg.spriteName = "btn_jsch2_bq2";
                    label_Font.color = ColorFormatHelper.CreateColor(222, 206, 180, 255);
                    //红点提示
                    sprite_RedPoint.gameObject.AFHide();
                    break;
                case 1://新称号，已领取上加新
                    dress_go.AFHide();
                    sprite_RedPoint.gameObject.AFShow();
                    Global.SetGrey(sprite_bg, label_Font, false, false, UILabel.Effect.None);
                    sprite_bg.spriteName = "btn_jsch2_bq2";
                    label_Font.color = ColorFormatHelper.CreateColor(222, 206, 180, 255);
                    break;
                case 2://已领取
                    dress_go.AFHide();
                    sprite_RedPoint.gameObject.AFHide();
                    Global.SetGrey(sprite_bg, label_Font, false, false, UILabel.Effect.None);
                    sprite_bg.spriteName = "btn_jsch2_bq2";
                    label_Font.color = ColorFormatHelper.CreateColor(222, 206, 180, 255);
                    break;
                case 3://称号装备
                    dress_go.AFShow();
                    sprite_RedPoint.gameObject.AFHide();
                    Global.SetGrey(sprite_bg, label_Font, false, false, UILabel.Effect.None);
                    sprite_bg.spriteName = "btn_jsch2_bq2";
                    label_Font.color = ColorFormatHelper.CreateColor(222, 206, 180, 255);
                    break;
                default:
                    dress_go.AFHide();
                    sprite_RedPoint.gameObject.AFHide();
                    Global.SetGrey(sprite_bg, label_Font, true, false, UILabel.Effect.None);
                    sprite_bg.spriteName = "btn_jsch2_bq2";
                    label_Font.color = ColorFormatHelper.CreateColor(222, 206, 180, 255);
                    break;
            }
        }
    }

    /// <summary>
    /// 头衔数据更新
    /// </summary>
    /// <param name="param"></param>
    private void Recieve_UpTitleData(object param)
    {
        // This is a direct cast, so a payload of any other type throws InvalidCastException.
        TitleSystem.titleInfo title = (TitleSystem.titleInfo)param;

        // Every entry receives every update, and only the one whose table id matches applies it.
        // mDate is changed in place, so any other holder of the same TitleDate sees the new state
        // and ostime.
        if (mDate != null && title.id == mDate._DB._t_id)
        {
            mDate.t_state = title.state;
            mDate.t_ostime = title.ostime;
            SetFont();
        }
    }


    //播放音效
    private void PlaySound_Btn()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 获取数据
    /// </summary>
    /// <returns></returns>
    public TitleDate getDate()
    {
        if (mDate != null)
        {
            return mDate;
        }
        return null;
    }
}
