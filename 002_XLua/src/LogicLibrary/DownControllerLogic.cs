/*
 * Drives the main screen's bottom-right controller. It is a logic object whose view lifecycle
 * (Awake, Start, OnDisable, OnDestroy) arrives as dispatched messages, alongside game events and
 * UI requests, all subscribed in the constructor. Awake stores the DownControllerView in data and
 * gives it callbacks for showing buttons, clicking a right-down button and opening the
 * become-strong panel; Start then builds the configured buttons. LogicShowButtons swaps between
 * the button panel and the right-down panel plus mini map using alpha tweens, guarded by
 * isSwitching and nowShowButton, with closeTime driving an auto-close countdown. strongDic, the
 * become-strong list, is rebuilt in place from global config, system-open state and red points on
 * each query, and separate handlers toggle the war-notice, assistance and arrow red-point markers.
 */
namespace LogicLibrary
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Country;
    using DataLibrary;
    using DG.Tweening;
    using GamePCSDK;
    using HelpSystem;
    using InterMsg;
    using LitJson;
    using UnityEngine;
    using AllaNor;

    /// <summary>
    /// Every handler takes a plain object because MsgDispatch delivers Action&lt;object&gt;;
    /// handlers cast it themselves, so senders must pass the expected type (bool,
    /// DownControllerView, dictionary) or the cast throws.
    /// </summary>
    public class DownControllerLogic
    {
        /// <summary>
        /// False while TimeCountCor's one-second window runs; ShowBecomeStrBtn calls arriving then
        /// only set needRefresh and are replayed once the window ends.
        /// </summary>
        private bool canRefresh;
        /// <summary>
        /// Handle of the DelayToResetShow coroutine started on the hide path; KeepShowingButtons
        /// stops it so the right-down panel is not reactivated after the buttons are pinned open.
        /// </summary>
        private Coroutine DelayToReset;
        public List<UITable> buttonTableList;
        /// <summary>
        /// Seconds left before Update hides the buttons; BeginDelayClose sets it to 30, and zero or
        /// below means no countdown is running.
        /// </summary>
        private float closeTime;
        /// <summary>
        /// Set by Awake; most handlers dereference it without a null check, so they expect the
        /// Awake message to have been dispatched first.
        /// </summary>
        private DownControllerView data;
        /// <summary>
        /// Created from the view's prefab in NewBecomeStrongPanel and left null when the view has
        /// no prefab; Process_CHARACTER_LOAD, ShowBecomeStrBtn and LogicOnBecomeStrong all read it.
        /// </summary>
        private BecomeStrongData becomeStrongPanel;
        private bool isHaveWarNotic;
        private bool inFight;
        private bool isOpen;
        /// <summary>
        /// Lock held for 0.6 s per switch; LogicShowButtons drops requests while it is set, and
        /// several handlers clear it by hand to force a hide through.
        /// </summary>
        private bool isSwitching;
        private bool needRefresh;
        /// <summary>
        /// True when the button panel is the side being shown; SwitchButtons toggles from it and
        /// the back-to-login, select-character and character-load handlers use it to decide whether
        /// to hide.
        /// </summary>
        private bool nowShowButton;
        /// <summary>
        /// IDs that last reported an active red point through RefreshRedPoint; the arrow red point
        /// is visible while this is non-empty, and each ID appears at most once.
        /// </summary>
        private List<int> redPointIdList;
        /// <summary>
        /// System ID to label for the become-strong panel; kept across calls and edited in place by
        /// GetBecomeStrongItemData, which returns this same instance.
        /// </summary>
        private Dictionary<int, string> strongDic;
        private Coroutine timeCountCor;
        /// <summary>
        /// One shared wait reused by every DelayToResetSwitching run, so switches do not allocate a
        /// new WaitForSeconds each time.
        /// </summary>
        private static WaitForSeconds SwitchWaitForSeconds = new WaitForSeconds(0.6f);

        /// <summary>
        /// Creates the collections and subscribes every handler before any view exists, which is
        /// why handlers touching data depend on Awake arriving first. OnDestroy removes the same
        /// handler/message pairs.
        /// </summary>
        public DownControllerLogic()
        {
            this.strongDic = new Dictionary<int, string>();
            this.redPointIdList = new List<int>();
            this.buttonTableList = new List<UITable>();
            // Starts true so the first ShowBecomeStrBtn call is handled immediately instead of
            // deferred.
            this.canRefresh = true;
            // Subscriptions mix numeric message IDs and string names; the same method may serve
            // several of them.
            MsgDispatch.AddListener(0xde, new Action<object>(this.RefreshUIOpen));
            MsgDispatch.AddListener(0x186a2, new Action<object>(this.UpdateWarNoticOpen));
            MsgDispatch.AddListener("Nation_WarNoticeListInfo", new Action<object>(this.ShowWarNoticeButton));
            MsgDispatch.AddListener(0xb, new Action<object>(this.Process_CHARACTER_LOAD));
            MsgDispatch.AddListener(0x186ca, new Action<object>(this.OnBackLogin));
            MsgDispatch.AddListener(0x186cb, new Action<object>(this.OnBackSelectChar));
            // Both this ID and the next route to OnBackSelectChar.
            MsgDispatch.AddListener(0x186cc, new Action<object>(this.OnBackSelectChar));
            MsgDispatch.AddListener(0x1877f, new Action<object>(this.FreshAllButtons));
            MsgDispatch.AddListener("DownController_Awake", new Action<object>(this.Awake));
            MsgDispatch.AddListener("DownController_OnDestroy", new Action<object>(this.OnDestroy));
            MsgDispatch.AddListener("DownController_OnDisable", new Action<object>(this.OnDisable));
            MsgDispatch.AddListener("DownController_Start", new Action<object>(this.Start));
            MsgDispatch.AddListener("DownController_SwitchButtons", new Action<object>(this.SwitchButtons));
            MsgDispatch.AddListener("DownController_KeepShowingButtons", new Action<object>(this.KeepShowingButtons));
            MsgDispatch.AddListener("DownController_ShowBecomeStrBtn", new Action<object>(this.ShowBecomeStrBtn));
            MsgDispatch.AddListener("DownController_RefreshRedPoint", new Action<object>(this.RefreshRedPoint));
            MsgDispatch.AddListener(0x18753, new Action<object>(this.OnSetBecomeStrongButtonActive));
            MsgDispatch.AddListener(HelpUpgradeLogic.HelpButtonIsShow, new Action<object>(this.HelpButtonIsShow));
            MsgDispatch.AddListener("DownController_OnClickWarNoticeBtn", new Action<object>(this.OnClickWarNotice));
            MsgDispatch.AddListener("DownController_UpdateAssistanceRp", new Action<object>(this.UpdateAssistanceRp));
            MsgDispatch.AddListener("DownController_ShowButtons", new Action<object>(this.isShowButton));
            MsgDispatch.AddListener(0x18719, new Action<object>(this.SetWarNoticRp));
            MsgDispatch.AddListener("DownController_HideSwitchButtons", new Action<object>(this.HideSwitchButtons));
        }

        /// <summary>
        /// Adds entry 1295 only when absent, so an existing label is never overwritten;
        /// SetBecomeStrongButtonRedPoint treats a dictionary holding only 1295 as needing no red
        /// point.
        /// </summary>
        private void AddChangeStrongBtn()
        {
            if (!this.strongDic.ContainsKey(1295))
            {
                this.strongDic.Add(1295, Global.GetTip("D_C_L_10787"));
            }
        }

        /// <summary>
        /// Stores the view and fills its callback slots with this object's methods, then
        /// instantiates the become-strong panel and rotary controller; both creations read fields
        /// of data, so the assignment must come first.
        /// </summary>
        private void Awake(object param)
        {
            this.data = (DownControllerView)param;
            this.data.LogicShowButtons = new DataCallLogic(this.LogicShowButtons);
            this.data.LogicOnRightDownBtn = new DataCallLogic(this.LogicOnRightDownBtn);
            this.data.LogicOnBecomeStrong = new DataCallLogic(this.LogicOnBecomeStrong);
            this.NewBecomeStrongPanel();
            this.NewRotaryController();
        }

        /// <summary>
        /// Arms the 30-second auto-close; called when buttons are shown and on every right-down
        /// button click, so each click restarts the full 30 seconds.
        /// </summary>
        private void BeginDelayClose()
        {
            this.closeTime = 30f;
        }

        /// <summary>
        /// Starts the one-second throttle window. While a window runs (canRefresh false) the call
        /// is ignored; otherwise any stored handle is stopped and a new TimeCountCor replaces it.
        /// </summary>
        private void BeginTimeCountCor(object param)
        {
            if (!this.canRefresh)
            {
                return;
            }
            if (this.timeCountCor != null)
            {
                this.data.StopCoroutine(this.timeCountCor);
            }
            this.timeCountCor = Global.uiMsgReceive.StartCoroutine(this.TimeCountCor(param));
        }

        /// <summary>
        /// Returns true only for values above 11: 12 gives true, 11 or 10 give false. InitButtonNew
        /// passes a config's raw _row here.
        /// </summary>
        private bool BtnPosIsLeft(int rowIndex = 0)
        {
            bool isLeft = false;
            if (rowIndex <= 11)
            {
                isLeft = false;
            }
            else
            {
                isLeft = true;
            }
            return isLeft;
        }

        /// <summary>
        /// Waits 0.6 s, then activates the right-down panel; started on the hide path of
        /// LogicShowButtons and kept in DelayToReset so KeepShowingButtons can cancel it.
        /// </summary>
        private IEnumerator DelayToResetShow()
        {
            yield return new WaitForSeconds(0.6f);
            GameObjectExpand.AFShow(this.data.rightDownPanel);
        }

        /// <summary>
        /// Releases the isSwitching lock after the shared 0.6 s wait.
        /// </summary>
        private IEnumerator DelayToResetSwitching()
        {
            yield return SwitchWaitForSeconds;
            this.isSwitching = false;
        }

        /// <summary>
        /// Runs the system-open check once per system ID in buttonDic; buttonDic holds one entry
        /// per ID even if several configs share it. param is ignored, so this works both as a
        /// message handler and as a direct call.
        /// </summary>
        private void FreshAllButtons(object param = null)
        {
            foreach (KeyValuePair<int, DownCenterButtonView> pair in this.data.buttonDic)
            {
                SystemOpenUtil.CheckSystemOpen(pair.Key);
            }
        }

        /// <summary>
        /// Rebuilds strongDic and returns it: parse the config pairs and keep or drop each by open
        /// state and red point, then four fixed groups where one entry covers three red-point IDs,
        /// then the item-count entry. Entries are only added or removed, so anything not
        /// re-evaluated here, such as 1295, survives between calls.
        /// </summary>
        private Dictionary<int, string> GetBecomeStrongItemData()
        {
            Dictionary<int, string> configDic = new Dictionary<int, string>();
            // The config value is a '#'-separated list of id_name pairs, e.g. "100_A#200_B" gives
            // 100→A and 200→B; each pair must contain '_', since element [1] is read
            // unconditionally.
            string[] pairs = JsonDB.Get_global_configDB("STRONGDIC_KEY_VALUE_PAIR")._var.Split(new char[] { '#' });
            for (int i = 0; i < pairs.Length; i++)
            {
                int systemId = StringExpand.AFToInt(pairs[i].Split(new char[] { '_' })[0], 0);
                string systemName = pairs[i].Split(new char[] { '_' })[1];
                // A repeated id keeps the first name, and the later pair only logs an error.
                if (!configDic.ContainsKey(systemId))
                {
                    configDic.Add(systemId, systemName);
                }
                else
                {
                    LoggerHelper.Error("全局杂项表STRONGDIC_KEY_VALUE_PAIR字段的_var的" + systemId.ToString() + "重复了", null, false);
                }
            }
            // Each configured id is re-evaluated against the current open and red-point state, so
            // entries whose red point cleared are dropped.
            foreach (KeyValuePair<int, string> pair in configDic)
            {
                this.SetStrongDicState(pair.Key, pair.Value);
            }
            // Each of the four blocks below lists its entry when the system is open and it or
            // either of the next two IDs has a red point; e.g. 1241 is listed if 1241, 1242 or
            // 1243 has one, and removed otherwise.
            if (SystemOpenUtil.CheckUIDOpen("1241"))
            {
                if (RedPointTipsData.HasRedPoint(1241) || RedPointTipsData.HasRedPoint(1242) || RedPointTipsData.HasRedPoint(1243))
                {
                    this.strongDic[1241] = Global.GetTip("D_C_L_10775");
                }
                else if (this.strongDic.ContainsKey(1241))
                {
                    this.strongDic.Remove(1241);
                }
            }
            else if (this.strongDic.ContainsKey(1241))
            {
                this.strongDic.Remove(1241);
            }
            if (SystemOpenUtil.CheckUIDOpen("1244"))
            {
                if (RedPointTipsData.HasRedPoint(1244) || RedPointTipsData.HasRedPoint(1245) || RedPointTipsData.HasRedPoint(1246))
                {
                    this.strongDic[1244] = Global.GetTip("D_C_L_10776");
                }
                else if (this.strongDic.ContainsKey(1244))
                {
                    this.strongDic.Remove(1244);
                }
            }
            else if (this.strongDic.ContainsKey(1244))
            {
                this.strongDic.Remove(1244);
            }
            if (SystemOpenUtil.CheckUIDOpen("1247"))
            {
                if (RedPointTipsData.HasRedPoint(1247) || RedPointTipsData.HasRedPoint(1248) || RedPointTipsData.HasRedPoint(1249))
                {
                    this.strongDic[1247] = Global.GetTip("D_C_L_10777");
                }
                else if (this.strongDic.ContainsKey(1247))
                {
                    this.strongDic.Remove(1247);
                }
            }
            else if (this.strongDic.ContainsKey(1247))
            {
                this.strongDic.Remove(1247);
            }
            if (SystemOpenUtil.CheckUIDOpen("1250"))
            {
                if (RedPointTipsData.HasRedPoint(1250) || RedPointTipsData.HasRedPoint(1251) || RedPointTipsData.HasRedPoint(1252))
                {
                    this.strongDic[1250] = Global.GetTip("D_C_L_10778");
                }
                else if (this.strongDic.ContainsKey(1250))
                {
                    this.strongDic.Remove(1250);
                }
            }
            else if (this.strongDic.ContainsKey(1250))
            {
                this.strongDic.Remove(1250);
            }
            this.XluaAddSetStrongDicState();
            InterItemDef itemDef = null;
            // Entry 1 appears when item 1456's definition exists, the main character meets its
            // level requirement and the bag holds at least 3; with fewer than 3 it is removed. If
            // the definition is missing or the level too low, entry 1 is left as it was.
            if (InterClient.mItemDesp2.TryGetValue(1456, out itemDef) && Global.mInterClient.mMainCharacter.mLevel >= itemDef._DB._need_level)
            {
                if (InterItemDef.GetItemNumInBag(1456) >= 3)
                {
                    this.strongDic[1] = Global.GetTip("D_C_L_10786");
                }
                else if (this.strongDic.ContainsKey(1))
                {
                    this.strongDic.Remove(1);
                }
            }
            // Callers receive the field itself, so a later call changes dictionaries they still
            // hold.
            return this.strongDic;
        }

        /// <summary>
        /// param must be an S_C_ShowHelpSystem. Hiding the assistance button also closes the help
        /// upgrade panel, and the grid is relaid in both cases so neighbouring buttons shift.
        /// </summary>
        private void HelpButtonIsShow(object param)
        {
            if (!(param as S_C_ShowHelpSystem).isShow)
            {
                GameObjectExpand.AFHide(this.data.assistanceButton);
                UIManager.GetInstance().Close("helpupgradebasepanel");
            }
            else
            {
                GameObjectExpand.AFShow(this.data.assistanceButton);
            }
            this.data.rightDwon2_grid.Reposition();
        }

        /// <summary>
        /// Acts only while buttons are shown; clearing isSwitching first lets this hide pass
        /// LogicShowButtons' lock even mid-animation.
        /// </summary>
        public void HideSwitchButtons(object param)
        {
            if (this.nowShowButton)
            {
                this.isSwitching = false;
                this.nowShowButton = false;
                this.LogicShowButtons(false);
            }
        }

        /// <summary>
        /// Builds one UITable per configured row (row 10 and up) in ascending row order. Existing
        /// tables are reused by index and new ones added as needed; each table is filled with
        /// buttons and short rows are padded with empty slots.
        /// </summary>
        private void InitButton()
        {
            Dictionary<int, List<main_btn_configDB>> rowDic = new Dictionary<int, List<main_btn_configDB>>();
            foreach (main_btn_configDB config in JsonDB.main_btn_configDBDict.Values)
            {
                if (config._row >= 10)
                {
                    if (rowDic.ContainsKey(config._row))
                    {
                        rowDic[config._row].Add(config);
                    }
                    else
                    {
                        rowDic.Add(config._row, new List<main_btn_configDB>() { config });
                    }
                }
            }
            List<int> rows = rowDic.Keys.ToList<int>();
            // Sorting makes table index follow row number, e.g. rows {12, 10, 11} map to tables 0,
            // 1 and 2 as rows 10, 11 and 12.
            rows.Sort();
            for (int e = 0; e < rows.Count; e++)
            {
                if (e >= this.buttonTableList.Count)
                {
                    UITable table = Global.AddWidget<UITable>(this.data.button_grid.transform, this.data.itemTab_go);
                    this.buttonTableList.Add(table);
                }
                else
                {
                    GameObjectExpand.AFShow(this.buttonTableList[e].gameObject);
                }
                int size = 0;
                List<main_btn_configDB> configs = rowDic[rows[e]];
                for (int i = 0; i < configs.Count; i++)
                {
                    DownCenterButtonView button = Global.AddWidget<DownCenterButtonView>(this.buttonTableList[e].transform, this.data.DownCenterButton_pref);
                    // Only the first button per system ID is recorded; a later config with the
                    // same ID still gets a button that buttonDic does not track.
                    if (!this.data.buttonDic.ContainsKey(configs[i]._system_id))
                    {
                        this.data.buttonDic.Add(configs[i]._system_id, button);
                    }
                    // The name prefix is 99 - _pos, e.g. _pos 3 gives "96_" followed by the system
                    // name.
                    int order = 99 - configs[i]._pos;
                    button.name = order.ToString() + "_" + configs[i]._system_name;
                    button.Init(configs[i]);
                    // A button with background "img_zjm_tbdt" counts one size unit and any other
                    // counts two; the row is padded when the total is under 4.
                    if (configs[i]._btn_bg_name.Equals("img_zjm_tbdt"))
                    {
                        size++;
                    }
                    else
                    {
                        size += 2;
                    }
                }
                if (size < 4)
                {
                    // Padding starts from the config count, not from size. A row holding one
                    // two-unit button (size 2) gets empty slots n = 1..3, named "9_None", "8_None"
                    // and "7_None".
                    for (int n = configs.Count; n < 4; n++)
                    {
                        DownCenterButtonView empty = Global.AddWidget<DownCenterButtonView>(this.buttonTableList[e].transform, this.data.DownCenterButton_pref);
                        int order = 10 - n;
                        empty.name = order.ToString() + "_None";
                        empty.Init(null);
                    }
                }
                this.buttonTableList[e].Reposition();
                // After a table re-lays itself out, the outer grid is relaid so rows whose height
                // changed stack correctly.
                this.buttonTableList[e].onReposition = () => this.data.button_grid.Reposition();
            }
            this.data.button_sv.ResetPosition();
            this.FreshAllButtons(null);
            // Announces that buttons exist only after the open checks have run on them.
            MsgDispatch.SendMsg(LocalMsgType.DOWNCONTROLLERBTNLOADFINISH, null, false);
        }

        /// <summary>
        /// Places each configured button (row 10 and up) directly under the left or right container
        /// at the local position from its config, with no tables; Start calls this.
        /// </summary>
        private void InitButtonNew()
        {
            Dictionary<int, List<main_btn_configDB>> rowDic = new Dictionary<int, List<main_btn_configDB>>();
            foreach (main_btn_configDB config in JsonDB.main_btn_configDBDict.Values)
            {
                if (config._row >= 10)
                {
                    // Keys are _row - 10, so row 10 becomes key 0; they only order the loop, while
                    // BtnPosIsLeft still receives the raw _row.
                    if (rowDic.ContainsKey(config._row - 10))
                    {
                        rowDic[config._row - 10].Add(config);
                    }
                    else
                    {
                        rowDic.Add(config._row - 10, new List<main_btn_configDB>() { config });
                    }
                }
            }
            List<int> rows = rowDic.Keys.ToList<int>();
            rows.Sort();
            for (int e = 0; e < rows.Count; e++)
            {
                List<main_btn_configDB> configs = rowDic[rows[e]];
                for (int g = 0; g < configs.Count; g++)
                {
                    main_btn_configDB config = configs[g];
                    Transform parent;
                    // E.g. _row 12 goes under leftGo, _row 10 or 11 under rightGo.
                    if (this.BtnPosIsLeft(config._row))
                    {
                        parent = this.data.leftGo;
                    }
                    else
                    {
                        parent = this.data.rightGo;
                    }
                    DownCenterButtonView button = Global.AddWidget<DownCenterButtonView>(parent, this.data.DownCenterButtonPrefNew);
                    if (!this.data.buttonDic.ContainsKey(config._system_id))
                    {
                        this.data.buttonDic.Add(config._system_id, button);
                    }
                    int order = 99 - config._pos;
                    button.name = order.ToString() + "_" + config._system_name;
                    // _btn_pos supplies the x and y local position; nothing relays these buttons
                    // afterwards.
                    button.transform.localPosition = new Vector2((float)config._btn_pos._key, (float)config._btn_pos._value);
                    button.Init(configs[g]);
                }
            }
            this.FreshAllButtons(null);
            MsgDispatch.SendMsg(LocalMsgType.DOWNCONTROLLERBTNLOADFINISH, null, false);
        }

        /// <summary>
        /// A null param does nothing. true sets the right-down panel's alpha to 0 at once; false
        /// fades it in through PlayiTweenShow. LogicShowButtons passes true just before starting
        /// that panel's fade-out.
        /// </summary>
        public void isShowButton(object param)
        {
            if (param != null)
            {
                if ((bool)param)
                {
                    this.data.rightDownPanel.GetComponent<UIWidget>().alpha = 0f;
                    return;
                }
                this.PlayiTweenShow(this.data.rightDownPanel);
            }
        }

        /// <summary>
        /// Pins the button panel open without going through LogicShowButtons, so no messages are
        /// sent and no arrow rotation plays. It clears the countdown, cancels the pending
        /// right-down re-show, forces buttons visible and the mini map transparent, and leaves
        /// nowShowButton true so the next SwitchButtons hides.
        /// </summary>
        private void KeepShowingButtons(object param)
        {
            this.closeTime = 0f;
            if (this.DelayToReset != null)
            {
                this.data.StopCoroutine(this.DelayToReset);
            }
            GameObjectExpand.AFHide(this.data.rightDownPanel);
            // Killing with complete=true runs a pending fade-out's OnComplete, which deactivates
            // the buttons, before AFShow reactivates them; reversing these two lines would let the
            // buttons be hidden again.
            DOTween.Kill(this.data.buttons, true);
            GameObjectExpand.AFShow(this.data.buttons);
            DOTween.Kill(Global.uiMsgReceive.littleMap.gameObject, true);
            Global.uiMsgReceive.littleMap.GetComponent<UIWidget>().alpha = 0f;
            this.isSwitching = false;
            this.nowShowButton = true;
        }

        /// <summary>
        /// With nothing to list it alerts, hides the become-strong button and relays both grids.
        /// Otherwise it toggles the panel, filling it with fresh data only when opening.
        /// </summary>
        private void LogicOnBecomeStrong(object param)
        {
            Dictionary<int, string> itemData = this.GetBecomeStrongItemData();
            if (itemData.Count == 0)
            {
                Global.Alert(Global.GetTip("D_C_L_10736"), false);
                GameObjectExpand.AFHide(this.data.becomeStrongbutton.gameObject);
                this.data.rightDown_grid.Reposition();
                this.data.rightDwon2_grid.Reposition();
                return;
            }
            if (this.becomeStrongPanel.gameObject.activeSelf)
            {
                GameObjectExpand.AFHide(this.becomeStrongPanel.gameObject);
                return;
            }
            GameObjectExpand.AFShow(this.becomeStrongPanel.gameObject);
            this.becomeStrongPanel.InitData(itemData);
        }

        /// <summary>
        /// param is a system UID passed through ToString; null or empty does nothing. Any click
        /// restarts the 30 s countdown. An open system opens its panel via int.Parse, so the UID
        /// must be numeric, and UID "1058" passes true as the third argument; a closed system shows
        /// the unlock tip.
        /// </summary>
        private void LogicOnRightDownBtn(object param)
        {
            string uid = string.Empty;
            if (param != null)
            {
                uid = param.ToString();
            }
            if (uid != string.Empty)
            {
                this.BeginDelayClose();
                if (SystemOpenUtil.CheckUIDOpen(uid))
                {
                    bool flag = false;
                    if (uid == "1058")
                    {
                        flag = true;
                    }
                    SystemOpenUtil.OpenPanel(int.Parse(uid), null, flag, null, 0);
                    return;
                }
                this.ShowOpenTip(uid);
            }
        }

        /// <summary>
        /// Central show/hide switch; param must be a bool, true meaning show buttons. An inactive
        /// view cannot start coroutines in Unity, so a hide is applied at once by QuickReset and a
        /// show is dropped.
        /// </summary>
        private void LogicShowButtons(object param)
        {
            if (this.data == null)
            {
                return;
            }
            bool show = (bool)param;
            if (!this.data.gameObject.activeInHierarchy)
            {
                if (!show)
                {
                    this.QuickReset();
                }
                return;
            }
            // A request inside the 0.6 s lock is dropped, not queued.
            if (this.isSwitching)
            {
                return;
            }
            this.isSwitching = true;
            this.data.StartCoroutine(this.DelayToResetSwitching());
            this.nowShowButton = show;
            // Show path: hides effect objects, fades out the right-down panel and mini map, hides
            // the mini map's dynamic icons, tells other UI to drop their effects, activates and
            // fades in the buttons, rotates the arrow to -135 degrees and arms auto-close.
            if (show)
            {
                for (int i = 0; i < this.data.needHideEffect.Count; i++)
                {
                    GameObjectExpand.AFHide(this.data.needHideEffect[i].gameObject);
                }
                this.isShowButton(true);
                this.PlayiTweenHide(this.data.rightDownPanel);
                this.PlayiTweenHide(Global.uiMsgReceive.littleMap.gameObject);
                GameObjectExpand.AFHide(Global.uiMsgReceive.littleMap.IconsManagerDynamicParent_tf.gameObject);
                MsgDispatch.SendMsg("SettingShouChongEffectState", false, false);
                MsgDispatch.SendMsg("IconButtonData_ShowEffect", false, true);
                GameObjectExpand.AFShow(this.data.buttons);
                this.PlayiTweenShow(this.data.buttons);
                MsgDispatch.SendMsg(LocalMsgType.SWITCH_RIGHT_DOWN, show, true);
                this.data.buttonArrow.transform.DORotate(new Vector3(0f, 0f, -135f), 0.3f, RotateMode.Fast).SetEase(Ease.Linear);
                this.BeginDelayClose();
                MsgDispatch.SendMsg("NOTIFY_NEARBY_NPC_STATUS_CLOSE", 0, false);
                return;
            }
            // While the guide locks the switch, the whole hide path is skipped; isSwitching and
            // nowShowButton have already been set above.
            if (!ModelManager.Instance.Get<GuideManagerLogic>().NeedLockRightDownSwitch())
            {
                // Effect objects are re-shown only if the first widget in needHideObjList is fully
                // opaque; while it is still faded they stay hidden.
                if (this.data.needHideObjList.Count > 0 && this.data.needHideObjList[0].alpha < 1f)
                {
                    for (int i = 0; i < this.data.needHideEffect.Count; i++)
                    {
                        GameObjectExpand.AFHide(this.data.needHideEffect[i].gameObject);
                    }
                }
                else
                {
                    for (int i = 0; i < this.data.needHideEffect.Count; i++)
                    {
                        GameObjectExpand.AFShow(this.data.needHideEffect[i].gameObject);
                    }
                }
                this.PlayiTweenHide(this.data.buttons);
                this.PlayiTweenShow(this.data.rightDownPanel);
                this.PlayiTweenShow(Global.uiMsgReceive.littleMap.gameObject);
                GameObjectExpand.AFShow(Global.uiMsgReceive.littleMap.IconsManagerDynamicParent_tf.gameObject);
                MsgDispatch.SendMsg("SettingShouChongEffectState", true, false);
                MsgDispatch.SendMsg("IconButtonData_ShowEffect", true, true);
                MsgDispatch.SendMsg(LocalMsgType.SWITCH_RIGHT_DOWN, show, true);
                this.data.buttonArrow.transform.DORotate(Vector3.zero, 0.3f, RotateMode.Fast).SetEase(Ease.Linear);
                // The right-down panel is reactivated 0.6 s later by DelayToResetShow, and its
                // handle is kept so KeepShowingButtons can cancel it.
                this.DelayToReset = this.data.StartCoroutine(this.DelayToResetShow());
                MsgDispatch.SendMsg("NOTIFY_NEARBY_NPC_STATUS_CLOSE", 1, false);
            }
        }

        private void NewBecomeStrongPanel()
        {
            if (this.data.becomeStrongPanelPrefab != null)
            {
                GameObject panel = UnityEngine.Object.Instantiate<GameObject>(this.data.becomeStrongPanelPrefab, this.data.rightDownPanel.transform);
                this.becomeStrongPanel = panel.GetComponent<BecomeStrongData>();
            }
        }

        /// <summary>
        /// Uses the mobile rotary prefab under the right-down panel, or the PC prefab under the
        /// main panel's bottom panel when PCSdkType casts to a non-zero int. The instance is
        /// published on Global.uiMsgReceive.Rotary, and its effects, its job skill widget and the
        /// mini map widget are appended to the view lists LogicShowButtons consults.
        /// </summary>
        private void NewRotaryController()
        {
            GameObject prefab = this.data.rotaryController;
            Transform parent = this.data.rightDownPanel.transform;
            if ((int)InterfacePCsdk.PCSdkType != 0)
            {
                prefab = this.data.rotaryControllerPC;
                parent = MainPanel._instance.bottomPanel;
            }
            GameObject rotary = UnityEngine.Object.Instantiate<GameObject>(prefab, parent);
            Global.uiMsgReceive.Rotary = rotary.GetComponent<RotaryContrillerView>();
            if (Global.uiMsgReceive.Rotary.needHideEffect != null)
            {
                for (int i = 0; i < Global.uiMsgReceive.Rotary.needHideEffect.Count; i++)
                {
                    this.data.needHideEffect.Add(Global.uiMsgReceive.Rotary.needHideEffect[i]);
                }
            }
            this.data.needHideObjList.Add(Global.uiMsgReceive.Rotary.jobSkillPanelWidget);
            this.data.needHideObjList.Add(Global.uiMsgReceive.littleMap.GetComponent<UIWidget>());
        }

        /// <summary>
        /// Clears isSwitching so the hide goes through even mid-animation; LogicShowButtons then
        /// sets nowShowButton from its argument anyway.
        /// </summary>
        private void OnBackLogin(object param)
        {
            this.isSwitching = false;
            this.nowShowButton = false;
            this.LogicShowButtons(false);
        }

        /// <summary>
        /// Same forced hide as OnBackLogin, for both select-character messages.
        /// </summary>
        private void OnBackSelectChar(object param)
        {
            this.isSwitching = false;
            this.nowShowButton = false;
            this.LogicShowButtons(false);
        }

        /// <summary>
        /// On a cross server only a tip is shown; otherwise the popup opens with the war info list
        /// held by NationSystemPanelViewData.
        /// </summary>
        public void OnClickWarNotice(object param)
        {
            if (Global.IsInCrossServer())
            {
                Global.Alert(Global.GetTip("CrossServer_War_Tip"), false);
                return;
            }
            UIManager.GetInstance().Open("advancewarnoticepupup", NationSystemPanelViewData.warInfoList, 0, null, null, false, UIManager.UILayerType.Default);
        }

        /// <summary>
        /// Mirrors the constructor's subscriptions one for one; the new delegates wrap the same
        /// instance methods, and C# delegates over the same method and target compare equal.
        /// </summary>
        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener(0xde, new Action<object>(this.RefreshUIOpen));
            MsgDispatch.RemoveListener(0x186a2, new Action<object>(this.UpdateWarNoticOpen));
            MsgDispatch.RemoveListener("Nation_WarNoticeListInfo", new Action<object>(this.ShowWarNoticeButton));
            MsgDispatch.RemoveListener(0xb, new Action<object>(this.Process_CHARACTER_LOAD));
            MsgDispatch.RemoveListener(0x186ca, new Action<object>(this.OnBackLogin));
            MsgDispatch.RemoveListener(0x18719, new Action<object>(this.SetWarNoticRp));
            MsgDispatch.RemoveListener(0x186cb, new Action<object>(this.OnBackSelectChar));
            MsgDispatch.RemoveListener(0x186cc, new Action<object>(this.OnBackSelectChar));
            MsgDispatch.RemoveListener(0x1877f, new Action<object>(this.FreshAllButtons));
            MsgDispatch.RemoveListener("DownController_Awake", new Action<object>(this.Awake));
            MsgDispatch.RemoveListener("DownController_OnDestroy", new Action<object>(this.OnDestroy));
            MsgDispatch.RemoveListener("DownController_OnDisable", new Action<object>(this.OnDisable));
            MsgDispatch.RemoveListener("DownController_Start", new Action<object>(this.Start));
            MsgDispatch.RemoveListener("DownController_SwitchButtons", new Action<object>(this.SwitchButtons));
            MsgDispatch.RemoveListener("DownController_KeepShowingButtons", new Action<object>(this.KeepShowingButtons));
            MsgDispatch.RemoveListener("DownController_ShowBecomeStrBtn", new Action<object>(this.ShowBecomeStrBtn));
            MsgDispatch.RemoveListener("DownController_RefreshRedPoint", new Action<object>(this.RefreshRedPoint));
            MsgDispatch.RemoveListener(0x18753, new Action<object>(this.OnSetBecomeStrongButtonActive));
            MsgDispatch.RemoveListener(HelpUpgradeLogic.HelpButtonIsShow, new Action<object>(this.HelpButtonIsShow));
            MsgDispatch.RemoveListener("DownController_OnClickWarNoticeBtn", new Action<object>(this.OnClickWarNotice));
            MsgDispatch.RemoveListener("DownController_UpdateAssistanceRp", new Action<object>(this.UpdateAssistanceRp));
            MsgDispatch.RemoveListener("DownController_ShowButtons", new Action<object>(this.isShowButton));
            MsgDispatch.RemoveListener("DownController_HideSwitchButtons", new Action<object>(this.HideSwitchButtons));
        }

        /// <summary>
        /// Releases the switching lock because Unity stops a GameObject's coroutines when it is
        /// deactivated, so DelayToResetSwitching might never clear it and every later switch would
        /// be dropped.
        /// </summary>
        private void OnDisable(object param)
        {
            if (this.isSwitching)
            {
                this.isSwitching = false;
            }
        }

        /// <summary>
        /// param must be a bool; both grids are relaid so neighbouring buttons close up or make
        /// room.
        /// </summary>
        private void OnSetBecomeStrongButtonActive(object param)
        {
            this.data.becomeStrongbutton.SetActive((bool)param);
            this.data.rightDown_grid.Reposition();
            this.data.rightDwon2_grid.Reposition();
        }

        /// <summary>
        /// Fades the widget colour's alpha to 0 over 0.5 s with obj as the tween target, which is
        /// what lets DOTween.Kill(obj) elsewhere find it. On completion it sets depth 0,
        /// deactivates every RenderQueueBySprite child (inactive ones included), and deactivates
        /// obj itself only when it is the button panel.
        /// </summary>
        private void PlayiTweenHide(GameObject obj)
        {
            UIWidget widget = obj.GetComponent<UIWidget>();
            DOTween.ToAlpha(() => widget.color, x => widget.color = x, 0f, 0.5f).SetTarget(obj).OnComplete(() =>
            {
                widget.depth = 0;
                RenderQueueBySprite[] renderQueues = obj.GetComponentsInChildren<RenderQueueBySprite>(true);
                if (renderQueues != null && renderQueues.Length != 0)
                {
                    for (int i = 0; i < renderQueues.Length; i++)
                    {
                        renderQueues[i].gameObject.SetActive(false);
                    }
                }
                if (this.data.buttons == obj)
                {
                    GameObjectExpand.AFHide(this.data.buttons);
                }
            });
        }

        /// <summary>
        /// Moves obj to position in 0.6 s with an InBack ease, which pulls back slightly before
        /// moving.
        /// </summary>
        private void PlayiTweenInBack(GameObject obj, Vector3 position)
        {
            obj.transform.DOLocalMove(position, 0.6f, false).SetEase(Ease.InBack);
        }

        /// <summary>
        /// Moves obj to position in 0.6 s with an OutBack ease, which overshoots slightly before
        /// settling.
        /// </summary>
        private void PlayiTweenOutBack(GameObject obj, Vector3 position)
        {
            obj.transform.DOLocalMove(position, 0.6f, false).SetEase(Ease.OutBack);
        }

        /// <summary>
        /// Fades alpha to 1 over 0.5 s and, on completion, sets depth 1 and reactivates
        /// RenderQueueBySprite children; it never activates obj itself, so callers do that
        /// separately.
        /// </summary>
        private void PlayiTweenShow(GameObject obj)
        {
            UIWidget widget = obj.GetComponent<UIWidget>();
            DOTween.ToAlpha(() => widget.color, x => widget.color = x, 1f, 0.5f).SetTarget(obj).OnComplete(() =>
            {
                widget.depth = 1;
                RenderQueueBySprite[] renderQueues = obj.GetComponentsInChildren<RenderQueueBySprite>(true);
                if (renderQueues != null && renderQueues.Length != 0)
                {
                    for (int i = 0; i < renderQueues.Length; i++)
                    {
                        renderQueues[i].gameObject.SetActive(true);
                    }
                }
                GuideManagerLogic guide = ModelManager.Instance.Get<GuideManagerLogic>();
                // When the buttons are visible and a guide button ID is pending, the matching
                // button blinks: alpha to 0.3 over 0.7 s, yoyo 5 times (an odd count ends at 0.3),
                // then back to 1. The ID is then reset to 0 so the blink happens once.
                if (this.data.buttons.activeInHierarchy && guide.curGuideBtnId > 0)
                {
                    string guideId = guide.curGuideBtnId.ToString();
                    for (int e = 0; e < this.buttonTableList.Count; e++)
                    {
                        foreach (Transform child in this.buttonTableList[e].transform)
                        {
                            DownCenterButtonView button = child.GetComponent<DownCenterButtonView>();
                            if (button != null && button.UID.Equals(guideId))
                            {
                                UIWidget btnWid = button.GetComponent<UIWidget>();
                                if (btnWid == null)
                                {
                                    btnWid = button.gameObject.AddComponent<UIWidget>();
                                }
                                DOTween.To(() => btnWid.alpha, x => btnWid.alpha = x, 0.3f, 0.7f)
                                    .SetLoops(5, LoopType.Yoyo)
                                    .OnComplete(() =>
                                    {
                                        DOTween.To(() => btnWid.alpha, x => btnWid.alpha = x, 1f, 0.7f);
                                    });
                                // break leaves only the inner loop, so later tables are still
                                // searched.
                                break;
                            }
                        }
                    }
                    ModelManager.Instance.Get<GuideManagerLogic>().curGuideBtnId = 0;
                }
            });
        }

        /// <summary>
        /// Sets becomeStrongPanel.m_ifShow, which ShowBecomeStrBtn checks before computing the red
        /// point, and hides the button panel if it is shown.
        /// </summary>
        private void Process_CHARACTER_LOAD(object param)
        {
            this.becomeStrongPanel.m_ifShow = true;
            if (this.nowShowButton)
            {
                this.isSwitching = false;
                this.nowShowButton = false;
                this.LogicShowButtons(false);
            }
        }

        /// <summary>
        /// Non-animated restore used when the view is inactive. The mini map tween is killed with
        /// complete=true so its pending callback runs before alpha is forced back to 1; the buttons
        /// still go through PlayiTweenHide.
        /// </summary>
        private void QuickReset()
        {
            this.PlayiTweenHide(this.data.buttons);
            this.data.rightDownPanel.GetComponent<UIWidget>().alpha = 1f;
            GameObjectExpand.AFShow(this.data.rightDownPanel);
            DOTween.Kill(Global.uiMsgReceive.littleMap.gameObject, true);
            Global.uiMsgReceive.littleMap.GetComponent<UIWidget>().alpha = 1f;
        }

        /// <summary>
        /// param is a dictionary with int "id" and bool "state"; true adds the id once, false
        /// removes it. If either key is missing the list is unchanged but visibility is still
        /// re-applied. E.g. 5 true, 7 true, 5 false leaves [7], so the arrow red point stays shown.
        /// </summary>
        private void RefreshRedPoint(object param)
        {
            Dictionary<string, object> info = (Dictionary<string, object>)param;
            object id = 0;
            object state;
            if (info.TryGetValue("id", out id) && info.TryGetValue("state", out state))
            {
                if (this.redPointIdList.Contains((int)id))
                {
                    if (!(bool)state)
                    {
                        this.redPointIdList.Remove((int)id);
                    }
                }
                else if ((bool)state)
                {
                    this.redPointIdList.Add((int)id);
                }
            }
            if (this.redPointIdList.Count > 0)
            {
                GameObjectExpand.AFShow(this.data.arrowRedPoint);
                return;
            }
            GameObjectExpand.AFHide(this.data.arrowRedPoint);
        }

        private void RefreshUIOpen(object param)
        {
            this.data.ChangeBlockbusterBtnShow(null);
            MsgDispatch.SendMsg("JoinGuildBtnChange", null, false);
        }

        /// <summary>
        /// A list holding only 1295 shows no red point; otherwise any non-empty list shows it. E.g.
        /// {1295} is hidden, {1295, 1241} is shown and {} is hidden.
        /// </summary>
        private void SetBecomeStrongButtonRedPoint(Dictionary<int, string> dic)
        {
            if (dic.Count == 1 && dic.ContainsKey(1295))
            {
                GameObjectExpand.AFHide(this.data.becomeStrongbuttonRedPoint);
                return;
            }
            this.data.becomeStrongbuttonRedPoint.SetActive(dic.Count > 0);
        }

        /// <summary>
        /// Keeps systemId listed only while its system is open and has a red point, otherwise
        /// removes it; indexer assignment lets a repeat simply refresh the name.
        /// </summary>
        private void SetStrongDicState(int systemId, string systemName)
        {
            if (SystemOpenUtil.CheckUIDOpen(systemId.ToString()) && RedPointTipsData.HasRedPoint(systemId))
            {
                this.strongDic[systemId] = systemName;
                return;
            }
            if (this.strongDic.ContainsKey(systemId))
            {
                this.strongDic.Remove(systemId);
            }
        }

        /// <summary>
        /// Follows red-point ID 1323, the same system UpdateWarNoticOpen checks.
        /// </summary>
        private void SetWarNoticRp(object param)
        {
            this.data.warNoticeRp.SetActive(RedPointTipsData.HasRedPoint(1323));
        }

        /// <summary>
        /// param must be a bool. When true and system 1295 is open: inside the throttle window the
        /// call is deferred via needRefresh; otherwise a new window starts and the button is shown,
        /// with its red point updated only when m_ifShow is set and the list is non-empty.
        /// Otherwise the button is hidden. Every path except the deferral relays both grids.
        /// </summary>
        private void ShowBecomeStrBtn(object param)
        {
            if ((bool)param && SystemOpenUtil.CheckUIDOpen("1295"))
            {
                if (!this.canRefresh)
                {
                    this.needRefresh = true;
                    return;
                }
                this.BeginTimeCountCor(param);
                if (this.becomeStrongPanel.m_ifShow)
                {
                    Dictionary<int, string> itemData = this.GetBecomeStrongItemData();
                    if (itemData.Count > 0)
                    {
                        GameObjectExpand.AFShow(this.data.becomeStrongbutton);
                        this.SetBecomeStrongButtonRedPoint(itemData);
                    }
                    else
                    {
                        // An empty list leaves the red point as it was.
                        GameObjectExpand.AFShow(this.data.becomeStrongbutton);
                    }
                }
                else
                {
                    GameObjectExpand.AFShow(this.data.becomeStrongbutton);
                }
            }
            else
            {
                GameObjectExpand.AFHide(this.data.becomeStrongbutton);
            }
            this.data.rightDown_grid.Reposition();
            this.data.rightDwon2_grid.Reposition();
        }

        /// <summary>
        /// The alert is the unlock level followed by one of two tip texts: one for _t_type 1 with
        /// _t_active_way 1, the other for every other combination.
        /// </summary>
        private void ShowOpenTip(string uid)
        {
            system_openDB openDef = SystemOpenUtil.GetSystemOpenDef(uid);
            if (openDef._t_type == 1 && openDef._t_active_way == 1)
            {
                Global.Alert(openDef._t_level_active.ToString() + Global.GetTip("D_C_L_10734"), false);
                return;
            }
            Global.Alert(openDef._t_level_active.ToString() + Global.GetTip("D_C_L_10735"), false);
        }

        /// <summary>
        /// Shows the button if nation data reports a possible war, or if the list holds any
        /// announcement with attackCountryId above 0, any guild entry, or GuildDomainWarCanReq ==
        /// 1. The !isHaveWarNotic guards only skip checks once it is true, so the result is an OR.
        /// A null or other-typed param leaves IsCanWar as the only test.
        /// </summary>
        private void ShowWarNoticeButton(object param = null)
        {
            this.isHaveWarNotic = false;
            s_c_country_declareWar_list warList = param as s_c_country_declareWar_list;
            if (ModelManager.Instance.Get<NationSystemPanelViewData>().IsCanWar())
            {
                this.isHaveWarNotic = true;
            }
            if (warList != null)
            {
                if (warList.announce != null && warList.announce.attackCountryId > 0)
                {
                    this.isHaveWarNotic = true;
                }
                if (!this.isHaveWarNotic && warList.allyAnnounce != null && warList.allyAnnounce.attackCountryId > 0)
                {
                    this.isHaveWarNotic = true;
                }
                if (warList.campWarAnnounce != null && warList.campWarAnnounce.attackCountryId > 0)
                {
                    this.isHaveWarNotic = true;
                }
                if (!this.isHaveWarNotic && warList.allycampWarAnnounce != null && warList.allycampWarAnnounce.attackCountryId > 0)
                {
                    this.isHaveWarNotic = true;
                }
                if (!this.isHaveWarNotic && warList.guildList != null && warList.guildList.Count > 0)
                {
                    this.isHaveWarNotic = true;
                }
                if (!this.isHaveWarNotic && warList.escortAnnounce != null && warList.escortAnnounce.attackCountryId > 0)
                {
                    this.isHaveWarNotic = true;
                }
                if (!this.isHaveWarNotic && warList.allyEscortAnnounce != null && warList.allyEscortAnnounce.attackCountryId > 0)
                {
                    this.isHaveWarNotic = true;
                }
                if (!this.isHaveWarNotic && warList.GuildDomainWarCanReq == 1)
                {
                    this.isHaveWarNotic = true;
                }
            }
            if (this.isHaveWarNotic)
            {
                GameObjectExpand.AFShow(this.data.warNoticeButton);
                return;
            }
            GameObjectExpand.AFHide(this.data.warNoticeButton);
        }

        /// <summary>
        /// XluaAddButton runs before InitButtonNew, so it runs before the buttons, the open checks
        /// and the load-finished message.
        /// </summary>
        private void Start(object param)
        {
            this.XluaAddButton();
            this.InitButtonNew();
        }

        /// <summary>
        /// Toggles from nowShowButton; a click during the lock still plays the sound, but the
        /// switch is dropped.
        /// </summary>
        public void SwitchButtons(object param)
        {
            Global.OpenCloseSound();
            this.LogicShowButtons(!this.nowShowButton);
        }

        /// <summary>
        /// While canRefresh is false, ShowBecomeStrBtn only records needRefresh. After one second a
        /// single deferred call is replayed with the param that opened the window, so any number of
        /// requests in that second collapse into one.
        /// </summary>
        private IEnumerator TimeCountCor(object param)
        {
            this.canRefresh = false;
            yield return WaitForSecondsCache.WaitForSeconds_1;
            this.canRefresh = true;
            if (this.needRefresh)
            {
                this.needRefresh = false;
                this.ShowBecomeStrBtn(param);
            }
        }

        /// <summary>
        /// Counts closeTime down by frame time; crossing zero hides the buttons once, then the
        /// check stops because closeTime is no longer positive. E.g. 30 s at 60 fps takes about
        /// 1800 calls.
        /// </summary>
        private void Update()
        {
            if (this.closeTime > 0f)
            {
                this.closeTime -= Time.deltaTime;
                if (this.closeTime <= 0f)
                {
                    this.LogicShowButtons(false);
                }
            }
        }

        /// <summary>
        /// Convert.ToBoolean accepts a bool, a number (non-zero is true) or a "True"/"False"
        /// string, and turns null into false.
        /// </summary>
        private void UpdateAssistanceRp(object param)
        {
            this.data.AssistanceRp.SetActive(Convert.ToBoolean(param));
        }

        /// <summary>
        /// Re-runs the open check for system 1323 whenever this message arrives.
        /// </summary>
        private void UpdateWarNoticOpen(object param)
        {
            SystemOpenUtil.CheckSystemOpen(1323);
        }

        private void XluaAddButton()
        {
        }

        private void XluaAddSetStrongDicState()
        {
        }
    }
}
