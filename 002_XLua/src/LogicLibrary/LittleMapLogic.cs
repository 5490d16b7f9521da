/*
 * Drives the small-map corner of the game HUD: the map name and country icon, the player's
 * coordinates, the channel (line) list, a dungeon countdown, the leave, team and blessing buttons,
 * and the seven-day task preview. All entry points are handlers registered with MsgDispatch in the
 * constructor, either by string event name or by numeric message id. The LittleMapData view
 * arrives through the "littleMap_Awake" message and is dereferenced by nearly every other handler,
 * so that message has to come first. On each map entry, Process_MAP_ENTER rebuilds the per-map
 * flags (needShowLeave, needShowBigNewEvent, needShowBossBtn) from the mapinfoDB row, and
 * SwithcRightDown later reapplies them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Codes.Elnevan.IntVectors;
using DataLibrary;
using static GarteRel.StaticData;
using UnityEngine;
using XLua;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// xLua's Hotfix attribute marks the class for injection, so its methods can be replaced from
    /// Lua at runtime.
    /// </summary>
    [Hotfix]
    public class LittleMapLogic
    {
        /// <summary>
        /// The view component handed over by the Awake message; it also hosts the coroutines this
        /// class starts.
        /// </summary>
        private LittleMapData littleMap;

        /// <summary>
        /// Set by CheckMapNeedShowLeave from the map row's _show_leave; SwithcRightDown reads it to
        /// restore the leave button after the right-down area is switched back.
        /// </summary>
        private bool needShowLeave = false;

        /// <summary>
        /// False only on maps whose _show_leave is 1; this decides whether the big-event block is
        /// placed on screen or pushed away.
        /// </summary>
        private bool needShowBigNewEvent = true;

        /// <summary>
        /// Hiding is done by moving transforms to this far horizontal offset rather than
        /// deactivating them, so child state survives a hide.
        /// </summary>
        private Vector3 horFarVec = new Vector3(99999, 0);

        /// <summary>
        /// Far vertical offset used the same way for the leave button and the top-tips panel.
        /// </summary>
        private Vector3 verFarVec = new Vector3(0, 99999);

        /// <summary>
        /// Mirrors the map row's _needShowBossBtn == 1; when true, ChangeIconState leaves the icon
        /// object parent on screen while the other icons are moved away.
        /// </summary>
        private bool needShowBossBtn = false;

        /// <summary>
        /// Toggled with F8 in Update; picks between whole-number and three-decimal coordinate text.
        /// </summary>
        private bool showFloatPos;

        /// <summary>
        /// Each registration here is removed again in OnDestroy with the same key and handler, so
        /// any handler added or renamed must be changed in both places.
        /// </summary>
        public LittleMapLogic()
        {
            MsgDispatch.AddListener("littleMap_Awake", Awake);
            MsgDispatch.AddListener("littleMap_OnEnable", OnEnable);
            MsgDispatch.AddListener("littleMap_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("littleMap_OnClickOpenMap", OnClickOpenMap);
            MsgDispatch.AddListener("littleMap_ShowLines", ShowLineList);
            MsgDispatch.AddListener("littleMap_ClickLeaveButton", ClickLeaveButton);
            MsgDispatch.AddListener("littleMap_PickUpMapPanel", PickUpMapPanel);
            MsgDispatch.AddListener("littleMap_ZhuFuButton", ZhuFuButton);
            MsgDispatch.AddListener("littleMap_ShowHideAllIcon", ShowHideAllIcon);
            MsgDispatch.AddListener("littleMap_ClickLeaveGoToMainCityBtn", ClickLeaveGoToMainCityBtn);
            MsgDispatch.AddListener("leaveDianFeng", HideTime);
            MsgDispatch.AddListener("DianFengPanelData_CountDown", SetUpDate_DFTime);

            MsgDispatch.AddListener(204, Process_FB_COUNT_DOWN);
            MsgDispatch.AddListener(1075, ShowMapLine);
            MsgDispatch.AddListener(1071, Process_MAP_ENTER);
            MsgDispatch.AddListener(LocalMsgType.VDMLOADOK, processVDMOK);
            MsgDispatch.AddListener(LocalMsgType.SWITCH_RIGHT_DOWN, SwithcRightDown);
            MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, BackLoginOrSelectCharacter);
            MsgDispatch.AddListener(LocalMsgType.BACKSELECTCHAR, BackLoginOrSelectCharacter);
            MsgDispatch.AddListener(LocalMsgType.CHANGE_FUNCTION_PREVIEW_ACTIVE, OnFunctionPreviewActiveHandle);
            MsgDispatch.AddListener("QitianLe_PanelInfo", QitianLe_PanelInfo);
            MsgDispatch.AddListener("QitianLe_UpdatePanelInfo", QitianLe_UpdatePanelInfo);
        }

        /// <summary>
        /// Precondition for every other handler: param must be the LittleMapData view, or the cast
        /// throws. It also creates the function preview widget and takes a pooled 3D model holder
        /// with rotation turned off.
        /// </summary>
        void Awake(object param)
        {
            littleMap = (LittleMapData) param;

            NewFunctionPreview();
            sevenDayFunModel = UI3DModelMgr.Pool(littleMap.sevenDayFunModel_spr.gameObject);
            sevenDayFunModel.SetRotateStatus(false);
        }

        /// <summary>
        /// Refreshes the seven-day task strip each time the view is re-enabled, because task data
        /// may have changed while it was hidden.
        /// </summary>
        private void OnEnable(object param)
        {
            CheckSevenDayFunData();
        }

        /// <summary>
        /// Unregisters exactly the set added in the constructor, including this handler itself, so
        /// no message reaches this instance after the view is gone.
        /// </summary>
        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("littleMap_Awake", Awake);
            MsgDispatch.RemoveListener("littleMap_OnEnable", OnEnable);
            MsgDispatch.RemoveListener("littleMap_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("littleMap_OnClickOpenMap", OnClickOpenMap);
            MsgDispatch.RemoveListener("littleMap_ShowLines", ShowLineList);
            MsgDispatch.RemoveListener("littleMap_ClickLeaveButton", ClickLeaveButton);
            MsgDispatch.RemoveListener("littleMap_PickUpMapPanel", PickUpMapPanel);
            MsgDispatch.RemoveListener("littleMap_ZhuFuButton", ZhuFuButton);
            MsgDispatch.RemoveListener("littleMap_ShowHideAllIcon", ShowHideAllIcon);
            MsgDispatch.RemoveListener("littleMap_ClickLeaveGoToMainCityBtn", ClickLeaveGoToMainCityBtn);
            MsgDispatch.RemoveListener("leaveDianFeng", HideTime);
            MsgDispatch.RemoveListener("DianFengPanelData_CountDown", SetUpDate_DFTime);

            MsgDispatch.RemoveListener(204, Process_FB_COUNT_DOWN);
            MsgDispatch.RemoveListener(1075, ShowMapLine);
            MsgDispatch.RemoveListener(1071, Process_MAP_ENTER);
            MsgDispatch.RemoveListener(LocalMsgType.VDMLOADOK, processVDMOK);
            MsgDispatch.RemoveListener(LocalMsgType.SWITCH_RIGHT_DOWN, SwithcRightDown);
            MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN, BackLoginOrSelectCharacter);
            MsgDispatch.RemoveListener(LocalMsgType.BACKSELECTCHAR, BackLoginOrSelectCharacter);
            MsgDispatch.RemoveListener(LocalMsgType.CHANGE_FUNCTION_PREVIEW_ACTIVE, OnFunctionPreviewActiveHandle);
            MsgDispatch.RemoveListener("QitianLe_PanelInfo", QitianLe_PanelInfo);
            MsgDispatch.RemoveListener("QitianLe_UpdatePanelInfo", QitianLe_UpdatePanelInfo);
        }

        /// <summary>
        /// Item views are created lazily and then reused; they are hidden rather than destroyed, so
        /// the list only grows.
        /// </summary>
        private List<SevenDaySampleItemView> sevenDayItemViewList = new List<SevenDaySampleItemView>();

        /// <summary>
        /// The strip is shown only when there is at least one task and the mini-task controller is
        /// active. At most two tasks get a view (the loop breaks at i == 2). Missing views are
        /// created from the prefab; existing ones are reshown and re-initialised. Views from index
        /// taskList.Count onward are then hidden. For example, with one task and two views, view 0
        /// gets the task and view 1 is hidden. With no activity data or no sevenDayFunInfo, the
        /// strip is simply hidden.
        /// </summary>
        void CheckSevenDayFunData()
        {
            var actData = ModelManager.Instance.Get<WonderfulActivityViewData>();
            if (actData != null && actData.sevenDayFunInfo != null)
            {
                if(actData.sevenDayFunInfo.taskList.Count == 0 || Global.uiMsgReceive._MiniTaskController.gameObject.activeSelf == false)
                {
                    littleMap.CheckShowSevenDayUI(false);
                }
                else
                {
                    littleMap.CheckShowSevenDayUI(true);
                }
                for (int i = 0; i < actData.sevenDayFunInfo.taskList.Count; i++)
                {
                    if (i == 2)
                    {
                        break;
                    }

                    // An index past the current list means no view exists yet for this slot, so
                    // one is added under the grid.
                    if (i >= sevenDayItemViewList.Count)
                    {
                        var item = Global.AddWidget<SevenDaySampleItemView>(littleMap.sevenDayFun_grid.transform, littleMap.SevenDaySampleItem_pref);
                        sevenDayItemViewList.Add(item);
                    }
                    else
                    {
                        sevenDayItemViewList[i].gameObject.AFShow();
                    }

                    sevenDayItemViewList[i].InitData(actData.sevenDayFunInfo.taskList[i]);
                    // The grid is repositioned after each item so the layout accounts for newly
                    // added or reshown views.
                    littleMap.sevenDayFun_grid.Reposition();
                }
                // Starts at the task count, not at 2, so views are hidden only when there are
                // fewer tasks than views.
                for (int i = actData.sevenDayFunInfo.taskList.Count; i < sevenDayItemViewList.Count; i++)
                {
                    sevenDayItemViewList[i].gameObject.AFHide();
                }
            }
            else
            {
                littleMap.CheckShowSevenDayUI(false);
            }
        }

        /// <summary>
        /// Pooled model holder taken in Awake; the load below is skipped while it is null.
        /// </summary>
        private UI3DModel sevenDayFunModel;
        /// <summary>
        /// Id of the model currently loaded, so the same model is not loaded twice.
        /// </summary>
        private int curSevenDayFunModelId;

        /// <summary>
        /// Reads row 1 of the seven-day public table and splits its _model string on ';'. Field 0
        /// is a pet id whose _modelID is loaded; field 1 is a scale in hundredths; fields 2–4 are
        /// the position and 5–7 the rotation. For "7;150;0;1;0;0;180;0", the scale is 1.5, the
        /// position (0,1,0) and the rotation (0,180,0). A field that fails to parse falls back to 0
        /// through AFToFloat.
        /// </summary>
        private void ShowSevenDayFunModel()
        {
            var sevenDayBbj = JsonDB.Get_QiTianLePublicDB(1);
            if (sevenDayBbj == null)
            {
                return;
            }

            var modelStr = sevenDayBbj._model.Split(';');
            var modelDb = JsonDB.Get_pet_baseDB(int.Parse(modelStr[0]));
            if (modelDb != null)
            {
                // Returning early when the id matches avoids reloading the model that is already
                // shown.
                if (curSevenDayFunModelId == modelDb._modelID)
                {
                    return;
                }
            }
            if (sevenDayFunModel != null)
            {
                curSevenDayFunModelId = modelDb._modelID;
                PlayerSculptParam param = new PlayerSculptParam();
                param.systemUId = 13310201;
                param.instanceID = curSevenDayFunModelId;
                param.centerSprite = littleMap.sevenDayFunModel_spr;
                param.scale = StringExpand.AFToFloat(modelStr[1], 0f) / 100;
                param.pos = new Vector3(StringExpand.AFToFloat(modelStr[2], 0f), StringExpand.AFToFloat(modelStr[3], 0f),
                    StringExpand.AFToFloat(modelStr[4], 0f));
                param.modelRotate = new Vector3(StringExpand.AFToFloat(modelStr[5], 0f), StringExpand.AFToFloat(modelStr[6], 0f),
                    StringExpand.AFToFloat(modelStr[7], 0f));
                // Gender and job come from the main character and are passed along with the sculpt
                // parameters.
                param.gender = Global.mInterClient.mMainCharacter.mGender;
                param.job = Global.mInterClient.mMainCharacter.mJob;

                sevenDayFunModel.LoadOtherModel(param);
            }
        }

        /// <summary>
        /// Instantiates the preview prefab under systemOpen_tf and stores the instance back on the
        /// view so other code can reach it.
        /// </summary>
        private void NewFunctionPreview()
        {
            littleMap.newFunctionPreviewData = Global.AddWidget<NewFunctionPreviewData>(littleMap.systemOpen_tf, littleMap.newFunctionPreviewPrefab);
        }

        /// <summary>
        /// On going back to login or character select, closes the team-invite popup and turns the
        /// leave button off, so neither carries over into the next session.
        /// </summary>
        void BackLoginOrSelectCharacter(object param)
        {
            if (littleMap.ZuDuiYaoQing.activeSelf)
                littleMap.ZuDuiYaoQing.AFHide();
            littleMap.SetLeaveBtnState(false);
        }

        /// <summary>
        /// Runs after map data has loaded. The country icon is hidden first and shown again only
        /// when both the map row and its country row exist. A map whose row has _needShowBossBtn ==
        /// 1 and _show_leave == 2 also pops an entry alert that carries the map name.
        /// </summary>
        private void processVDMOK(object param)
        {

            if (Global.mInterClient != null && Global.mInterClient.mMap != null)
            {
                littleMap.mapCountryIcon.gameObject.SetActive(false);
                mapinfoDB MapDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
                if (MapDB != null)
                {
                    country_baseDB counttityDb = JsonDB.Get_country_baseDB(MapDB._county);
                    if (counttityDb != null)
                    {
                        string countryName = counttityDb._name + "-";
                        littleMap.mapCountryIcon.spriteName = Global.GetCountryIconName(MapDB._county);
                        // MakePixelPerfect resizes the sprite to its new atlas image, since
                        // country icons can differ in size.
                        littleMap.mapCountryIcon.MakePixelPerfect();
                        littleMap.mapCountryIcon.gameObject.SetActive(true);
                    }

                    if (MapDB._needShowBossBtn == 1 && MapDB._show_leave == 2)
                    {
                        Global.Alert(Global.GetTip("EnterBossMap", Global.mInterClient.mMap.mName));
                    }
                }

                littleMap.Label_MapName.text = Global.mInterClient.mMap.mName;
            }
        }

        /// <summary>
        /// Static, so the cache is shared by every instance; it is keyed by integer-truncated X/Z,
        /// so all positions within the same whole-unit cell share one entry.
        /// </summary>
        private static Dictionary<Vector2i, string> _coordinateStringCache = new Dictionary<Vector2i, string>();
        /// <summary>
        /// Writes the target's X and Z as "x,z" text. A cached string is reused when its form (with
        /// or without a '.') matches the current F8 mode. Otherwise the text is rebuilt for this
        /// call without changing the cache. A cache miss builds the string in the current mode and
        /// stores it. For example, at (12.7, 30.2) in integer mode the key is (12,30) and the text
        /// is "12,30". With no target, the coordinate text, map name and country icon are all
        /// cleared.
        /// </summary>
        private void UpdatePosition()
        {
            if (DisplayMap.mTarget != null)
            {
                Vector2i vector = new Vector2i((int)DisplayMap.mTarget.GetTransformX(), (int)DisplayMap.mTarget.GetTransformZ());
                string posStr;
                if (_coordinateStringCache.TryGetValue(vector, out posStr))
                {
                    if (showFloatPos && !posStr.Contains("."))
                    {
                        posStr = DisplayMap.mTarget.GetTransformX().ToString("f3") + "," + DisplayMap.mTarget.GetTransformZ().ToString("f3");
                    }
                    else if (!showFloatPos && posStr.Contains("."))
                    {
                        posStr = (int)DisplayMap.mTarget.GetTransformX() + "," + (int)DisplayMap.mTarget.GetTransformZ();
                    }
                }
                else
                {
                    if (showFloatPos)
                    {
                        posStr = DisplayMap.mTarget.GetTransformX().ToString("f3") + "," + DisplayMap.mTarget.GetTransformZ().ToString("f3");
                    }
                    else
                    {
                        posStr = (int)DisplayMap.mTarget.GetTransformX() + "," + (int)DisplayMap.mTarget.GetTransformZ();
                    }
                    _coordinateStringCache.Add(vector, posStr);
                }
                littleMap.Label_Coordinate.text = posStr;
            }
            else
            {
                littleMap.Label_Coordinate.text = "";
                littleMap.Label_MapName.text = "";
                littleMap.mapCountryIcon.gameObject.SetActive(false);
            }

        }

        /// <summary>
        /// Time accumulated since the last coordinate refresh; reset to 0 once it passes 0.2
        /// seconds.
        /// </summary>
        private float timeUpdatePosition;

        /// <summary>
        /// Current x of the line list slide: 16 means open and 150 means closed. ShowLineList flips
        /// it, and Process_MAP_ENTER resets it to 150.
        /// </summary>
        private int AnimX = 150;

        /// <summary>
        /// Throttles UpdatePosition to about five refreshes a second instead of every frame. F8
        /// flips between float and integer coordinate text, and the change shows at the next
        /// refresh.
        /// </summary>
        void Update()
        {
            timeUpdatePosition += Time.deltaTime;
            if (timeUpdatePosition > 0.2f)
            {
                timeUpdatePosition = 0;
                UpdatePosition();
            }


            if (Input.GetKeyDown(KeyCode.F8))
            {
                showFloatPos = !showFloatPos;
            }
        }

        /// <summary>
        /// Handles the server's line population list; param must be a List&lt;int&gt; with one head
        /// count per line. Existing line items are destroyed so ShowLineList rebuilds them with
        /// fresh counts. The line panel is shown only when the map row's _show_line is 1. The entry
        /// at index mLine - 1 fills the current-line widget; for example, with mLine 2 it reads
        /// index 1. Any exception is caught and discarded, leaving whatever was already updated.
        /// </summary>
        private void ShowMapLine(object param)
        {
            try
            {
                littleMap.CloseBj.SetActive(false);
                NGUITools.DestroyChildren(littleMap.mLineParent);
                mapinfoDB mapDB = JsonDB.Get_mapinfoDB(Global.GetMapID());
                int showLine = 0;
                if (mapDB != null)
                {
                    showLine = mapDB._show_line;
                }

                bool show = showLine == 1;
                if (littleMap.mLinePanel.activeSelf != show)
                {
                    littleMap.mLinePanel.SetActive(show);
                    SetMapNameLabel();
                }

                mLinePeopleList.Clear();
                mLinePeopleList = (List<int>) param;
                int LineCount = mLinePeopleList.Count;
                for (int i = 0; i < LineCount; i++)
                {
                    if (i + 1 == Global.mInterClient.mMap.mLine)
                    {
                        Dictionary<string, object> curData = new Dictionary<string, object>();
                        curData.Add("line", Global.mInterClient.mMap.mLine);
                        curData.Add("people", mLinePeopleList[i]);
                        littleMap.mCurLineData.InitData(curData);
                        break;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Head counts per line from the last ShowMapLine message, used when ShowLineList builds
        /// the item list.
        /// </summary>
        List<int> mLinePeopleList = new List<int>();

        /// <summary>
        /// Each call flips the list between open (x 16) and closed (x 150), tweening the items to
        /// (AnimX, -26) and the background to (AnimX - 58, -7) over 0.2 seconds. Items are built
        /// only when the parent has no children, that is, after ShowMapLine cleared them. Item i is
        /// named i+1 and placed 33 units below the one before. With three lines, the items sit at y
        /// 0, -33 and -66, and the background height is 3*33+5 = 104.
        /// </summary>
        public void ShowLineList(object param)
        {
            if (AnimX == 16)
            {
                AnimX = 150;
            }
            else
            {
                AnimX = 16;
            }
            TweenPosition.Begin(littleMap.mLineParent.gameObject, 0.2f, new Vector3(AnimX, -26));
            TweenPosition.Begin(littleMap.mLineBg.gameObject, 0.2f, new Vector3(AnimX - 58, -7));
            littleMap.CloseBj.SetActive(!littleMap.CloseBj.activeInHierarchy);

            if (littleMap.mLineParent.childCount == 0)
            {
                for (int i = 0; i < mLinePeopleList.Count; i++)
                {
                    LineItemData LineItem = UnityEngine.Object.Instantiate<LineItemData>(littleMap.mLineItem);
                    LineItem.transform.parent = littleMap.mLineParent;
                    LineItem.transform.localPosition = new Vector3(0, -33 * i);
                    LineItem.transform.localScale = Vector3.one;
                    LineItem.name = (i + 1).ToString();

                    Dictionary<string, object> curData = new Dictionary<string, object>();
                    curData.Add("line", i + 1);
                    curData.Add("people", mLinePeopleList[i]);
                    LineItem.InitData(curData);
                }

                littleMap.mLineBg.height = mLinePeopleList.Count * 33 + 5;
            }
        }

        private void SetMapNameLabel()
        {
        }

        /// <summary>
        /// True while the top-right icon area is expanded; toggled or set by PickUpMapPanel and
        /// read by ShowHideAllIcon to skip calls that would change nothing.
        /// </summary>
        private bool ShowRightTop = true;

        /// <summary>
        /// Whole seconds elapsed since historyTime, recomputed on every coroutine pass and exposed
        /// through GetDownTime.
        /// </summary>
        private int downtime = 0;

        /// <summary>
        /// The single running countdown coroutine; the dungeon and peak-battle countdowns share it,
        /// so starting either one stops the other first.
        /// </summary>
        private Coroutine CorUpDate_FBTime;

        /// <summary>
        /// The last limittime received from the dungeon countdown message, exposed through
        /// GetLimitTime; the peak-battle countdown does not update it.
        /// </summary>
        private int timeLeft;

        /// <summary>
        /// 处理副本倒计时
        /// </summary>
        /// <param name="param"></param>
        private void Process_FB_COUNT_DOWN(object param)
        {
            // param must be a dictionary whose "limittime" entry is a boxed int, or the casts
            // throw. 999999999 is treated as no limit and shows the all-day text. A positive value
            // records now as the start and restarts the countdown coroutine. Zero or a negative
            // value hides the timer background.
            Dictionary<object, object> dict = (Dictionary<object, object>)param;
            limittime = (int)dict["limittime"];
            timeLeft = limittime;

            if (limittime == 999999999)
            {
                //非限时副本
                SetAllDayOpen();
                return;
            }

            if (limittime > 0)
            {
                historyTime = System.DateTime.Now;
                if (CorUpDate_FBTime != null)
                {
                    littleMap.StopCoroutine(CorUpDate_FBTime);
                }
                CorUpDate_FBTime = littleMap.StartCoroutine(UpDate_FBTime());
                return;
            }
            littleMap.fuBenTimeBg_go.AFHide();
        }

        /// <summary>
        /// Total seconds allowed for the current countdown, written by both countdown handlers.
        /// </summary>
        private int limittime;
        private int lefttime;
        private int hour;

        private int min;

        private int sec;

        private string displayhour;

        private string displaymin;

        private string displaysec;

        /// <summary>
        /// Wall-clock start of the current countdown; elapsed time is measured from here with
        /// DateTime.Now, not with game time.
        /// </summary>
        private System.DateTime historyTime;

        private System.DateTime currentTime;

        private System.TimeSpan ts;

        /// <summary>
        /// Each frame it recomputes the elapsed seconds from the TimeSpan parts, which drops
        /// milliseconds: 1h 2m 5.7s gives 3725. While the limit is not exceeded, it shows the
        /// remaining time as HH:MM:SS, or MM:SS when the hours are zero. A remaining 3725 shows as
        /// "01:02:05", and 125 as "02:05". Once the elapsed time passes the limit, it turns the
        /// leave button off and ends.
        /// </summary>
        IEnumerator UpDate_FBTime()
        {
            littleMap.SetLeaveBtnState(true);
            littleMap.fubenTime.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.white_light_1);
            while (true)
            {
                currentTime = System.DateTime.Now;
                ts = currentTime - historyTime;

                downtime = ts.Days * 86400;

                downtime = downtime + ts.Hours * 3600;

                downtime = downtime + ts.Minutes * 60;

                downtime = downtime + ts.Seconds;

                if (limittime >= downtime)
                {
                    // This compares the lefttime from the previous pass, since lefttime is
                    // recomputed below. Under 10 seconds the label turns red and blinks, and the
                    // two half-second waits make each pass last about a second.
                    if (lefttime < 10)
                    {
                        littleMap.fubenTime.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.red_light_4);
                        littleMap.fubenTime.gameObject.AFShow();
                        yield return new WaitForSeconds(0.5f);
                        littleMap.fubenTime.gameObject.AFHide();
                        yield return new WaitForSeconds(0.5f);

                    }
                    else
                    {
                        littleMap.fubenTime.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.white_light_1);
                        littleMap.fubenTime.gameObject.AFShow();
                    }

                    lefttime = limittime - downtime;

                    // Minutes come from the remainder after whole hours; hours are not wrapped at
                    // 24, so the hour text can grow past two digits.
                    min = (lefttime % 3600) / 60;

                    hour = (lefttime) / 3600;

                    sec = lefttime % 60;

                    if (hour < 10)
                    {
                        displayhour = "0" + hour.ToString();
                    }
                    else
                    {
                        displayhour = hour.ToString();
                    }
                    if (min < 10)
                    {
                        displaymin = "0" + min.ToString();
                    }
                    else
                    {
                        displaymin = min.ToString();
                    }
                    if (sec < 10)
                    {
                        displaysec = "0" + sec.ToString();
                    }
                    else
                    {
                        displaysec = sec.ToString();
                    }

                    if (displayhour != "00")
                    {
                        littleMap.fubenTime.text = displayhour + ":" + displaymin + ":" + displaysec;
                    }
                    else
                    {
                        littleMap.fubenTime.text = displaymin + ":" + displaysec;
                    }

                    // Reaching zero calls CountDownEnd, but the loop keeps running until the
                    // elapsed time exceeds limittime, one second later.
                    if (lefttime <= 0)
                    {
                        CountDownEnd();
                    }
                }
                else
                {
                    littleMap.SetLeaveBtnState(false);
                    littleMap.fubenTime.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.white_light_1);
                    break;
                }

                yield return null;
            }
        }

        /// <summary>
        /// Returns the limit from the most recent dungeon countdown message, not the time
        /// remaining.
        /// </summary>
        public int GetLimitTime()
        {
            return timeLeft;
        }

        private void CountDownEnd()
        {
        }

        /// <summary>
        /// Returns the elapsed seconds last computed by the countdown coroutine; it keeps its last
        /// value after the coroutine ends.
        /// </summary>
        public int GetDownTime()
        {
            return downtime;
        }

        /// <summary>
        /// Used for the no-limit sentinel: it shows a fixed tip text in place of a clock and
        /// enables the leave button without starting the coroutine.
        /// </summary>
        private void SetAllDayOpen()
        {
            littleMap.fubenTime.text = Global.GetTip("U_A_I_2");
            littleMap.fubenTime.gameObject.AFShow();
            littleMap.SetLeaveBtnState(true);
        }

        /// <summary>
        /// The map row's _leave_tip picks what happens: 0 leaves at once, 1–3 open a confirmation
        /// with a different tip each, and any other value goes to XluaClickLeaveButton. A map with
        /// no row leaves directly.
        /// </summary>
        private void ClickLeaveButton(object param)
        {
            mapinfoDB mapDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            if (mapDB != null)
            {
                if (mapDB._leave_tip == 0)
                {
                    SureLeaveFB();
                }
                else if (mapDB._leave_tip == 1)
                {
                    OpenTips(Global.GetTip("TIP_LEAVE_COPY"));
                }
                else if (mapDB._leave_tip == 2)
                {
                    OpenTips(Global.GetTip("TIP_LEAVE_FAIL_COPY"));
                }
                else if (mapDB._leave_tip == 3)
                {
                    OpenTips(Global.GetTip("TIP_LEAVE_FAIL_SLAVE_PASS"));
                }
                else
                {
                    XluaClickLeaveButton(param);
                }
            }
            else
            {
                SureLeaveFB();
            }
        }

        private void XluaClickLeaveButton(object param)
        {
        }

        /// <summary>
        /// Builds a two-button confirm window titled with a common tip; only the right button has a
        /// callback, SureLeaveFB, so cancelling does nothing.
        /// </summary>
        private void OpenTips(string msg)
        {

            TipParam data = new TipParam();
            data.Title = Global.GetTip("A_U_G_P_L_10119");
            data.Text = msg;
            data.LButtonFont = Global.GetTip("C_cancel2");
            data.RButtonFont = Global.GetTip("Sure_tip2");
            data.RCallBack = SureLeaveFB;
            data.TextPivot = UIWidget.Pivot.Center;
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, data, false);
        }

        /// <summary>
        /// Both branches send the same Fly request. On maps other than "dfdj" and "dqz", pathing
        /// state, cross-server auto state and the target's movement are cleared first, so the
        /// player does not resume walking after the fly. The dungeon name is then cleared. If a
        /// FactionBattlePanelView exists and its ControlShow is active, that is hidden as well.
        /// </summary>
        private void SureLeaveFB()
        {
            LoggerHelper.Debug("离开地图---》" + Global.mInterClient.mMap.mMap_ID);
            if (Global.mInterClient.mMap.mMap_ID.Equals("dfdj") || Global.mInterClient.mMap.mMap_ID.Equals("dqz"))
            {
                Global.mInterClient.Fly("any", 0, 0, 1, "", 10);
            }
            else
            {
                DisplayMap.mContinuFindRoud = "";
                DisplayMap.lastEnermyCountryLoadData.Reset();
                DisplayMap.mIsCrossAuto = false;
                DisplayMap.mTarget.StopMove();
                Global.mInterClient.Fly("any", 0, 0, 1, "", 10);
            }
            InstanceDungeonViewData.InstanceDungeonName = "";
            if (UnityEngine.Object.FindObjectOfType<FactionBattlePanelView>() != null) // 公会战China jing中
                if (UnityEngine.Object.FindObjectOfType<FactionBattlePanelView>().ControlShow.activeSelf == true)
                {
                    UnityEngine.Object.FindObjectOfType<FactionBattlePanelView>().ControlShow.SetActive(false);
                }
        }

        /// <summary>
        /// Finds the capital-city entry for the player's nation: a world-map row whose _srcmapid
        /// starts with "zc" and is under four characters, taking the first match in dictionary
        /// order. Below the row's _need_level it shows an alert with the needed level. Otherwise it
        /// turns auto-fight off when that state is 1, records the target map name, and flies there.
        /// Nothing happens when there is no match or no target.
        /// </summary>
        private void ClickLeaveGoToMainCityBtn(object param)
        {
            worldmapDB mCityMap = null;
            foreach (var vConfig in JsonDB.worldmapDBDict.Values)
            {
                if (vConfig._srcmapid.StartsWith("zc") && vConfig._srcmapid.Length < 4 && vConfig._in_country == Global.mInterClient.mMainCharacter.mNation)
                {
                    mCityMap = vConfig;
                    break;
                }
            }

            if (mCityMap != null && DisplayMap.mTarget != null)
            {
                if (Global.mInterClient.mMainCharacter.mLevel < mCityMap._need_level)
                {
                    Global.Alert(Global.GetTip("L_M_L_10821") + Global.GetTotalLevelString(mCityMap._need_level, true, false, false));
                }
                else
                {
                    if (DisplayMap.mAutoFightState == 1)
                    {
                        MsgDispatch.SendMsg("hook", false, true);
                    }
                    UIMsgReceive.instance.mNpcMapFlyName = mCityMap._srcmapid;
                    DisplayMap.mTarget.Fly(new FlyParam(mCityMap._srcmapid, 0, 0, 0, "", -100));
                }
            }
        }

        /// <summary>
        /// Holds a coroutine handle for the delayed boss-head messages sent by ShowBossHead.
        /// </summary>
        private Coroutine bossHeadCor;

        /// <summary>
        /// Waits the given number of seconds, then sends either the show or the close message for
        /// the boss head panel.
        /// </summary>
        IEnumerator ShowBossHead(float time, bool show)
        {
            yield return new WaitForSeconds(time);
            if (show)
            {
                MsgDispatch.SendMsg("LeftTopController_BossHeadActive", null, true);
            }
            else
            {
                MsgDispatch.SendMsg("LeftTopController_CloseBossHead", null, true);
            }
        }

        /// <summary>
        /// A string field initialised to "0".
        /// </summary>
        private string MaxPoint = "0";

        /// <summary>
        /// Tells other code whether the top-right icon area is currently expanded.
        /// </summary>
        public bool GetShowRightTop()
        {
            return ShowRightTop;
        }

        /// <summary>
        /// param must be a bool. PickUpMapPanel is called only when the requested state differs, so
        /// repeated requests do not restart the arrow tween or re-broadcast. ShowAllIcons and
        /// PickUpAllIcons reach this method through the same message.
        /// </summary>
        private void ShowHideAllIcon(object param)
        {
            var param1 = (bool) param;
            if (param1 != ShowRightTop)
                PickUpMapPanel(param1);
        }

        /// <summary>
        /// A bool argument sets the expanded state directly; null or any other type toggles it.
        /// When expanded, the arrow turns to 0° and pickUp_go is hidden. When collapsed, the arrow
        /// turns to 180° and pickUp_go is shown. The new state is broadcast to the icons manager
        /// either way.
        /// </summary>
        private void PickUpMapPanel(object param = null)
        {
            if (param != null && param.GetType() == typeof(bool))
                ShowRightTop = (bool) param;
            else
                ShowRightTop = !ShowRightTop;

            if (ShowRightTop)
            {
                TweenRotation.Begin(littleMap.pickArrow.gameObject, 0.2f, Quaternion.Euler(new Vector3(0, 0, 0)));
                littleMap.pickUp_go.AFHide();
            }
            else
            {
                TweenRotation.Begin(littleMap.pickArrow.gameObject, 0.2f, Quaternion.Euler(new Vector3(0, 0, 180)));
                littleMap.pickUp_go.AFShow();
            }

            MsgDispatch.SendMsg("IconsManager_ShowStateChange", ShowRightTop, true);
        }

        /// <summary>
        /// Sends the blessing request through LuaMsg and removes the finger hint effects under the
        /// blessing button.
        /// </summary>
        private void ZhuFuButton(object param)
        {
            Global.mInterClient.LuaMsg("jyfb", 200, "");
            for (int i = 0; i < littleMap.zhuFuFingerEff_spr.transform.childCount; i++)
            {
                UnityEngine.Object.Destroy(littleMap.zhuFuFingerEff_spr.transform.GetChild(i).gameObject);
            }
        }

        /// <summary>
        /// Reads indexes 1 to 4 of the list, so it needs at least five entries; index 0 is not
        /// read. Types 1 and 2 build a two-button tip whose right button sends the blessing request
        /// through ZhuFuMe. Any other type shows a single-button tip that only carries the blessing
        /// level.
        /// </summary>
        public void ZhuFuTips(List<int> zhufuParam)
        {
            int type = zhufuParam[1];
            int needLevel = zhufuParam[2];
            int zhufuLevel = zhufuParam[3];
            int useLevel = zhufuParam[4];
            TipParam m_TipParam = new TipParam();
            m_TipParam.Width = 620;
            m_TipParam.Height = 350;
            m_TipParam.Title = Global.GetTip("A_U_G_P_L_10119");// "温馨提示";
            if (type == 1)
            {
                m_TipParam.Text = Global.GetTip("TIP_BLESSING_GOLD", useLevel, needLevel, zhufuLevel);
                m_TipParam.LButtonFont = Global.GetTip("A_leave");
                m_TipParam.RButtonFont = Global.GetTip("BUTTON_NAME_BLESS");
                m_TipParam.RCallBack = ZhuFuMe;
             }
            else if (type == 2)
            {
                m_TipParam.Text = Global.GetTip("TIP_BLESSING_MONEY", useLevel, needLevel, zhufuLevel);
                m_TipParam.LButtonFont = Global.GetTip("A_leave");
                m_TipParam.RButtonFont = Global.GetTip("BUTTON_NAME_BLESS");
                m_TipParam.RCallBack = ZhuFuMe;

            }
            else
            {
                m_TipParam.Text = Global.GetTip("TIP_BLESSING_FILLED", zhufuLevel);
                m_TipParam.isOneButton = true;
                m_TipParam.MButtonFont = Global.GetTip("A_leave");
            }
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, m_TipParam, false);
        }

        /// <summary>
        /// Set once the player confirms a blessing request in ZhuFuMe.
        /// </summary>
        bool mIsClickButton = false;

        /// <summary>
        /// 为我祝福
        /// </summary>
        private void ZhuFuMe()
        {
            mIsClickButton = true;
            Global.mInterClient.LuaMsg("jyfb", 600, "");
        }

        /// <summary>
        /// Blessing effect object; ClearZhufuEffect destroys it and resets it to null.
        /// </summary>
        private GameObject mZhufuEffect;

        /// <summary>
        /// On maps whose id contains "jytz", it clears any old finger effects and loads a fresh one
        /// on the blessing button. On other maps it hides the button and clears the effects.
        /// Unity's Destroy is deferred to the end of the frame, so childCount does not shrink
        /// during the loops and each index stays valid.
        /// </summary>
        private void IsJingYan()
        {
            if (Global.mInterClient.mMap.mMap_ID.Contains("jytz"))
            {
                for (int i = 0; i < littleMap.zhuFuFingerEff_spr.transform.childCount; i++)
                {
                    UnityEngine.Object.Destroy(littleMap.zhuFuFingerEff_spr.transform.GetChild(i).gameObject);
                }

                UIEffectParam param = new UIEffectParam();
                param.effectName = "finger_effect";
                param.parentTf = littleMap.zhuFuFingerEff_spr.transform;
                param.uiCenterSprite = littleMap.zhuFuFingerEff_spr;
                UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);

            }
            else
            {
                littleMap.mZhuFuButton.AFHide();
                for (int i = 0; i < littleMap.zhuFuFingerEff_spr.transform.childCount; i++)
                {
                    UnityEngine.Object.Destroy(littleMap.zhuFuFingerEff_spr.transform.GetChild(i).gameObject);
                }
            }
        }

        //设定倒计时
        private void SetUpDate_DFTime(object param)
        {
            int time = (int)param;
            limittime = time;

            if (limittime > 0)
            {
                littleMap.SetLeaveServerBtnState(false);
                historyTime = System.DateTime.Now;
                if (CorUpDate_FBTime != null)
                {
                    littleMap.StopCoroutine(CorUpDate_FBTime);
                }
                CorUpDate_FBTime = littleMap.StartCoroutine(UpDate_FBTime());
                return;
            }
            littleMap.fuBenTimeBg_go.AFHide();
        }

        //隐藏
        private void HideTime(object param)
        {
            littleMap.SetLeaveBtnState(false);
            littleMap.fubenTime.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.white_light_1);
        }

        /// <summary>
        /// Resets the flags to their defaults (no leave button, big events shown, boss button
        /// shown), then overrides them from the current map row. _show_leave &gt; 0 shows the leave
        /// button, and a value of exactly 1 also hides big events. _needShowAllIcon 1 expands and 2
        /// collapses the icons. The flags are then applied to the layout. With no map id or no row,
        /// the defaults stand.
        /// </summary>
        private void CheckMapNeedShowLeave()
        {
            needShowLeave = false;
            needShowBigNewEvent = true;
            needShowBossBtn = true;

            mapinfoDB mapDB = null;
            if (!string.IsNullOrEmpty(Global.mInterClient.mMap.mMap_ID))
            {
                mapDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
                if (mapDB != null)
                {
                    if (mapDB._show_leave > 0)
                    {
                        needShowLeave = true;
                        if (mapDB._show_leave == 1)
                        {
                            needShowBigNewEvent = false;
                        }
                    }

                    if (mapDB._needShowBossBtn == 1)
                    {
                        needShowBossBtn = true;
                    }
                    else
                    {
                        needShowBossBtn = false;
                    }

                    if (mapDB._needShowAllIcon == 1)
                    {
                        ShowAllIcons();
                    }

                    else if (mapDB._needShowAllIcon == 2)
                    {
                        PickUpAllIcons();
                    }
                }
            }

            if (needShowLeave)
            {
                SetShowLeaveBtnPos();
                if (mapDB != null)
                {
                    // The leave button type is applied only when the row exists, so with no row
                    // the position is set but no specific button is enabled.
                    SetLeaveBtnTypeShow(mapDB._leavebtn_type);
                }
            }
            else
            {
                SetHideLeaveBtnPos();
            }

            if (needShowBigNewEvent)
            {
                ShowBigNewEvent();
            }
            else
            {
                HideBigNewEvent();
            }
        }

        /// <summary>
        /// 1 enables the leave-server button, 2 the leave button and 3 the go-to-capital button;
        /// any other value enables none.
        /// </summary>
        private void SetLeaveBtnTypeShow(int type)
        {
            switch (type)
            {
                case 1:
                    littleMap.SetLeaveServerBtnState(true);
                    break;
                case 2:
                    littleMap.SetLeaveBtnState(true);
                    break;
                case 3:
                    littleMap.SetLeaveGotoMainCityBtnState(true);
                    break;
            }
        }

        /// <summary>
        /// Order matters: ChangeIconState(false) collapses the icons and moves them away before the
        /// top tips are shown, so the leave button takes over that corner.
        /// </summary>
        private void SetShowLeaveBtnPos()
        {
            littleMap.leaveBtn_tf.localPosition = Vector3.zero;
            ChangeIconState(false);
            ShowTop();
        }

        /// <summary>
        /// Moves the leave button to the far vertical offset, restores the icon layout and hides
        /// the top tips, resetting their content.
        /// </summary>
        private void SetHideLeaveBtnPos()
        {
            littleMap.leaveBtn_tf.localPosition = verFarVec;
            ChangeIconState(true);
            HideTop();
        }

        /// <summary>
        /// True puts the pick button at (-13,-3) and both icon parents at zero, and expands the
        /// icons when the map wants a leave button. False collapses the icons and moves the pick
        /// button and dynamic icon parent away. The icon object parent stays only when the boss
        /// button is needed.
        /// </summary>
        private void ChangeIconState(bool state)
        {
            if (state)
            {
                littleMap.pickBtnParent_tf.gameObject.transform.localPosition = new Vector3(-13, -3);
                littleMap.IconsManagerDynamicParent_tf.localPosition = Vector3.zero;
                littleMap.iconsManagerData.mObjParent_tf.localPosition = Vector3.zero;
                if (needShowLeave)
                {
                    ShowAllIcons();
                }
            }
            else
            {
                PickUpAllIcons();
                littleMap.pickBtnParent_tf.gameObject.transform.localPosition = horFarVec;
                littleMap.IconsManagerDynamicParent_tf.localPosition = horFarVec;
                if (!needShowBossBtn)
                {
                    littleMap.iconsManagerData.mObjParent_tf.localPosition = horFarVec;
                }
            }
        }

        /// <summary>
        /// Last reported big-event and function-preview states, each stored before
        /// OnBigNewOrFunctionPreviewChange runs.
        /// </summary>
        private bool hasBigNew;
        private bool hasFuncPreview;

        /// <summary>
        /// obj must be a boxed bool.
        /// </summary>
        private void OnBigNewChangeState(object obj)
        {
            hasBigNew = (bool)obj;
            OnBigNewOrFunctionPreviewChange();
        }

        private void OnBigNewOrFunctionPreviewChange()
        {
        }

        /// <summary>
        /// Handler for the function preview active-state message; showPreview must be a boxed bool.
        /// </summary>
        private void OnFunctionPreviewActiveHandle(object showPreview)
        {
            hasFuncPreview = (bool)showPreview;
            OnBigNewOrFunctionPreviewChange();
        }

        /// <summary>
        /// Moves the big-event block back to the origin and tells the down controller its position
        /// flag (1) and how many children the block's first child has. It needs bigEvents_tf to
        /// have at least one child, or GetChild(0) throws.
        /// </summary>
        private void ShowBigNewEvent()
        {
            littleMap.bigEvents_tf.localPosition = new Vector3(0, 0, 0);
            MsgDispatch.SendMsg("DownController_BigEventTfPos", 1, false);
            if (littleMap.bigEvents_tf.transform.GetChild(0).transform.childCount > 0)
            {
                MsgDispatch.SendMsg("DownController_ChangeRightDown2", littleMap.bigEvents_tf.transform.GetChild(0).transform.childCount, false);
            }
            else
            {
                MsgDispatch.SendMsg("DownController_ChangeRightDown2", 0, false);
            }
        }

        /// <summary>
        /// Moves the block away and sends -1 for both the position flag and the count, so the down
        /// controller can tell the hidden case apart from an empty block.
        /// </summary>
        private void HideBigNewEvent()
        {
            littleMap.bigEvents_tf.localPosition = horFarVec;
            MsgDispatch.SendMsg("DownController_BigEventTfPos", -1, false);
            MsgDispatch.SendMsg("DownController_ChangeRightDown2", -1, false);
        }

        /// <summary>
        /// Both seven-day panel messages just re-run the strip refresh; their payload is not read.
        /// </summary>
        private void QitianLe_PanelInfo(object param)
        {
            CheckSevenDayFunData();
        }

        private void QitianLe_UpdatePanelInfo(object param)
        {
            CheckSevenDayFunData();
        }

        /// <summary>
        /// The top-tips parent is moved, not deactivated; HideTop moves it to the far vertical
        /// offset and also resets its contents.
        /// </summary>
        private void ShowTop()
        {
            Global.uiMsgReceive._GamePanelController.mTopTips.transform.parent.localPosition = Vector3.zero;
        }

        private void HideTop()
        {
            Global.uiMsgReceive._GamePanelController.mTopTips.transform.parent.localPosition = verFarVec;
            Global.uiMsgReceive._GamePanelController.mTopTips.ResetUI();
        }

        /// <summary>
        /// Goes through the message bus rather than calling PickUpMapPanel directly, so
        /// ShowHideAllIcon's same-state check applies.
        /// </summary>
        private void ShowAllIcons()
        {
            MsgDispatch.SendMsg("littleMap_ShowHideAllIcon", true, true);
        }

        private void PickUpAllIcons()
        {
            MsgDispatch.SendMsg("littleMap_ShowHideAllIcon", false, true);
        }

        /// <summary>
        /// param must be a bool. True hides both the leave button and big events. False restores
        /// them from the flags computed at the last map entry, so this depends on
        /// CheckMapNeedShowLeave having run first.
        /// </summary>
        private void SwithcRightDown(object param)
        {
            if ((bool)param)
            {
                SetHideLeaveBtnPos();
                HideBigNewEvent();
            }
            else
            {
                if (needShowLeave)
                {
                    SetShowLeaveBtnPos();
                }
                else
                {
                    SetHideLeaveBtnPos();
                }

                if (needShowBigNewEvent)
                {
                    ShowBigNewEvent();
                }
                else
                {
                    HideBigNewEvent();
                }
            }
        }

        /// <summary>
        /// The order of steps is needed. The line list is reset to closed (AnimX 150, background at
        /// x 105). CheckCrossDo runs before mServerCrossRequestEventID is cleared to 0, because it
        /// reads that id. The leave-button and icon layout then follows from the new map row.
        /// Finally, in the royal city, a character at or below the ShowTopIconLevel config level
        /// gets the icon area forced open.
        /// </summary>
        private void Process_MAP_ENTER(object param)
        {
            littleMap.mLinePanel.AFHide();
            SetMapNameLabel();
            AnimX = 150;
            littleMap.mLineParent.localPosition = new Vector3(AnimX, -26);
            littleMap.mLineBg.transform.localPosition = new Vector3(AnimX - 45, -7);

            ClearZhufuEffect();
            IsJingYan();
            CheckCrossDo();
            if (!Global.IsInCrossServer())
            {
                littleMap.SetLeaveServerBtnState(false);
            }
            else
            {
                // On a cross server, the leave-server button is left for the response to this Lua
                // request to decide.
                Global.mInterClient.LuaMsg("cross_play", 400, "");
            }
            UIMsgReceive.instance.mServerCrossRequestEventID = 0;

            //            If the map is need show leave btn. Otherwise hide.
            CheckMapNeedShowLeave();
            //            打开上个地图因切换而需要打开的面板
            CheckLastMapNeedOpenPanel();
            //            检查地图是否应该显示组队按钮
            CheckIfShowTeamBtn();

            string upStr = Global.GetGlobalConfig("ShowTopIconLevel");
            if (!string.IsNullOrEmpty(upStr))
            {
                if (Global.IsInWangchengMap() && Global.mInterClient.mMainCharacter.mLevel <= StringExpand.AFToInt(upStr, 0))
                {
                    PickUpMapPanel(true);
                }
            }
        }

        /// <summary>
        /// 检查地图是否应该显示组队按钮
        /// </summary>
        private void CheckIfShowTeamBtn()
        {
            int showTeamBtn = 0;
            littleMap.mMapTeamBtn.AFHide();
            if (!string.IsNullOrEmpty(Global.mInterClient.mMap.mMap_ID))
            {
                mapinfoDB mapDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
                if (mapDB != null)
                {
                    showTeamBtn = mapDB._show_teamBtn;
                    if (showTeamBtn > 0)
                    {
                        littleMap.mMapTeamBtn.AFShow();
                    }

                    var sprMapTeamBtn = littleMap.mMapTeamBtn.GetComponent<UISprite>();
                    if (sprMapTeamBtn != null)
                    {
                        if (showTeamBtn == 2)
                        {
                            sprMapTeamBtn.spriteName = "btn_task";
                        }
                        else
                        {
                            sprMapTeamBtn.spriteName = "btn_zudui_new";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 清除烤肉效果
        /// </summary>
        void ClearZhufuEffect()
        {
            if (mZhufuEffect != null)
            {
                UnityEngine.Object.Destroy(mZhufuEffect);
                mZhufuEffect = null;
                UIEffectManager.Instance.ClearUIEffect("guwu_effect");
            }
        }

        /// <summary>
        /// 跨服返回
        /// </summary>
        /// <returns></returns>
        IEnumerator FlyInterService()
        {
            yield return new WaitForSeconds(0.5f);
            var db = JsonDB.Get_mapinfoDB("kfrw");
            if (db != null)
                Global.mInterClient.Fly("kfrw", db._trans_x, db._trans_y, db._need_level, "", 16);
        }

        /// <summary>
        /// 飞向Boss
        /// </summary>
        /// <returns></returns>
        IEnumerator FlyBoss()
        {
            yield return new WaitForSeconds(2);
            MsgDispatch.SendMsg("SecretBossLeftPanelItemData_Fly", Global.mGameMsgReceive.flyBossId, false);
            Global.mGameMsgReceive.flyBossId = 0;
        }

        /// <summary>
        /// The id stored before the cross-server jump decides what resumes on arrival. Ids from
        /// 10000000 up to 20000000 are task ids offset by 10000000, so 10000123 clicks task 123.
        /// Any other id is cast to ServerCrossBackEvent and opens a panel, enters an activity or
        /// starts a fly. Unmatched ids fall to the default case, which flies to a pending boss if
        /// flyBossId is positive.
        /// </summary>
        private void CheckCrossDo()
        {
            if (UIMsgReceive.instance.mServerCrossRequestEventID >= 10000000
                && UIMsgReceive.instance.mServerCrossRequestEventID < 20000000)
            {
                Global.mInterClient.TaskClick(UIMsgReceive.instance.mServerCrossRequestEventID - 10000000, "");
            }
            else
            {
                switch ((ServerCrossBackEvent)UIMsgReceive.instance.mServerCrossRequestEventID)
                {
                    case ServerCrossBackEvent.FUNC_ID_INTERSERVICE:
                        littleMap.StartCoroutine(FlyInterService());
                        break;
                    case ServerCrossBackEvent.FUNC_ID_GUILD_CREATE:
                        UIManager.GetInstance().Open("unioncreatunion");
                        break;
                    case ServerCrossBackEvent.FUNC_ID_GUILD_JOIN:
                    case ServerCrossBackEvent.FUNC_ID_GUILD_UNAPPLY:
                        SystemOpenUtil.OpenPanel(1058);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_GUILD_DONATE:
                    case ServerCrossBackEvent.FUNC_ID_GUILD_UPGRADE:
                        SystemOpenUtil.OpenPanel(1076);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_GUILD_SET_INFO:
                        UIManager.GetInstance().Open("unioneditnotice");
                        break;
                    case ServerCrossBackEvent.FUNC_ID_GUILD_CHANGE_TITLE:
                        SystemOpenUtil.OpenPanel(1077);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_GUILD_CHANGE_SET:
                    case ServerCrossBackEvent.FUNC_ID_GUILD_SET_JOIN_LEVEL:
                    case ServerCrossBackEvent.FUNC_ID_GUILD_SET_JOIN_CE:
                        UIManager.GetInstance().Open("unionreqsetting");//公会加入要求面板
                        break;
                    case ServerCrossBackEvent.FUNC_ID_GUILD_BOSS_HD_TIME:
                        SystemOpenUtil.OpenPanel(1006);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_GUILD_BLESS:
                        SystemOpenUtil.OpenPanel(1132);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_GUILD_WAR:
                        SystemOpenUtil.OpenPanel(1017);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_OPEN_HJWQ_PANEL:
                        SystemOpenUtil.OpenPanel(1097);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_OPEN_WILD_BOSS:
                        SystemOpenUtil.OpenPanel(1103);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_OPEN_HANDBOOK_PANEL:
                        SystemOpenUtil.OpenPanel(1046);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_TEHUI:
                        SystemOpenUtil.OpenPanel(10001);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_ZDFB:
                        SystemOpenUtil.OpenPanel(1003);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_JYFB:
                        SystemOpenUtil.OpenPanel(1004);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_VIPFB:
                        SystemOpenUtil.OpenPanel(1107);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_ARENAFB:
                        SystemOpenUtil.OpenPanel(1010);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_MWMK:
                        SystemOpenUtil.EnterActivity(1018);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_PEAKEDNESS:
                        SystemOpenUtil.OpenPanel(107218);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_MJDB:
                        SystemOpenUtil.OpenPanel(1021);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_CALBEVO:
                        SystemOpenUtil.OpenPanel(107219);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_GRAB_FLAG_WAR:
                        SystemOpenUtil.OpenPanel(1019);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_DA_TI:
                        SystemOpenUtil.EnterActivity(3);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_DROP_BOX:
                        SystemOpenUtil.EnterActivity(2);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_WORLD_GPS:         //  处理Gps跨服跳转
                        try
                        {
                            // The GPS message is split on '_'; fields 2, 3 and 4 give the map
                            // name, x and y, so "a_b_m1_100_200" yields m1, 100 and 200. A failed
                            // number parse leaves 0, and too few fields throw, which the catch
                            // discards, so no fly happens.
                            string[] TempMessageArray = XmlDataParse.mInstance.mGPSPosMsg.Split('_');
                            XmlDataParse.mInstance.mMapName = TempMessageArray[2];
                            int.TryParse(TempMessageArray[3], out XmlDataParse.mInstance.mX);
                            int.TryParse(TempMessageArray[4], out XmlDataParse.mInstance.mY);
                            XmlDataParse.mInstance.mFlyLevel = 1;
                            MsgDispatch.SendMsg(LocalMsgType.FLYSHOESTATE, 0, false);
                            XmlDataParse.mInstance.GotoGPSPos();
                        }
                        catch
                        {
                        }
                        break;
                    case ServerCrossBackEvent.FUNC_ID_SLAVE_MINE:
                        SystemOpenUtil.OpenPanel(1143);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_GODHOOD_SYSTEM:       // 神格系统
                        SystemOpenUtil.OpenPanel(1138);
                        break;
                    case ServerCrossBackEvent.FUNC_ID_KING_WORSHIP:         //国王膜拜
                        break;
                    default:
                        if (Global.mGameMsgReceive.flyBossId > 0)
                        {
                            littleMap.StartCoroutine(FlyBoss());
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 打开上个地图因切换而需要打开的面板
        /// </summary>
        private void CheckLastMapNeedOpenPanel()
        {
            if (!string.IsNullOrEmpty(Global.mInterClient.mMap.mMap_ID) && !string.IsNullOrEmpty(Global.mInterClient.mMap.mLastMap_ID))
            {
                var db = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mLastMap_ID);
                if (db != null)
                {
                    if (db._prefix != "" && !Global.mInterClient.mMap.mMap_ID.Contains(db._prefix) && !string.IsNullOrEmpty(Global.mInterClient.mMap.mLastMap_ID))
                    {
                        if (db._first_open == 1 && db._open_panel != 0)
                        {
                            var keyName = Global.mInterClient.mMainCharacter.roleID.ToString() + db._prefix;
                            var value = PlayerPrefs.GetInt(keyName, -1);
                            if (value == -1)
                            {
                                PlayerPrefs.SetInt(keyName, 1);
                            }
                            else if (value == 1)
                            {
                                SystemOpenUtil.OpenPanel(db._open_panel);
                            }
                        }
                        else if (db._open_panel != 0)
                        {
                            SystemOpenUtil.OpenPanel(db._open_panel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A map row with _can_open_map 0 blocks the world map with an alert. A null map or a
        /// missing row lets the panel open.
        /// </summary>
        private void OnClickOpenMap(object param)
        {
            if (Global.mInterClient.mMap != null)
            {
                var mapDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
                if (mapDB != null && mapDB._can_open_map == 0)
                {
                    Global.Alert(Global.GetTip("CannotOpenMapTips"));
                    return;
                }
            }
            UIManager.GetInstance().Open("npcmappanel");
        }
    }
}
