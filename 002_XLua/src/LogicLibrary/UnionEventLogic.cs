/*
 * Drives the guild event log window: it requests the guild's events when the window wakes and
 * turns each received entry into a row of date and text. The row text can link player names and
 * items. Message handlers registered in the constructor receive every call, and OnDestroy removes
 * the same set. GetEventList replaces the cached log list and CreatObjs redraws from it, reusing a
 * pool of row widgets. The Gou object acts as a filter switch: while it is active, only the item
 * events are listed. Short lists are padded with blank rows, and clicking a linked item opens its
 * tooltip.
 */
using DataLibrary;
using InterMsg;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

namespace LogicLibrary
{
    [Hotfix]
    public class UnionEventLogic
    {
        /// <summary>
        /// Last event list received, kept so that toggling the filter can redraw without a new
        /// request.
        /// </summary>
        private List<UnionEventLog> mLogs = new List<UnionEventLog>();
        /// <summary>
        /// Pool of row widgets. It only grows: rows are hidden and reused, never destroyed here.
        /// </summary>
        private List<Transform> allObjs = new List<Transform>();

        /// <summary>
        /// Minimum number of rows drawn. Missing rows are filled with blank entries of type 0.
        /// </summary>
        private int minItemNum = 10;

        /// <summary>
        /// View data set in Awake. Every other handler reads it, so Awake must run first.
        /// </summary>
        private UnionEventData UnionEvent;

        /// <summary>
        /// Each listener added here must be removed in OnDestroy with the same key and delegate, or
        /// this instance keeps receiving messages after the window closes.
        /// </summary>
        public UnionEventLogic()
        {
            MsgDispatch.AddListener("UnionEvent_Awake", this.Awake);
            MsgDispatch.AddListener("UnionEvent_Start", this.Start);
            MsgDispatch.AddListener("UnionEvent_OnDestroy", this.OnDestroy);
            MsgDispatch.AddListener("UnionEvent_Label_Click", this.Label_Click);
            MsgDispatch.AddListener("UnionEvent_Gou_Click", this.Gou_Click);
            MsgDispatch.AddListener("UnionEvent_Close_Click", this.Close_Click);
            MsgDispatch.AddListener(802, this.GetEventList);
        }

        /// <summary>
        /// Stores the view data before anything else, because the event request and later handlers
        /// depend on it. It then shows the shared background panel, whose close action and shielded
        /// background both call Close.
        /// </summary>
        private void Awake(object param)
        {
            this.UnionEvent = (UnionEventData)param;
            Global.mInterClient.ReqGuildEvent();
            PubBgPrefabParam param2 = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("G_EVENT_T", new object[0]),
                this.UnionEvent.mBG.transform, new Action(this.Close), PubBgPrefabType.BgType0, 0x2ff, 0x1ef);
            param2.isBgShieldClosed = true;
            MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param2, true);
        }

        /// <summary>
        /// Sets the filter's starting state from the opener: off when opened from the info log, on
        /// when opened from the depot panel. Any other opener leaves Gou as the prefab set it.
        /// </summary>
        private void Start(object param)
        {
            if (this.UnionEvent.mOpener == UnionEventOpener.UnionInfoLogClick)
            {
                GameObjectExpand.AFHide(this.UnionEvent.Gou);
            }
            else if (this.UnionEvent.mOpener == UnionEventOpener.UnionDepotPanel)
            {
                GameObjectExpand.AFShow(this.UnionEvent.Gou);
            }
        }

        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("UnionEvent_Awake", this.Awake);
            MsgDispatch.RemoveListener("UnionEvent_Start", this.Start);
            MsgDispatch.RemoveListener("UnionEvent_OnDestroy", this.OnDestroy);
            MsgDispatch.RemoveListener("UnionEvent_Label_Click", this.Label_Click);
            MsgDispatch.RemoveListener("UnionEvent_Gou_Click", this.Gou_Click);
            MsgDispatch.RemoveListener("UnionEvent_Close_Click", this.Close_Click);
            MsgDispatch.RemoveListener(802, this.GetEventList);
        }

        /// <summary>
        /// Resolves the URL under the last UI hit point on the clicked label. Item rows carry the
        /// item id as their URL, which is parsed to an int and sent as "typeid" to show the item
        /// tip. Each null check quietly ignores the click.
        /// </summary>
        private void Label_Click(object param)
        {
            if (param != null)
            {
                GameObject labelObject = (GameObject)param;
                if (labelObject != null)
                {
                    UILabel component = labelObject.GetComponent<UILabel>();
                    if (component != null)
                    {
                        string str = component.GetUrlAtPosition(UICamera.lastHit.point);
                        if (!string.IsNullOrEmpty(str))
                        {
                            Dictionary<string, object> dictionary = new Dictionary<string, object>();
                            dictionary.Add("typeid", str.AFToInt(0));
                            MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dictionary, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flips the filter and redraws from the cached logs, with no server request.
        /// </summary>
        private void Gou_Click(object param)
        {
            this.UnionEvent.Gou.SetActive(!this.UnionEvent.Gou.activeSelf);
            this.CreatObjs(true);
        }

        /// <summary>
        /// The Unity bool check skips the update when the view data is unset or destroyed. The
        /// payload is a dictionary whose values are per-event dictionaries with fixed keys. A
        /// missing key or wrong type throws during the unboxing casts.
        /// </summary>
        private void GetEventList(object param)
        {
            if (this.UnionEvent)
            {
                if (param != null)
                {
                    // The list is replaced, not appended, so each message holds the whole log.
                    this.mLogs.Clear();
                    Dictionary<int, object>.ValueCollection values = (param as Dictionary<int, object>).Values;
                    foreach (object entry in values)
                    {
                        UnionEventLog item = new UnionEventLog();
                        Dictionary<string, object> dictionary2 = entry as Dictionary<string, object>;
                        item.nType = (int)dictionary2["nType"];
                        item.nTime = (int)dictionary2["nTime"];
                        item.szName1 = (string)dictionary2["szName1"];
                        item.szName2 = (string)dictionary2["szName2"];
                        item.nParam1 = (int)dictionary2["nParam1"];
                        item.nParam2 = (int)dictionary2["nParam2"];
                        this.mLogs.Add(item);
                    }
                    this.CreatObjs(false);
                }
            }
        }

        /// <summary>
        /// Hides the whole pool, filters and pads the logs, then shows one pooled row per entry,
        /// creating widgets only past the pool's end.
        /// </summary>
        private void CreatObjs(bool autogou = false)
        {
            int itemIndex = 0;
            for (int j = 0; j < this.allObjs.Count; j++)
            {
                GameObjectExpand.AFHide(this.allObjs[j].gameObject);
            }
            List<UnionEventLog> list = new List<UnionEventLog>();
            for (int k = 0; k < this.mLogs.Count; k++)
            {
                UnionEventLog item = this.mLogs[k];
                // Types 18, 19 and 20 are the item events; SetLabel draws them with item links.
                bool isItemEvent = ((item.nType == 0x12) || (item.nType == 0x13)) || (item.nType == 20);
                // With Gou inactive every log passes; with Gou active only item events pass.
                if (!this.UnionEvent.Gou.activeSelf || ((isItemEvent && this.UnionEvent.Gou.activeSelf) && this.UnionEvent.Gou.activeSelf))
                {
                    list.Add(item);
                }
            }
            // Example: 3 logs pass the filter, so 7 blank entries are added and 10 rows are drawn.
            if (list.Count < this.minItemNum)
            {
                int fillCount = this.minItemNum - list.Count;
                for (int m = 0; m < fillCount; m++)
                {
                    UnionEventLog log2 = new UnionEventLog
                    {
                        nType = 0
                    };
                    list.Add(log2);
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                UnionEventLog info = list[i];
                Transform objs = null;
                // Reuses pooled row i when it exists; otherwise a new widget is added under
                // eventTran from the eventObj template and kept for later redraws.
                if (i >= this.allObjs.Count)
                {
                    Transform item = Global.AddWidget<Transform>(this.UnionEvent.eventTran, this.UnionEvent.eventObj);
                    this.allObjs.Add(item);
                    objs = item;
                }
                else
                {
                    objs = this.allObjs[i];
                }
                if (objs)
                {
                    GameObjectExpand.AFShow(objs.gameObject);
                    // Counts only rows that were actually shown.
                    itemIndex++;
                    this.SetLabel(itemIndex, info, objs);
                }
                // Asks the grid to lay out the visible rows again after their visibility changed.
                this.UnionEvent.mGrid.repositionNow = true;
            }
        }

        /// <summary>
        /// Fills the "1_Time" and "2_Event" labels of one row; a label missing on the prefab is
        /// skipped. Type 0 clears both labels so that reused rows show no stale text.
        /// </summary>
        private void SetLabel(int itemIndex, UnionEventLog info, Transform obj)
        {
            UILabel componentInChild = Global.GetComponentInChild<UILabel>(obj, "1_Time");
            UILabel label2 = Global.GetComponentInChild<UILabel>(obj, "2_Event");
            if (info.nType == 0)
            {
                if (componentInChild != null)
                {
                    componentInChild.text = "";
                }
                if (label2 != null)
                {
                    label2.text = "";
                }
            }
            else
            {
                if (componentInChild != null)
                {
                    // nTime is seconds since the Unix epoch and is shown as a local date only.
                    DateTime time = this.GetDateTimeBySeconds((double)info.nTime);
                    componentInChild.text = time.ToString("yyyy-MM-dd");
                }
                if (label2 != null)
                {
                    // Each non-empty short name becomes a colored link whose URL is the full name.
                    string shortName = StringHelper.GetShortName(info.szName1);
                    string shortName2 = StringHelper.GetShortName(info.szName2);
                    if (!string.IsNullOrEmpty(shortName))
                    {
                        shortName = StringHelper.BuildString(new object[] { ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, true), "[url=", info.szName1, "]", shortName, "[/url][-]" });
                    }
                    if (!string.IsNullOrEmpty(shortName2))
                    {
                        shortName2 = StringHelper.BuildString(new object[] { ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, true), "[url=", info.szName2, "]", shortName2, "[/url][-]" });
                    }
                    // Each type picks its tip template and arguments. nParam1 is used as a count,
                    // a title id or a value, depending on the type. A type with no case keeps the
                    // label's existing text.
                    switch (info.nType)
                    {
                        case 1:
                            label2.text = Global.GetTip("U_E_L_11090", new object[] { shortName });
                            break;

                        case 2:
                            label2.text = Global.GetTip("U_E_L_11091", new object[] { shortName });
                            break;

                        case 3:
                            label2.text = Global.GetTip("U_E_L_11092", new object[] { shortName });
                            break;

                        case 4:
                            {
                                // Type 4 turns nParam1 into a title name through the guild system
                                // view data.
                                string titleName = ModelManager.Instance.Get<GuildSystemViewData>().GetTitleName(info.nParam1);
                                label2.text = Global.GetTip("U_E_L_11093", new object[] { shortName, shortName2, titleName });
                                break;
                            }
                        case 5:
                            label2.text = Global.GetTip("U_E_L_11094", new object[] { shortName, info.nParam1.ToString() });
                            break;

                        case 6:
                            label2.text = Global.GetTip("U_E_L_11095", new object[] { shortName, info.nParam1.ToString() });
                            break;

                        case 7:
                            label2.text = Global.GetTip("U_E_L_11096", new object[] { shortName, info.nParam1.ToString() });
                            break;

                        case 8:
                            label2.text = Global.GetTip("U_E_L_11097", new object[] { shortName, info.nParam1.ToString(), shortName2 });
                            break;

                        case 9:
                            label2.text = Global.GetTip("U_E_L_11098", new object[] { shortName, info.nParam1.ToString() });
                            break;

                        case 10:
                            label2.text = Global.GetTip("U_E_L_11099", new object[] { shortName, info.nParam1.ToString() });
                            break;

                        case 0x10:
                            label2.text = Global.GetTip("U_E_L_11100", new object[] { shortName, shortName2 });
                            break;

                        case 0x11:
                            label2.text = Global.GetTip("U_E_L_11101", new object[] { shortName, shortName2 });
                            break;

                        case 0x12:
                            {
                                InterItemDef def;
                                // Types 18 to 20 look up the item by nParam2. When it is not
                                // found, the label text is left as it was. The link's URL is the
                                // item id that Label_Click reads back, and nParam1 is the
                                // quantity.
                                if (InterClient.mItemDesp2.TryGetValue(info.nParam2, out def))
                                {
                                    string tip = Global.GetTip("p_10172", new object[0]);
                                    label2.text = StringHelper.BuildString(new object[] { shortName, tip, EquipUtil.GetEffectLabelColor(def._DB._quality), "[url=", info.nParam2, "][", def._DB._name, "x", info.nParam1, "][/url][-]" });
                                }
                                break;
                            }
                        case 0x13:
                            {
                                InterItemDef id;
                                if (InterClient.mItemDesp2.TryGetValue(info.nParam2, out id))
                                {
                                    string tipText = Global.GetTip("U_D_O_P_2", new object[0]);
                                    label2.text = StringHelper.BuildString(new object[] { shortName, tipText, EquipUtil.GetEffectLabelColor(id._DB._quality), "[url=", info.nParam2, "][", id._DB._name, "x", info.nParam1, "][/url][-]" });
                                }
                                break;
                            }
                        case 20:
                            {
                                InterItemDef def3;
                                if (InterClient.mItemDesp2.TryGetValue(info.nParam2, out def3))
                                {
                                    string tipText = Global.GetTip("U_D_P_3", new object[0]);
                                    label2.text = StringHelper.BuildString(new object[] { shortName, tipText, EquipUtil.GetEffectLabelColor(def3._DB._quality), "[url=", info.nParam2, "][", def3._DB._name, "x", info.nParam1, "][/url][-]" });
                                }
                                break;
                            }
                        case 0x15:
                            label2.text = Global.GetTip("U_E_L_110921", new object[] { shortName, shortName2, info.nParam1, info.nParam2 });
                            break;

                        case 0x16:
                            label2.text = Global.GetTip("U_E_L_110922", new object[] { info.nParam1 });
                            break;
                    }
                    // Wraps the whole text in one color tag, after any inner color tags.
                    label2.text = StringHelper.BuildString(new object[] { "[84675D]", label2.text, "[-]" });
                    // Resizes the collider a frame later, once the label reflects the new text.
                    this.UnionEvent.StartCoroutine(this.SetLabelBoxcollider(label2));
                }
            }
        }

        /// <summary>
        /// Waits one frame so the label's width and height match its new text. It then sizes the
        /// box collider to cover the label, so URL clicks can hit any part of it.
        /// </summary>
        private IEnumerator SetLabelBoxcollider(UILabel label)
        {
            yield return 1;
            BoxCollider comp = label.GetComponent<BoxCollider>();
            if (comp != null)
            {
                comp.size = new Vector3((float)label.width, (float)label.height);
                comp.center = new Vector3((float)(label.width / 2), 0f);
                comp.AFAdjustToMatchNGUIWidget();
            }
        }

        /// <summary>
        /// The epoch is converted to local time first; adding the seconds then gives the local date
        /// and time for a timestamp.
        /// </summary>
        private DateTime GetDateTimeBySeconds(double seconds)
        {
            DateTime time = new DateTime(0x7b2, 1, 1, 0, 0, 0, 0);
            time = time.ToLocalTime();
            return time.AddSeconds(seconds);
        }

        private void Close_Click(object param)
        {
            Global.CloseButtonSound();
            this.Close();
        }

        /// <summary>
        /// Closes the window through the UI manager. Both the close button and the background
        /// panel's close action come here.
        /// </summary>
        private void Close()
        {
            UIManager.GetInstance().Close("unionevent");
        }

        /// <summary>
        /// One event entry as read from the message. nType 0 marks a padding row.
        /// </summary>
        private class UnionEventLog
        {
            public int nType;
            public int nTime;
            public string szName1;
            public string szName2;
            public int nParam1;
            public int nParam2;
        }
    }
}
