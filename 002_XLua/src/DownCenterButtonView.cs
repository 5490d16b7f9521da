/*
 * Drives one bottom-center menu button that shows a system's icon, name, open or greyed state and
 * red-point badge. Init fills it from a button config row, while Awake wires the click handler and
 * message listeners and OnDestroy removes them. Red-point refreshes are debounced:
 * OnUpdateRedPoint only starts a one-second lock, and Update later runs the real check. That check
 * toggles the badge and broadcasts the result. A click opens the system's panel when it is open
 * and otherwise shows a tip.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using AllaNor;

public class DownCenterButtonView : AFBaseData
{
    /// <summary>
    /// Sent to the controller as the selected item after a successful click.
    /// </summary>
    public Transform select_tf;

    public GameObject itemClick_go;
    public UISprite icon_spr;
    public UISprite bg_spr;
    public GameObject redPoint_go;
    public UILabel name_lbl;
    public UIWidget widt;
    /// <summary>
    /// System id kept as a string; empty or "0" means no system is bound, which Init leaves in
    /// place for a null config.
    /// </summary>
    public string UID;

    /// <summary>
    /// redpoint message搜集锁
    /// </summary>
    private bool isLockRefresh;
    /// <summary>
    /// Seconds left in the current red-point debounce window; reset to 1 whenever a window starts
    /// or is cancelled.
    /// </summary>
    private float lockingTime = 1;
    private bool needRefresh;

    public UIWidget btnWidget;

    /// <summary>
    /// Per-UID busy flag: true only while CheckRedPointStrState runs for that UID, so a nested call
    /// for the same UID is skipped.
    /// </summary>
    private Dictionary<string, bool> DownCenterButtonData_onUpdateRedPointTb = new Dictionary<string, bool>();
    private bool DownCenterButtonData_needUpdateBecomeStr = false;

    private void AddUIListeners()
    {
        UIEventListener.Get(itemClick_go).onClick = ItemClick;
    }

    public void ItemClick(GameObject go)
    {
        // An unbound button only shows the generic tip and opens nothing.
        if (string.IsNullOrEmpty(UID) || UID.Equals("0"))
        {
            Global.Alert(Global.GetTip("MainUISkill_3"));
            return;
        }

        if (SystemOpenUtil.CheckUIDOpen(UID))
        {
            SystemOpenUtil.OpenPanel(UID.AFToInt(0));
            // Tells the controller which item is now selected, using the transform's GameObject.
            MsgDispatch.SendMsg("DownController_OnSettingSelectState", select_tf.gameObject, false);
        }
        else
        {
            system_openDB db = JsonDB.Get_system_openDB(UID.AFToInt(0));
            // A system of type 1 that unlocks by level gets a tip naming the required level; every
            // other closed system gets the generic tip.
            if (db != null && db._t_type == 1 && db._t_active_way == 1)
            {
                Global.Alert(Global.GetTip("SystemOpenLvTips", Global.GetTotalLevelString(db._t_level_active, false, false, false)));
            }
            else
            {
                Global.Alert(Global.GetTip("MainUISkill_3"));
            }
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        // Listeners are registered here and removed in OnDestroy, so they live exactly as long as
        // this component.
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void Init(main_btn_configDB main_btn_db)
    {
        // A null config produces a dimmed placeholder with a fixed icon and a hidden badge, and
        // UpdateView is not called.
        if (main_btn_db == null)
        {
            name_lbl.text = Global.GetTip("MainUISkill_2");
            widt.alpha = 0.3f;
            redPoint_go.AFHide();
            icon_spr.spriteName = "img_zjm_jqqd";
            icon_spr.MakePixelPerfect();
        }
        else
        {
            UID = main_btn_db._system_id.ToString();
            bg_spr.spriteName = main_btn_db._btn_bg_name;
            bg_spr.MakePixelPerfect();

            // MakePixelPerfect resizes the background to its sprite's native size, so copying that
            // size makes the button widget match the background.
            btnWidget.width = bg_spr.width;
            btnWidget.height = bg_spr.height;

            icon_spr.spriteName = main_btn_db._icon_name;
            icon_spr.MakePixelPerfect();

            // Only these two systems also refresh their red point on the extra messages registered
            // below.
            if (UID == "1034" || UID == "1048")
            {
                MsgDispatch.AddListener(1000003, OnUpdateRedPoint);

                if (UID == "1034")
                {
                    MsgDispatch.AddListener(LocalMsgType.PLAYERSYSTEM_CHANGE, OnUpdateRedPoint);
                }
            }

            name_lbl.text = main_btn_db._system_name;
            UpdateView();
        }
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(LocalMsgType.LEVELUP, UpdateView);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPoint);
        MsgDispatch.AddListener(LocalMsgType.BAGSLOTCHANGE, OnUpdateRedPoint);
        MsgDispatch.AddListener(704, OnNpcTalkWindow);
        MsgDispatch.AddListener(222, RefreshUIOpen);
        MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, BackLogin);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(LocalMsgType.LEVELUP, UpdateView);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPoint);
        MsgDispatch.RemoveListener(LocalMsgType.BAGSLOTCHANGE, OnUpdateRedPoint);
        MsgDispatch.RemoveListener(704, OnNpcTalkWindow);
        MsgDispatch.RemoveListener(222, RefreshUIOpen);
        MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN, BackLogin);
    }

    /// <summary>
    /// The optional parameter lets this method serve directly as a message listener.
    /// </summary>
    void UpdateView(object param = null)
    {
        HandleUIDOpen();
        // Starts the debounced red-point refresh rather than checking at once.
        OnUpdateRedPoint(null);

        if (SystemOpenUtil.CheckUIDOpen(UID))
        {
            Global.SetGreyRecursively(this.gameObject, false);
        }
        else
        {
            Global.SetGreyRecursively(this.gameObject, true);
        }
    }

    /// <summary>
    /// 未开放置灰，开放即亮
    /// </summary>
    private void HandleUIDOpen()
    {
        if (string.IsNullOrEmpty(UID) || UID.Equals("0"))
        {
            widt.alpha = 0.3f;
            return;
        }

        // Closed systems are not dimmed here; UpdateView greys them instead.
        bool state = SystemOpenUtil.CheckUIDOpen(UID) ? SystemOpenUtil.CheckSystemOpen(UID.AFToInt(0)) : false;
        widt.alpha = 1f;
    }

    void Update()
    {
        // For example, at 60 frames per second the lock counts down for about 60 frames, then
        // clears itself and runs one real check, however many refresh requests arrived meanwhile.
        if (isLockRefresh)
        {
            if (lockingTime <= 0)
            {
                isLockRefresh = false;
                lockingTime = 1;
                RealyOnUpdateRedPoint(null);
            }
            else
            {
                lockingTime -= Time.deltaTime;
            }
        }
    }

    private void BackLogin(object param)
    {
        // Cancels any pending window without running the check, so a refresh queued before
        // returning to login is dropped.
        isLockRefresh = false;
        lockingTime = 1;
    }

    private void ResetRefershState()
    {
        isLockRefresh = true;
        lockingTime = 1;
    }

    private void OnUpdateRedPoint(object param = null)
    {
        if(string.IsNullOrEmpty(UID))
            return;

        // 锁定中
        if (isLockRefresh)
        {
            return;
        }

        ResetRefershState();
    }

    private void RealyOnUpdateRedPoint(object param = null)
    {
        CheckRedPointStrState();
        CheckNeedBecomeStrState();
    }

    private void CheckRedPointStrState()
    {
        // Runs when the UID has no entry yet or its flag is false.
        if (!DownCenterButtonData_onUpdateRedPointTb.ContainsKey(UID) || !DownCenterButtonData_onUpdateRedPointTb[UID])
        {
            DownCenterButtonData_onUpdateRedPointTb[UID] = true;

            bool state = false;
            int id = UID.AFToInt(0);
            // UID 1109 reads the red point of id 1273 instead of its own.
            if (id == 1109)
            {
                state = RedPointTipsData.HasRedPoint(1273);
            }
            else
            {
                state = RedPointTipsData.HasRedPoint(id);
            }

            if (redPoint_go != null && redPoint_go.activeSelf != state)
            {
                redPoint_go.SetActive(state);
            }

            // Clears the busy flag so the next debounced check for this UID can run.
            DownCenterButtonData_onUpdateRedPointTb[UID] = false;

            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("id", id);
            data.Add("state", state);
            // The payload carries the button's own id, even when the badge was read from 1273.
            MsgDispatch.SendMsg("DownController_RefreshRedPoint", data, true);
        }
    }

    private void CheckNeedBecomeStrState()
    {
        if (!DownCenterButtonData_needUpdateBecomeStr)
        {
            if (!string.IsNullOrEmpty(UID) && SystemOpenUtil.CheckUIDOpen(UID))
            {
                // Only the listed UIDs, and only once their system is open, send the request
                // inside this branch.
                if (UID.Equals("1048") || UID.Equals("1054") || UID.Equals("1034") || UID.Equals("1073") || UID.Equals("1060") || UID.Equals("1087") || UID.Equals("1137") || UID.Equals("1138"))
                {
                    MsgDispatch.SendMsg("DownController_ShowBecomeStrBtn", true, false);
                }
            }

            if (DownCenterButtonData_needUpdateBecomeStr)
            {
                DownCenterButtonData_needUpdateBecomeStr = false;
            }

            MsgDispatch.SendMsg("DownController_ShowBecomeStrBtn", true, false);
        }
    }

    /// <summary>
    /// 新手引导npc对话窗口开启
    /// </summary>
    /// <param name="param"></param>
    void OnNpcTalkWindow(object param)
    {
        // Expects a Dictionary<object, object> with an int "windowid"; any other shape throws on
        // the cast.
        Dictionary<object, object> dic = (Dictionary<object, object>)param;
        int windowid = (int)dic["windowid"];
        switch(windowid)
        {
            case 65:
                // Window 65 also needs a string "msg", and indexing [0] throws when it is empty or
                // only '?'; other window ids are ignored.
                string msg = ((string)dic["msg"]).Split(new char[] { '?' }, StringSplitOptions.RemoveEmptyEntries)[0];
                UpdateView();
                break;
        }
    }

    void RefreshUIOpen(object param)
    {
        UpdateView();
    }
}
