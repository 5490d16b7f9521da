/*
 * A single activity button holds one IconPic and shows its name and red point. On click it
 * broadcasts itself as "GameActivityView_ClickBtn" for the owning panel to handle. Select switches
 * the sprite and label colours between index 0 (selected) and index 1 (unselected). The red point
 * is checked again against RedPointTipsData on a FRESH_RED_POINT message or a free-award success
 * reply carrying this button's icon id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using AllaNor;

public class GameActivityBtnView : MonoBehaviour
{
    public GameObject bg_go;
    public UILabel name_lbl;
    public GameObject redPoint_go;
    /// <summary>
    /// Index 0 is the selected sprite and index 1 the unselected one; with fewer than two entries
    /// Select changes nothing, colours included.
    /// </summary>
    public List<string> btnNameList;
    public List<Color> btnLabColorList;
    public List<Color> btnLabEffectColorList;
    /// <summary>
    /// Null until Init, and red-point updates are ignored until then.
    /// </summary>
    private GameActivity.IconPic iconPic;

    public GameActivity.IconPic IconPicData
    {
        get
        {
            return this.iconPic;
        }
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(this.bg_go).onClick = new UIEventListener.VoidDelegate(this.BgClick);
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(this.OnUpdateRedPoint));
        MsgDispatch.AddListener(219, new Action<object>(this.CommonLuaMsg));
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(this.OnUpdateRedPoint));
        MsgDispatch.RemoveListener(219, new Action<object>(this.CommonLuaMsg));
    }

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public void Init(GameActivity.IconPic icon_pic)
    {
        this.iconPic = icon_pic;
        this.name_lbl.text = this.iconPic.sActName;
        this.ShowRedPoint(RedPointTipsData.HasRedPoint(icon_pic.nID));
    }

    public void Select(bool sel)
    {
        if (this.btnNameList.Count > 1)
        {
            UISprite component = this.bg_go.GetComponent<UISprite>();
            if (sel)
            {
                component.spriteName = this.btnNameList[0];
                // The colour lists are checked separately, so a missing colour leaves the label's
                // current colour.
                if (this.btnLabColorList.Count > 0)
                {
                    this.name_lbl.color = this.btnLabColorList[0];
                }
                if (this.btnLabEffectColorList.Count > 0)
                {
                    this.name_lbl.effectColor = this.btnLabEffectColorList[0];
                }
            }
            else
            {
                component.spriteName = this.btnNameList[1];
                if (this.btnLabColorList.Count > 1)
                {
                    this.name_lbl.color = this.btnLabColorList[1];
                }
                if (this.btnLabEffectColorList.Count > 1)
                {
                    this.name_lbl.effectColor = this.btnLabEffectColorList[1];
                }
            }
            // Resizes the sprite to the newly set sprite's native size.
            component.MakePixelPerfect();
        }
    }

    public void ShowRedPoint(bool showRP)
    {
        this.redPoint_go.SetActive(showRP);
    }

    private void OnUpdateRedPoint(object param = null)
    {
        if (this.iconPic == null || param == null)
        {
            return;
        }
        // Only a boxed int equal to this button's nID triggers a recheck; every other button
        // ignores the message.
        int eventId = (int)param;
        if (eventId != this.iconPic.nID)
        {
            return;
        }
        bool hasRedPoint = RedPointTipsData.HasRedPoint(this.iconPic.nID);
        // SetActive is called only when the state actually changes.
        if (this.redPoint_go.activeSelf != hasRedPoint)
        {
            this.redPoint_go.SetActive(hasRedPoint);
        }
    }

    private void CommonLuaMsg(object param)
    {
        // Expects the keys windowid, talkid and msg; only window 61 with talk 148 is decoded, and
        // its nIconId goes to OnUpdateRedPoint, so only the matching button refreshes.
        Dictionary<object, object> dictionary = (Dictionary<object, object>)param;
        int windowId = (int)dictionary["windowid"];
        int talkId = (int)dictionary["talkid"];
        Stream stream = (Stream)dictionary["msg"];
        if (stream == null)
        {
            return;
        }
        if (windowId == 61 && talkId == 148)
        {
            GameActivity2.S_C_GetActivityFreeAwardsSucc s_C_GetActivityFreeAwardsSucc = Global.ProtoDeserialize<GameActivity2.S_C_GetActivityFreeAwardsSucc>(stream);
            this.OnUpdateRedPoint(s_C_GetActivityFreeAwardsSucc.nIconId);
        }
    }

    public void BgClick(GameObject go)
    {
        // The button sends itself as the payload, and GameActivityAllPanelView casts it back.
        MsgDispatch.SendMsg("GameActivityView_ClickBtn", this, true);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
