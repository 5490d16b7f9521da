/*
 * Runs a two-tab panel: a shop tab with assist items and a countdown, and a list tab with help
 * requests, a remaining-help count and a text log. Clicking a tab swaps the visible page, restyles
 * both buttons and sends a request, 980 for the shop or 982 for the list. Init picks the starting
 * tab from its parameter. Replies arrive as message 219 for window 61 and are handled by talk id.
 * Talk 90 fills the shop rows and starts the countdown once, 91 only logs, and 92 stores the
 * bargain info, updates canHelp and rebuilds the help rows and log. Both row lists are pooled,
 * growing as needed and hiding surplus rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using GameActivity2;
using ProtoBuf;
using UnityEngine;
using AllaNor;

public class GuildHelpPanelData : CustomBehavior
{
        public UILabel helpNum_lbl;
        public UIButton help_btn;

        public GameObject shop_go;
        public GameObject list_go;
        public UIScrollView listItem_sv;
        public UIGrid listItem_grid;
        public UILabel logItem_lbl;
        public UIScrollView log_sv;
        public UIGrid log_grid;

        public UIButton shop_btn;
        public UILabel shopbtnName_lbl;
        public UIButton list_btn;
        public UILabel listbtnName_lbl;
        public UILabel desp_lbl;
        public UILabel time_lbl;
        public UIScrollView shopItem_sv;
        public UIGrid shopItem_grid;

        /// <summary>
        /// Pooled rows for each tab. They only grow, and rows beyond the latest list length are
        /// hidden rather than destroyed.
        /// </summary>
        private List<guildShopItemData> shopList= new List<guildShopItemData>();
        private List<guildListItemData> helpList=new List<guildListItemData>();

        public GameObject shopItem;
        public GameObject helpItem;

        /// <summary>
        /// Remaining help count from the previous 92 reply. Comparing a new reply against it is how
        /// a successful help is detected.
        /// </summary>
        private int canHelp;
        private s_c_guildAssist_bargain_list bargainInfo;

        /// <summary>
        /// The button's current sprite name doubles as the selected-tab flag. ShopClick and
        /// ListClick compare against selectBtnName to ignore clicks on the tab that is already
        /// active.
        /// </summary>
        private string selectBtnName = "img_smhdbqxz";
        private string unSelectBtnName = "img_smhdbq";

        private Color selectColor = AFUtil.BuildColor(95, 53, 6, 255);
        private Color unSelectColor = AFUtil.BuildColor(251, 233, 198, 255);
        
        private int time;
        private Coroutine co;
        public void HelpClick()
        {
                Global.ShowHelp(202);
        }

        /// <summary>
        /// Returns early when the shop tab is already selected, so repeat clicks don't resend
        /// request 980. It also replaces the help-count label with a tip text, and the count only
        /// reappears when a 92 reply runs SetHelpCount.
        /// </summary>
        public void ShopClick()
        {
                if (shop_btn.GetComponent<UISprite>().spriteName == selectBtnName)
                {
                        return;
                }
                SetHelpDownTip();
                GameObjectExpand.AFShow(shop_go);
                GameObjectExpand.AFHide(list_go);

                shop_btn.GetComponent<UISprite>().spriteName = selectBtnName;
                shopbtnName_lbl.color = selectColor;

                list_btn.GetComponent<UISprite>().spriteName = unSelectBtnName;
                listbtnName_lbl.color = unSelectColor;

                Global.mInterClient.LuaMsg("GameActivity", 980, "");
                shopItem_sv.ResetPosition();
        }

        /// <summary>
        /// Works like ShopClick for the list tab but leaves the help-count label untouched. Request
        /// 982 goes out only when the list tab isn't already selected.
        /// </summary>
        public void ListClick()
        {
                if (list_btn.GetComponent<UISprite>().spriteName == selectBtnName)
                {
                        return;
                }
                GameObjectExpand.AFShow(list_go);
                GameObjectExpand.AFHide(shop_go);

                shop_btn.GetComponent<UISprite>().spriteName = unSelectBtnName;
                shopbtnName_lbl.color = unSelectColor;

                list_btn.GetComponent<UISprite>().spriteName = selectBtnName;
                listbtnName_lbl.color = selectColor;

                Global.mInterClient.LuaMsg("GameActivity", 982, "");
                listItem_sv.ResetPosition();
        }

        public void PlaySound()
        {
                Global.OpenCloseSound();
        }

        /// <summary>
        /// A null parameter selects no tab. The value 201342 opens the list tab, and any other
        /// int-convertible value opens the shop tab. Convert.ToInt32 throws for values it cannot
        /// convert.
        /// </summary>
        public override void Init(object param)
        {
                if (param != null)
                {
                        if (Convert.ToInt32(param) == 201342)
                                ListClick();
                        else
                                ShopClick();
                }
        }

        void Awake()
        {
                MsgDispatch.AddListener(219, CommonLuaMsg);
        }
	
        void OnDestroy()
        {
                MsgDispatch.RemoveListener(219, CommonLuaMsg);
        }

        private void CommonLuaMsg(object param)
        {
                // Expects a dictionary with int windowid and talkid entries. A missing key throws
                // KeyNotFoundException.
                Dictionary<object, object> dic = (Dictionary<object, object>) param;

                int windowId = (int) dic["windowid"];
                int talkId = (int) dic["talkid"];

                if (windowId == 61)
                {
                        // The stream is cast before the switch, so a msg entry must exist even for
                        // talk ids that fall through to default.
                        var stream = (Stream) dic["msg"];
                        switch (talkId)
                        {
                                case 90:
                                {
                                        var list = Global.ProtoDeserialize<s_c_guildAssist_shop_data>(stream);

                                        list.itemList.Sort(ComparedItem);
                                        CreatItem(list.itemList);
                                        // Only the first 90 reply starts the countdown. co is only
                                        // ever assigned here, so later replies keep the running
                                        // timer and their remainTime is ignored.
                                        if (co == null)
                                        {
                                                time = list.remainTime;
                                                co = StartCoroutine(RefreshTime());
                                        }
                                }
                                        break;
                                case 91:
                                        var result = Global.ProtoDeserialize<s_c_guildAssist_invite>(stream);
                                        Debug.Log("邀请成功-------------->" + result.itemNo);
                                        break;
                                case 92:
                                        bargainInfo = Global.ProtoDeserialize<s_c_guildAssist_bargain_list>(stream);

                                        // A drop since the last reply means a help just succeeded.
                                        // For example, canHelp 3 with remainBargainNum 2 shows the
                                        // alert, while 3 to 3 does not.
                                        if (bargainInfo.remainBargainNum < canHelp)
                                        {
                                                Global.Alert(Global.GetTip("HELP_SUCCESS"), false);
                                        }
                                        // Updated before SetHelpCount and CreatItem so that the
                                        // label and every help row receive the new count.
                                        canHelp = bargainInfo.remainBargainNum;
                                        SetHelpCount();
                                        CreatItem(bargainInfo.bargainList);
                                        CreatLog();
                                        break;
                                default:
                                        return;
                        }
                }
        }

        /// <summary>
        /// Shop order puts items with purchases left (rank 1) before sold-out ones (rank 2). Ties
        /// are broken by bargained fraction, bargainNum divided by _bargain_num, in descending
        /// order, then by itemNo ascending. For example, left at 3 of 4 (0.75) against right at 1
        /// of 2 (0.5) gives 0.5.CompareTo(0.75) = -1, so left comes first.
        /// </summary>
        private int ComparedItem(GuildAssistShopItem left, GuildAssistShopItem right)
        {
                int result = 0;
                int leftState = ChangeState(left.remainBuyNum);
                int rightState = ChangeState(right.remainBuyNum);
                var leftData = JsonDB.Get_guild_assistDB(left.itemNo);
                var rightData = JsonDB.Get_guild_assistDB(right.itemNo);

                result = leftState.CompareTo(rightState);
                if (result == 0)
                {
                        float rightvar = right.bargainNum / (float) rightData._bargain_num;
                        result = rightvar.CompareTo(left.bargainNum / (float) leftData._bargain_num);
                        if (result == 0)
                        {
                                int leftId = left.itemNo;
                                result = leftId.CompareTo(right.itemNo);
                        }
                }
                return result;
        }

        /// <summary>
        /// Any non-positive remainBuyNum counts as sold out. So 0 and -1 both map to 2, and 1 or
        /// more maps to 1.
        /// </summary>
        private int ChangeState(int remainBuyNum)
        {
                if (remainBuyNum <= 0)
                {
                        return 2;
                }
                else
                {
                        return 1;
                }
        }

        /// <summary>
        /// Ticks once per second, showing the current value and then decrementing. A start of 2
        /// shows 2 then 1, after which the coroutine ends and the label stays at 1.
        /// </summary>
        private IEnumerator RefreshTime()
        {
                while (time > 0)
                {
                        time_lbl.text = "[FEF4E0FF]" + Global.GetTip("EXPER_TIME",
                                                "[-][2ECD2EFF]" + TimeFormatHelper.TimeToString(time));
                        yield return WaitForSecondsCache.WaitForSeconds_1;
                        time--;
                }
        }

        /// <summary>
        /// Reuses rows by index. With 5 pooled rows and 3 items, rows 0 to 2 get data and are shown
        /// while rows 3 and 4 are hidden. With 7 items, two new rows are created and added. The
        /// grid is repositioned once, after all rows are set.
        /// </summary>
        private void CreatItem(List<GuildAssistShopItem> list)
        {
                for (int i = 0; i < list.Count; i++)
                {
                        if (i < shopList.Count)
                        {
                                shopList[i].SetData(list[i]);
                                GameObjectExpand.AFShow(shopList[i].gameObject);
                        }
                        else
                        {
                                var item = Global.AddWidget<guildShopItemData>(shopItem_grid.transform, shopItem);
                                item.SetData(list[i]);
                                shopList.Add(item);
                        }
                }

                for (int i = list.Count; i < shopList.Count; i++)
                {
                        GameObjectExpand.AFHide(shopList[i].gameObject);
                }
                shopItem_grid.Reposition();
        }

        /// <summary>
        /// Uses the same pooling as the shop overload, but each help row also receives canHelp, so
        /// that value must be current before this runs.
        /// </summary>
        private void CreatItem(List<AssistData> list)
        {
                for (int i = 0; i < list.Count; i++)
                {
                        if (i < helpList.Count)
                        {
                                helpList[i].SetData(list[i], canHelp);
                                GameObjectExpand.AFShow(helpList[i].gameObject);
                        }
                        else
                        {
                                var item = Global.AddWidget<guildListItemData>(listItem_grid.transform, helpItem);
                                item.SetData(list[i], canHelp);
                                helpList.Add(item);
                        }
                }

                for (int i = list.Count; i < helpList.Count; i++)
                {
                        GameObjectExpand.AFHide(helpList[i].gameObject);
                }
                listItem_grid.Reposition();
        }

        private void SetHelpCount()
        {
                helpNum_lbl.text = "[FEF4E0FF]" + Global.GetTip("GUILD_HELPNUM", canHelp);
        }

        private void SetHelpDownTip()
        {
                helpNum_lbl.text = "[FEF4E0FF]" + Global.GetTip("GUILD_HELP_DOWNTIP");
        }

        /// <summary>
        /// Log lines are not pooled. Every child of the log grid is destroyed, then one label per
        /// record is cloned from logItem_lbl in record order, and the grid is repositioned.
        /// </summary>
        private void CreatLog()
        {
                NGUITools.DestroyChildren(log_grid.transform);
                for (int i = 0; i < bargainInfo.records.Count; i++)
                {
                        var log = Global.AddWidget<UILabel>(log_grid.transform, logItem_lbl.gameObject);
                        log.text = bargainInfo.records[i];
                }
                log_grid.Reposition();
        }
}
