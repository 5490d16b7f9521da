/*
 * Drives a boss privilege reward panel. On Start it asks the server for panel data and receives
 * the replies through a message-dispatch listener. From a JSON config record it then rebuilds a
 * scrolling list of per-level reward rows; the record's free and paid award strings hold one
 * segment per level, split by '#', and claimed states arrive as 32-bit masks with one bit per
 * level. panelData holds the latest server state, and every other method reads it and treats null
 * as "nothing loaded yet". Update polls the scroll position to refresh a large milestone reward
 * preview, and each panel or claim message re-checks whether to show a completion tip or a
 * purchase tip listing the combined paid rewards.
 */
using BossTarget;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// Marked for XLua hotfixing, so Lua scripts may replace these methods at runtime.
/// </summary>
[Hotfix]
public class BossPrivilegePanelData : MonoBehaviour
{
    /// <summary>
    /// Scroll bar for the per-level list; ShowReward sets its value to bring the first unclaimed
    /// row into view.
    /// </summary>
    public UIScrollBar priviItem_sbar = null;

    /// <summary>
    /// Serves two roles. It is the skill icon of the free milestone reward, and it is the template
    /// that SetBigAward and CheckIfHasGetAllAward clone for paid and purchase-tip skill icons.
    /// </summary>
    public GameObject bigAwardSkillIcon_go = null;

    public UISprite bigAwardSkillIcon_spr = null;

    /// <summary>
    /// Marker for the milestone preview; Update compares each milestone row's world x position
    /// against this object's x.
    /// </summary>
    public GameObject bigAward_go = null;

    public UILabel bigAwardLv_lbl = null;

    public Transform bigAwardFreeParent_tf = null;

    public UIScrollView bigAwardPay_sv = null;

    public UIGrid bigAwardPay_grid = null;

    public UILabel buyBtnMoney_lbl = null;

    /// <summary>
    /// Shown only while panelData.nBuyFlag is not 1 (see CheckLockState).
    /// </summary>
    public UIButton lock_btn = null;

    /// <summary>
    /// Purchase tip, shown by CheckIfHasGetAllAward when every free award is claimed, not every
    /// paid one is, and the privilege has not been bought.
    /// </summary>
    public GameObject buyTips_go = null;

    public UIScrollView specialReward_sv = null;

    public UIGrid specialReward_grid = null;

    public UIButton buySpecial_btn = null;

    public UIButton open_btn = null;

    /// <summary>
    /// Completion tip, shown only when every free and every paid award is claimed.
    /// </summary>
    public GameObject getAllTips_go = null;

    public UIButton openPrivi_btn = null;

    public UILabel needMoney_lbl = null;

    public UIScrollView priviItem_sv = null;

    public UIGrid priviItem_grid = null;

    /// <summary>
    /// Prefab instantiated once per level row by ShowReward; each instance carries a
    /// BossPrivilegeItemData component.
    /// </summary>
    public GameObject BossPrivilegeItem_pref = null;

    /// <summary>
    /// Last deserialized panel message from the server. It stays null until the first windowid 1009
    /// / talkid 1 reply, and CommonLuaMsg edits its state masks in place when single claims arrive.
    /// </summary>
    private S_C_PrivilegeAwardsPanel panelData = null;

    /// <summary>
    /// Pool of level rows in display order. Entry i shows level i + 1, and entries past the current
    /// award count are hidden, not destroyed.
    /// </summary>
    private List<BossPrivilegeItemData> priviItemList = new List<BossPrivilegeItemData>();

    /// <summary>
    /// Maps level number (index + 1) to its row, so Update can look up milestone rows by level.
    /// </summary>
    private Dictionary<int, BossPrivilegeItemData> priviItemDic = new Dictionary<int, BossPrivilegeItemData>();

    /// <summary>
    /// Level currently shown in the milestone preview; Update calls SetBigAward only when the
    /// chosen level differs from this one.
    /// </summary>
    private int curBigPriviLevel = 0;

    /// <summary>
    /// Milestone levels parsed from the config's _bigAwardLevel string. Update checks them in this
    /// order and stops at the first match, so the order decides which milestone wins.
    /// </summary>
    private List<int> bigAwardLevelList = new List<int>();

    /// <summary>
    /// Countdown in seconds so the position scan in Update runs about every 0.1 s instead of every
    /// frame.
    /// </summary>
    private float checkTime = 0.1f;

    /// <summary>
    /// Single reused view for a free milestone reward that is an item rather than a skill.
    /// </summary>
    private PubItemView bigAwardItem = null;

    /// <summary>
    /// Pools for the paid milestone rewards, one for item views and one for skill icons. Each is
    /// filled from index 0 on every SetBigAward call, and leftovers are hidden.
    /// </summary>
    private List<PubItemView> bigAwardPayItemList = new List<PubItemView>();

    private List<GameObject> bigAwardPaySkillItemList = new List<GameObject>();

    /// <summary>
    /// Pools for the purchase tip's aggregated rewards, reused the same way as the milestone pools.
    /// </summary>
    private List<PubItemView> buyTipsAwardItemList = new List<PubItemView>();

    private List<GameObject> buyTipsSkillItemList = new List<GameObject>();

    /// <summary>
    /// Ensures the list scroll view is reset to its start only after the first full build, not on
    /// later rebuilds.
    /// </summary>
    private bool firstInit = true;

    private GameObject effect_go1 = null;

    private GameObject effect_go2 = null;

    public UISprite lockSpr = null;

    public UISprite lockSpr2 = null;

    /// <summary>
    /// Registers for numeric message 219, which carries the server replies, and for the named
    /// skill-tip event. OnDestroy removes both, and the two sets must stay paired or the dispatcher
    /// would keep calling a destroyed panel.
    /// </summary>
    private void Awake()
    {
        MsgDispatch.AddListener(219, CommonLuaMsg);
        MsgDispatch.AddListener("BossPrivilegePanelData_ShowSkillTips", ShowSkillTips);
        // Only the original icon is wired here; each clone made later gets its own onClick
        // assignment when it is created.
        UIEventListener.Get(this.bigAwardSkillIcon_go).onClick = SkillIconClick;
    }

    private void Start()
    {
        // Requests panel data; the reply comes back asynchronously through CommonLuaMsg, and until
        // then panelData stays null and most methods return early.
        Global.mInterClient.LuaMsg("BossTarget", 100);
        // Gives the milestone preview, the completion tip and the purchase tip their own internal
        // layer values; the two tips share 80, above the preview's 30 and the rows' 10 set in
        // ShowReward.
        UIManager.GetInstance().ChangeInternalLayer(this.bigAward_go, 30);
        UIManager.GetInstance().ChangeInternalLayer(this.getAllTips_go, 80);
        UIManager.GetInstance().ChangeInternalLayer(this.buyTips_go, 80);
        // Attaches a UI effect to each of the two lock sprites; CreatEffect loads a new effect
        // whenever the object passed in is null.
        CreatEffect(lockSpr, "teqjies_effect", effect_go1);
        CreatEffect(lockSpr2, "tequan_effect", effect_go2);
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener(219, CommonLuaMsg);
        MsgDispatch.RemoveListener("BossPrivilegePanelData_ShowSkillTips", ShowSkillTips);
    }

    private void Update()
    {
        int index;

        // Nothing to track until panel data exists, because bigAwardLevelList and priviItemDic are
        // filled from it.
        if(this.panelData != null)
        {
            if(this.checkTime > 0f)
            {
                this.checkTime -= Time.deltaTime;
            }
            else
            {
                // Picks the first milestone, in list order, whose row is at or to the right of the
                // marker. Example: with milestones 5, 10 and 20, if the row for 5 has scrolled
                // left of the marker and the row for 10 has not, the preview switches to level 10.
                for(index = 0; index < this.bigAwardLevelList.Count; index++)
                {
                    // ContainsKey guards milestone levels that have no row, such as a config level
                    // beyond the number of award segments.
                    if(this.priviItemDic.ContainsKey(this.bigAwardLevelList[index]) && this.priviItemDic[this.bigAwardLevelList[index]].transform.position.x >= this.bigAward_go.transform.position.x)
                    {
                        if(this.curBigPriviLevel != this.bigAwardLevelList[index])
                        {
                            this.SetBigAward(this.bigAwardLevelList[index]);
                        }
                        break;
                    }
                }
                // Restarts the 0.1 s countdown only after a scan, so the scan repeats at that
                // interval while panel data exists.
                this.checkTime = 0.1f;
            }
        }
    }

    /// <summary>
    /// Fills the milestone preview for one level from the config's free and paid award strings.
    /// Segment level - 1 of each '#'-split string belongs to the level, so level must be 1 or more.
    /// Each award is "a;b;c;d": when d is "0" it is an item with type id a and count b, otherwise a
    /// buff with id a and level b shown as a skill icon.
    /// </summary>
    private void SetBigAward(int level)
    {
        BossTargetPrivilegeDB bossTargetPrivilegeDB;
        string[] freeAwards;
        string[] payAwards;
        string[] freeParams;
        UtilItemParam freeItemParam;
        int buffId;
        int buffLevel;
        bufftriggerDB buffDB;
        int itemCount;
        int skillCount;
        string[] payEntries;
        int entryIndex;
        string[] payParams;
        UtilItemParam payItemParam;
        int payBuffId;
        int payBuffLevel;
        bufftriggerDB payBuffDB;
        GameObject skillIcon;
        int hideItemIndex;
        int hideSkillIndex;

        if(this.panelData == null)
        {
            return;
        }
        // Recorded before the config lookup, so Update does not retry this level even if the
        // config record turns out to be missing.
        this.curBigPriviLevel = level;
        this.bigAwardLv_lbl.text = Global.GetTip("P&B_P_I&1", level);
        bossTargetPrivilegeDB = JsonDB.Get_BossTargetPrivilegeDB(this.panelData.nPrivilegeId);
        if(bossTargetPrivilegeDB != null)
        {
            freeAwards = bossTargetPrivilegeDB._freeAwards.Split(new char[]
            {
                '#'
            });
            payAwards = bossTargetPrivilegeDB._payAwards.Split(new char[]
            {
                '#'
            });
            // Skips the free part when the config has fewer segments than the level; awards with
            // fewer than four fields are ignored too.
            if(freeAwards.Length > level - 1)
            {
                freeParams = freeAwards[level - 1].Split(new char[]
                {
                    ';'
                });
                if(freeParams.Length > 3)
                {
                    if(freeParams[3].Equals("0"))
                    {
                        // Item and skill displays swap visibility so only one form of the free
                        // reward is visible at a time.
                        this.bigAwardSkillIcon_go.AFHide();
                        freeItemParam = new UtilItemParam();
                        freeItemParam.mParent = this.bigAwardFreeParent_tf;
                        freeItemParam.mTypeID = StringExpand.AFToInt(freeParams[0], 0);
                        freeItemParam.mZipNum = StringExpand.AFToInt(freeParams[1], 0);
                        if(this.bigAwardItem == null)
                        {
                            // The item view is created once and afterwards re-filled through
                            // Create with the new parameters.
                            this.bigAwardItem = Global.uiMsgReceive.CreatPubItem(freeItemParam);
                        }
                        else
                        {
                            this.bigAwardItem.gameObject.AFShow();
                            this.bigAwardItem.Create(freeItemParam);
                        }
                    }
                    else
                    {
                        if(this.bigAwardItem != null)
                        {
                            this.bigAwardItem.gameObject.AFHide();
                        }
                        this.bigAwardSkillIcon_go.AFShow();
                        buffId = 0;
                        buffLevel = 0;
                        int.TryParse(freeParams[0], out buffId);
                        int.TryParse(freeParams[1], out buffLevel);
                        buffDB = DisplayGround.GetBufftriggerDB(buffId, buffLevel);
                        if(buffDB != null)
                        {
                            this.bigAwardSkillIcon_spr.spriteName = buffDB._icon;
                            // The name encodes "0_buffId_buffLevel"; SkillIconClick later reads
                            // the buff id back from the second '_' field of this name.
                            this.bigAwardSkillIcon_go.name = StringHelper.BuildString(new object[]
                            {
                                "0",
                                "_",
                                freeParams[0],
                                "_",
                                freeParams[1]
                            });
                        }
                    }
                }
            }
            if(payAwards.Length > level - 1)
            {
                itemCount = 0;
                skillCount = 0;
                // A level's paid segment may list several rewards separated by '|'. itemCount and
                // skillCount track the next free slot in each pool independently.
                payEntries = payAwards[level - 1].Split(new char[]
                {
                    '|'
                });
                for(entryIndex = 0; entryIndex < payEntries.Length; entryIndex++)
                {
                    payParams = payEntries[entryIndex].Split(new char[]
                    {
                        ';'
                    });
                    if(payParams.Length > 3)
                    {
                        if(payParams[3].Equals("0"))
                        {
                            payItemParam = new UtilItemParam();
                            payItemParam.mParent = this.bigAwardPay_grid.transform;
                            payItemParam.mTypeID = StringExpand.AFToInt(payParams[0], 0);
                            payItemParam.mZipNum = StringExpand.AFToInt(payParams[1], 0);
                            // Grows the pool only when every existing view is in use; otherwise
                            // the view at this slot is shown and re-filled.
                            if(itemCount >= this.bigAwardPayItemList.Count)
                            {
                                this.bigAwardPayItemList.Add(Global.uiMsgReceive.CreatPubItem(payItemParam));
                            }
                            else
                            {
                                this.bigAwardPayItemList[itemCount].gameObject.AFShow();
                                this.bigAwardPayItemList[itemCount].Create(payItemParam);
                            }
                            // Item views are named after their entry index, giving them a sibling
                            // order that follows the config order.
                            this.bigAwardPayItemList[itemCount].name = StringHelper.BuildString(new object[]
                            {
                                entryIndex.ToString()
                            });
                            itemCount++;
                        }
                        else
                        {
                            payBuffId = 0;
                            payBuffLevel = 0;
                            int.TryParse(payParams[0], out payBuffId);
                            int.TryParse(payParams[1], out payBuffLevel);
                            payBuffDB = DisplayGround.GetBufftriggerDB(payBuffId, payBuffLevel);
                            // A buff with no trigger record gets no icon and does not consume a
                            // skill slot.
                            if(payBuffDB != null)
                            {
                                if(skillCount >= this.bigAwardPaySkillItemList.Count)
                                {
                                    skillIcon = UnityEngine.Object.Instantiate<GameObject>(this.bigAwardSkillIcon_go, this.bigAwardPay_grid.transform);
                                    UIEventListener.Get(skillIcon).onClick = SkillIconClick;
                                    skillIcon.transform.AFReset();
                                    this.bigAwardPaySkillItemList.Add(skillIcon);
                                }
                                else
                                {
                                    this.bigAwardPaySkillItemList[skillCount].AFShow();
                                }
                                this.bigAwardPaySkillItemList[skillCount].GetComponentInChildren<UISprite>().spriteName = payBuffDB._icon;
                                // Same "entry_buffId_buffLevel" scheme as the free icon, so
                                // clicking a cloned icon resolves the buff id through the same
                                // split.
                                this.bigAwardPaySkillItemList[skillCount].name = StringHelper.BuildString(new object[]
                                {
                                    entryIndex,
                                    "_",
                                    payBuffId,
                                    "_",
                                    payBuffLevel
                                });
                                skillCount++;
                            }
                        }
                    }
                    this.bigAwardPay_grid.Reposition();
                }
                // Hides pooled views left over from a previous level that had more paid rewards
                // than this one. Example: 4 items before, 2 now, so slots 2 and 3 are hidden.
                for(hideItemIndex = itemCount; hideItemIndex < this.bigAwardPayItemList.Count; hideItemIndex++)
                {
                    this.bigAwardPayItemList[hideItemIndex].gameObject.AFHide();
                }
                for(hideSkillIndex = skillCount; hideSkillIndex < this.bigAwardPaySkillItemList.Count; hideSkillIndex++)
                {
                    this.bigAwardPaySkillItemList[hideSkillIndex].AFHide();
                }
                // Final layout pass after the hiding, then the scroll view snaps back to its start
                // for the new content.
                this.bigAwardPay_grid.Reposition();
                this.bigAwardPay_sv.ResetPosition();
            }
        }
    }

    /// <summary>
    /// Rebuilds bigAwardLevelList from the ';'-separated _bigAwardLevel config string. An entry
    /// that does not parse becomes 0, which never matches a row key because row levels start at 1.
    /// </summary>
    private void InitBigAwardJson()
    {
        BossTargetPrivilegeDB bossTargetPrivilegeDB;
        string[] levels;
        int i;

        if(this.panelData != null)
        {
            this.bigAwardLevelList.Clear();
            bossTargetPrivilegeDB = JsonDB.Get_BossTargetPrivilegeDB(this.panelData.nPrivilegeId);
            if(bossTargetPrivilegeDB != null)
            {
                levels = bossTargetPrivilegeDB._bigAwardLevel.Split(new char[]
                {
                    ';'
                });
                for(i = 0; i < levels.Length; i++)
                {
                    this.bigAwardLevelList.Add(StringExpand.AFToInt(levels[i], 0));
                }
            }
        }
    }

    /// <summary>
    /// Starts the platform purchase for this privilege's recharge type; a type of 0 or less, or a
    /// missing config record, does nothing.
    /// </summary>
    public void LockClick()
    {
        BossTargetPrivilegeDB bossTargetPrivilegeDB;

        if(this.panelData != null)
        {
            bossTargetPrivilegeDB = JsonDB.Get_BossTargetPrivilegeDB(this.panelData.nPrivilegeId);
            if(bossTargetPrivilegeDB != null && bossTargetPrivilegeDB._nRechargeType > 0)
            {
                GameSdkManager._instance.SDK_Pay(bossTargetPrivilegeDB._nRechargeType, "");
            }
        }
    }

    /// <summary>
    /// The purchase-tip button reuses the same purchase path as the lock button.
    /// </summary>
    public void BuySpecialClick()
    {
        this.LockClick();
    }

    /// <summary>
    /// Both open buttons reset the list scroll and send request 106; any resulting panel update
    /// arrives later through CommonLuaMsg.
    /// </summary>
    public void OpenClick()
    {
        this.priviItem_sv.ResetPosition();
        Global.mInterClient.LuaMsg("BossTarget", 106);
    }

    public void OpenPriviClick()
    {
        this.priviItem_sv.ResetPosition();
        Global.mInterClient.LuaMsg("BossTarget", 106);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Opens a skill tip for a clicked icon from the buff id stored in the icon's name. For a name
    /// built as "2_X_Y" the split gives X as skillTypeID. The level part Y is not read; the tip
    /// always uses level 1.
    /// </summary>
    private void SkillIconClick(GameObject go)
    {
        string[] nameParts;
        CommonSkillTipsData commonSkillTipsData;

        nameParts = go.name.Split(new char[]
        {
            '_'
        });
        commonSkillTipsData = new CommonSkillTipsData();
        commonSkillTipsData.skillType = CommonSkillType.Buff;
        commonSkillTipsData.skillTypeID = StringExpand.AFToInt(nameParts[1], 0);
        commonSkillTipsData.skillLevel = 1;
        this.ShowSkillTips(commonSkillTipsData);
    }

    /// <summary>
    /// Shows the given effect object if one exists, otherwise asks UIEffectManager to load the
    /// named effect centred on the sprite. The object parameter is only read here, so the caller's
    /// field does not receive the loaded effect.
    /// </summary>
    private void CreatEffect(UISprite _sprite, string _effectname, GameObject go)
    {
        UIEffectParam uieffectParam;

        if(go != null)
        {
            go.AFShow();
        }
        else
        {
            uieffectParam = new UIEffectParam();
            uieffectParam.effectName = _effectname;
            uieffectParam.parentTf = _sprite.transform;
            uieffectParam.uiCenterSprite = _sprite;
            UIEffectManager.Instance.LoadUIEffect(uieffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
        }
    }

    /// <summary>
    /// Handles dispatcher message 219. The payload is a dictionary with "windowid", "talkid" and a
    /// protobuf "msg" stream, and the direct casts require all three keys with those types. Window
    /// 65 / talk 1 re-requests the panel, and window 1009 carries the panel (talk 1) and single
    /// claim results (talk 2). Other combinations are ignored.
    /// </summary>
    private void CommonLuaMsg(object param)
    {
        Dictionary<object, object> msgData;
        int windowid;
        int talkid;
        Stream msg;
        S_C_GetPrivilegeAwardsResult awardsResult;
        int index;
        int stateIndex;
        int freeState;
        int payState;

        msgData = (Dictionary<object, object>)param;
        windowid = (int)msgData["windowid"];
        talkid = (int)msgData["talkid"];
        msg = (Stream)msgData["msg"];
        UnityEngine.Debug.LogError("windowid:" + windowid);
        UnityEngine.Debug.LogError("talkid:" + talkid);
        if(windowid != 65)
        {
            if(windowid == 1009)
            {
                switch(talkid)
                {
                    case 1:
                        // Order matters here. The milestone list and lock state are set first,
                        // then the row-building coroutine starts and runs its first step at once,
                        // up to the first yield, and the all-claimed check runs last.
                        this.panelData = Global.ProtoDeserialize<S_C_PrivilegeAwardsPanel>(msg);
                        this.InitBigAwardJson();
                        this.CheckLockState();
                        this.StartCoroutine(this.ShowReward());
                        this.CheckIfHasGetAllAward();
                        break;
                    case 2:
                        awardsResult = Global.ProtoDeserialize<S_C_GetPrivilegeAwardsResult>(msg);
                        if(this.panelData != null)
                        {
                            // Finds the row whose level matches the claimed level. Only that row
                            // is updated, and nothing changes if no row matches.
                            for(index = 0; index < this.priviItemList.Count; index++)
                            {
                                if(this.priviItemList[index].GetPrivilegeLevel() == awardsResult.nLevel)
                                {
                                    // Masks hold 32 levels per int, and the word is chosen from
                                    // the row index. Example: row index 37 uses word 1.
                                    stateIndex = index / 32;
                                    freeState = 0;
                                    payState = 0;
                                    if(awardsResult.nAwardsType == 1)
                                    {
                                        freeState = awardsResult.nState;
                                        if(stateIndex < this.panelData.nFreeAwardState.Count)
                                        {
                                            if(freeState == 0)
                                            {
                                                // Shift binds looser than subtraction, so this is 1
                                                // << (nLevel - 1). Example: nLevel 5 gives bit value
                                                // 16, which is cleared when nState is 0 and set
                                                // otherwise.
                                                this.panelData.nFreeAwardState[stateIndex] &= ~(1 << awardsResult.nLevel - 1);
                                            }
                                            else
                                            {
                                                this.panelData.nFreeAwardState[stateIndex] |= 1 << awardsResult.nLevel - 1;
                                            }
                                        }
                                        if(stateIndex < this.panelData.nPayAwardState.Count)
                                        {
                                            // The other award kind's state is read from the
                                            // current mask, so SetState gets both states for the
                                            // row and not only the one just changed.
                                            payState = Global.GetBit(this.panelData.nPayAwardState[stateIndex], index % 32);
                                        }
                                    }
                                    else
                                    {
                                        payState = awardsResult.nState;
                                        if(stateIndex < this.panelData.nPayAwardState.Count)
                                        {
                                            if(payState == 0)
                                            {
                                                this.panelData.nPayAwardState[stateIndex] &= ~(1 << awardsResult.nLevel - 1);
                                            }
                                            else
                                            {
                                                this.panelData.nPayAwardState[stateIndex] |= 1 << awardsResult.nLevel - 1;
                                            }
                                        }
                                        if(stateIndex < this.panelData.nFreeAwardState.Count)
                                        {
                                            freeState = Global.GetBit(this.panelData.nFreeAwardState[stateIndex], index % 32);
                                        }
                                    }
                                    // After updating the row, the tips are re-evaluated, since
                                    // this claim may have completed a set.
                                    this.priviItemList[index].SetState(this.panelData.nLevel, freeState, payState, this.panelData.nBuyFlag);
                                    break;
                                }
                            }
                            this.CheckIfHasGetAllAward();
                        }
                        break;
                }
            }
        }
        else if(talkid == 1)
        {
            // A window 65 notice triggers a fresh panel request, the same request Start sends.
            Global.mInterClient.LuaMsg("BossTarget", 100);
        }
    }

    /// <summary>
    /// Updates the lock button and price labels from the bought flag. When bought, the lock is
    /// hidden and needMoney_lbl shows a fixed tip. Otherwise the lock shows and both labels carry
    /// the config price formatted by the SDK, which leaves the labels unchanged if the config
    /// record is missing.
    /// </summary>
    private void CheckLockState()
    {
        BossTargetPrivilegeDB bossTargetPrivilegeDB;

        if(this.panelData == null)
        {
            return;
        }
        if(this.panelData.nBuyFlag == 1)
        {
            this.lock_btn.gameObject.AFHide();
            this.needMoney_lbl.text = Global.GetTip("P&B_P_T_P&7");
        }
        else
        {
            this.lock_btn.gameObject.AFShow();
            bossTargetPrivilegeDB = JsonDB.Get_BossTargetPrivilegeDB(this.panelData.nPrivilegeId);
            if(bossTargetPrivilegeDB != null)
            {
                this.needMoney_lbl.text = GameSdkManager._instance.GetAmountShow(bossTargetPrivilegeDB._price);
                this.buyBtnMoney_lbl.text = Global.GetTip("P&B_P_P&5", GameSdkManager._instance.GetAmountShow(bossTargetPrivilegeDB._price));
            }
        }
    }

    /// <summary>
    /// Coroutine that builds or refreshes one row per level. It yields after rows 0, 5, 10 and so
    /// on, spreading instantiation across frames. Rows are created only when the pool is short, and
    /// levels beyond the free award count are hidden. Afterwards it scrolls toward the first
    /// unclaimed reward.
    /// </summary>
    private IEnumerator ShowReward()
    {
        if(this.panelData == null)
        {
            yield break;
        }
        // Cleared before the first yield, so Update finds no rows until they are re-added as the
        // coroutine runs.
        this.priviItemDic.Clear();
        int firstFreeIndex = -1;
        int firstPayIndex = -1;
        BossTargetPrivilegeDB bossTargetPrivilegeDB = JsonDB.Get_BossTargetPrivilegeDB(this.panelData.nPrivilegeId);
        if(bossTargetPrivilegeDB != null)
        {
            string[] freeAwards = bossTargetPrivilegeDB._freeAwards.Split(new char[]
            {
                '#'
            });
            string[] payAwards = bossTargetPrivilegeDB._payAwards.Split(new char[]
            {
                '#'
            });
            // The row count is the smaller of the free and paid segment counts; the break stops at
            // the end of the shorter string.
            for(int index = 0; index < freeAwards.Length; index++)
            {
                if(index >= payAwards.Length)
                {
                    break;
                }
                if(index >= this.priviItemList.Count)
                {
                    BossPrivilegeItemData itemData = Global.AddWidget<BossPrivilegeItemData>(this.priviItem_grid.transform, this.BossPrivilegeItem_pref);
                    UIManager.GetInstance().ChangeInternalLayer(itemData.gameObject, 10);
                    this.priviItemList.Add(itemData);
                }
                else
                {
                    this.priviItemList[index].gameObject.AFShow();
                }
                // The dictionary key is the 1-based level. Overwriting keeps the key pointing at
                // the current row object on rebuilds.
                if(!this.priviItemDic.ContainsKey(index + 1))
                {
                    this.priviItemDic.Add(index + 1, this.priviItemList[index]);
                }
                else
                {
                    this.priviItemDic[index + 1] = this.priviItemList[index];
                }
                // Reads this level's bit, word index / 32 and bit index % 32, from both masks. A
                // missing word counts as 0, meaning unclaimed.
                int stateIndex = index / 32;
                int freeState = 0;
                int payState = 0;
                if(stateIndex < this.panelData.nFreeAwardState.Count)
                {
                    freeState = Global.GetBit(this.panelData.nFreeAwardState[stateIndex], index % 32);
                }
                if(stateIndex < this.panelData.nPayAwardState.Count)
                {
                    payState = Global.GetBit(this.panelData.nPayAwardState[stateIndex], index % 32);
                }
                // Records the first row that is not claimed for each award kind; -1 means every
                // row of that kind is claimed.
                if(firstFreeIndex == -1 && freeState == 0)
                {
                    firstFreeIndex = index;
                }
                if(firstPayIndex == -1 && payState == 0)
                {
                    firstPayIndex = index;
                }
                // Each row receives its level, the player's level, the bought flag, both states
                // and its raw award segments, and also the list scroll view.
                this.priviItemList[index].InitData(index + 1, this.panelData.nLevel, this.panelData.nBuyFlag, freeState, payState, freeAwards[index], payAwards[index], this.priviItem_sv);
                this.priviItem_grid.repositionNow = true;
                if(index % 5 == 0)
                {
                    yield return null;
                }
            }
            if(this.firstInit)
            {
                this.firstInit = false;
                this.priviItem_sv.ResetPosition();
            }
            // Hides rows left over from a previous build with more levels. The bound uses the free
            // count, so rows are hidden only beyond it.
            for(int i = freeAwards.Length; i < this.priviItemList.Count; i++)
            {
                this.priviItemList[i].gameObject.AFHide();
            }
        }
        // Waits one more frame so the grid has repositioned before the scroll bar value is
        // computed from row positions.
        yield return null;
        // The smaller of the two first-unclaimed indices is chosen when free comes first;
        // otherwise an unbought privilege focuses the first unclaimed free reward and a bought one
        // the first unclaimed paid one. Example: firstFree 3, firstPay 1 gives 3 when not bought
        // and 1 when bought. A result of -1 skips the scroll.
        int focusIndex = (firstFreeIndex < firstPayIndex) ? firstFreeIndex : ((this.panelData.nBuyFlag == 0) ? firstFreeIndex : firstPayIndex);
        if(focusIndex >= 0 && focusIndex < this.priviItemList.Count)
        {
            this.priviItem_sbar.value = Global.GetScrollBarValue(this.priviItem_grid, this.priviItem_sv, this.priviItemList[focusIndex].transform);
        }
    }

    /// <summary>
    /// Opens the shared skill description panel with the tip data as its parameter; reached both
    /// from SkillIconClick and from the named dispatcher event.
    /// </summary>
    private void ShowSkillTips(object param)
    {
        UIManager.GetInstance().Open("commonskilldescpanel", param, 0, this.transform, null, false, UIManager.UILayerType.Default);
    }

    /// <summary>
    /// Decides which tip to show by checking, in order, whether every free and then every paid
    /// reward bit is set, counting bits across mask words up to the config's award count. Both tips
    /// are hidden first, so at most one is visible afterwards, and neither shows once free rewards
    /// remain or when everything unclaimed is paid but already bought.
    /// </summary>
    private void CheckIfHasGetAllAward()
    {
        bool allFreeGot;
        bool allPayGot;
        BossTargetPrivilegeDB bossTargetPrivilegeDB;
        int awardCount;
        int stateCount;
        int checkedCount;
        int freeIndex;
        int freeBit;
        int payIndex;
        int payBit;
        Dictionary<int, UtilItemParam> itemParams;
        Dictionary<int, int> skillParams;
        string[] awardParams;
        List<UtilItemParam> sortedItems;
        int itemId;
        UtilItemParam itemParam;
        int skillId;
        GameObject skillIcon;
        int skillCount;
        int hideSkillIndex;

        if(this.panelData == null)
        {
            return;
        }
        this.getAllTips_go.AFHide();
        this.buyTips_go.AFHide();
        allFreeGot = true;
        allPayGot = true;
        bossTargetPrivilegeDB = JsonDB.Get_BossTargetPrivilegeDB(this.panelData.nPrivilegeId);
        if(bossTargetPrivilegeDB == null)
        {
            return;
        }
        awardCount = bossTargetPrivilegeDB._freeAwards.Split(new char[]
        {
            '#'
        }).Length;
        // Number of 32-bit words needed for awardCount levels. Example: 40 awards need (39 / 32) +
        // 1 = 2 words, and 32 awards need 1.
        stateCount = (awardCount - 1) / 32 + 1;
        checkedCount = 0;
        // Fewer words than needed means some levels have no recorded state, which counts as not
        // all claimed.
        if(this.panelData.nFreeAwardState.Count < stateCount)
        {
            allFreeGot = false;
        }
        else
        {
            for(freeIndex = 0; freeIndex < this.panelData.nFreeAwardState.Count; freeIndex++)
            {
                // checkedCount runs across words, so the scan stops exactly after awardCount bits.
                // Example: with 40 awards it reads all 32 bits of word 0 and bits 0 to 7 of word
                // 1.
                for(freeBit = 0; freeBit < 32; freeBit++)
                {
                    checkedCount++;
                    if(Global.GetBit(this.panelData.nFreeAwardState[freeIndex], freeBit) == 0)
                    {
                        allFreeGot = false;
                        break;
                    }
                    if(checkedCount == awardCount)
                    {
                        break;
                    }
                }
                if(!allFreeGot || checkedCount == awardCount)
                {
                    break;
                }
            }
        }
        // Paid rewards are checked only when every free reward is claimed; otherwise allPayGot
        // keeps its initial true, which is unused because allFreeGot is false.
        if(allFreeGot)
        {
            checkedCount = 0;
            // Starts false when too few words exist, and otherwise becomes false at the first zero
            // bit within the counted range.
            allPayGot = this.panelData.nPayAwardState.Count >= stateCount;
            for(payIndex = 0; payIndex < this.panelData.nPayAwardState.Count; payIndex++)
            {
                for(payBit = 0; payBit < 32; payBit++)
                {
                    checkedCount++;
                    if(Global.GetBit(this.panelData.nPayAwardState[payIndex], payBit) == 0)
                    {
                        allPayGot = false;
                        break;
                    }
                    if(checkedCount == awardCount)
                    {
                        break;
                    }
                }
                if(!allPayGot || checkedCount == awardCount)
                {
                    break;
                }
            }
        }
        if(allFreeGot)
        {
            if(allPayGot)
            {
                this.getAllTips_go.AFShow();
                return;
            }
            // The purchase tip previews every paid reward across all levels, only for a privilege
            // not yet bought.
            if(this.panelData.nBuyFlag == 0)
            {
                this.buyTips_go.AFShow();
                if(bossTargetPrivilegeDB != null)
                {
                    this.specialReward_sv.ResetPosition();
                    itemParams = new Dictionary<int, UtilItemParam>();
                    skillParams = new Dictionary<int, int>();
                    // Items are merged by type id with their counts summed across levels. Skills
                    // are keyed by buff id, and a later entry for the same id overwrites the
                    // stored level.
                    foreach(string text in bossTargetPrivilegeDB._payAwards.Split(new char[]
                    {
                        '#'
                    }))
                    {
                        foreach(string entry in text.Split(new char[]
                        {
                            '|'
                        }))
                        {
                            awardParams = entry.Split(new char[]
                            {
                                ';'
                            });
                            if(awardParams.Length > 3)
                            {
                                if(awardParams[3].Equals("0"))
                                {
                                    itemId = StringExpand.AFToInt(awardParams[0], 0);
                                    if(itemParams.ContainsKey(itemId))
                                    {
                                        itemParams[itemId].mZipNum += StringExpand.AFToInt(awardParams[1], 0);
                                    }
                                    else
                                    {
                                        itemParam = new UtilItemParam();
                                        itemParam.mTypeID = StringExpand.AFToInt(awardParams[0], 0);
                                        itemParam.mZipNum = StringExpand.AFToInt(awardParams[1], 0);
                                        itemParam.mParent = this.specialReward_grid.transform;
                                        itemParams.Add(itemId, itemParam);
                                    }
                                }
                                else
                                {
                                    skillId = StringExpand.AFToInt(awardParams[0], 0);
                                    if(skillParams.ContainsKey(skillId))
                                    {
                                        skillParams[skillId] = StringExpand.AFToInt(awardParams[1], 0);
                                    }
                                    else
                                    {
                                        skillParams.Add(skillId, StringExpand.AFToInt(awardParams[1], 0));
                                    }
                                }
                            }
                        }
                    }
                    skillCount = 0;
                    // Skill icons are built from the merged buff ids in dictionary enumeration
                    // order, each named "0_buffId_level" so SkillIconClick can read it.
                    foreach(KeyValuePair<int, int> keyValuePair in skillParams)
                    {
                        if(skillCount >= this.buyTipsSkillItemList.Count)
                        {
                            skillIcon = UnityEngine.Object.Instantiate<GameObject>(this.bigAwardSkillIcon_go, this.specialReward_grid.transform);
                            UIEventListener.Get(skillIcon).onClick = SkillIconClick;
                            skillIcon.transform.AFReset();
                            this.buyTipsSkillItemList.Add(skillIcon);
                        }
                        else
                        {
                            this.buyTipsSkillItemList[skillCount].gameObject.AFShow();
                        }
                        bufftriggerDB tipBuffDB = DisplayGround.GetBufftriggerDB(keyValuePair.Key, keyValuePair.Value);
                        // The icon slot is used and named even when no trigger record exists; it
                        // then keeps the sprite it already had.
                        if(tipBuffDB != null)
                        {
                            this.buyTipsSkillItemList[skillCount].GetComponentInChildren<UISprite>().spriteName = tipBuffDB._icon;
                        }
                        this.buyTipsSkillItemList[skillCount].name = StringHelper.BuildString(new object[]
                        {
                            0,
                            "_",
                            keyValuePair.Key,
                            "_",
                            keyValuePair.Value
                        });
                        skillCount++;
                        this.specialReward_grid.Reposition();
                    }
                    for(hideSkillIndex = skillCount; hideSkillIndex < this.buyTipsSkillItemList.Count; hideSkillIndex++)
                    {
                        this.buyTipsSkillItemList[hideSkillIndex].AFHide();
                    }
                    sortedItems = itemParams.Values.ToList<UtilItemParam>();
                    // Sorts merged items by item quality, highest first. A pair where either
                    // definition is missing compares as equal.
                    sortedItems.Sort(delegate(UtilItemParam left, UtilItemParam right)
                    {
                        itemdefDB leftDB = JsonDB.Get_itemdefDB(left.mTypeID);
                        itemdefDB rightDB = JsonDB.Get_itemdefDB(right.mTypeID);
                        if(leftDB != null && rightDB != null)
                        {
                            return rightDB._quality.CompareTo(leftDB._quality);
                        }
                        return 0;
                    });
                    for(int i = 0; i < sortedItems.Count; i++)
                    {
                        if(i >= this.buyTipsAwardItemList.Count)
                        {
                            this.buyTipsAwardItemList.Add(Global.uiMsgReceive.CreatPubItem(sortedItems[i]));
                        }
                        else
                        {
                            this.buyTipsAwardItemList[i].gameObject.AFShow();
                            this.buyTipsAwardItemList[i].Create(sortedItems[i]);
                        }
                        // Item views are named "1_typeId", a different prefix from the skill
                        // icons.
                        this.buyTipsAwardItemList[i].name = StringHelper.BuildString(new object[]
                        {
                            "1_",
                            sortedItems[i].mTypeID
                        });
                        this.specialReward_grid.Reposition();
                    }
                    // Hides pooled item views beyond the current merged item count, as the skill
                    // loop above does for icons.
                    for(int hideIndex = sortedItems.Count; hideIndex < this.buyTipsAwardItemList.Count; hideIndex++)
                    {
                        this.buyTipsAwardItemList[hideIndex].gameObject.AFHide();
                    }
                }
            }
        }
    }
}
