/*
 * Drives the innate skill panel. Awake builds one item per type in
 * DisplayGround.InnateSkillsTypeList, each in its matching parent slot, registers two server
 * message listeners and asks the server for the unlocked skills. The skill list reply updates each
 * cached item and level and shows connector lines, then clicks one item, which fills the detail
 * side through UpdateSelectInnateSkillInfo. The upgrade button sends the selected type and the
 * auto-buy flag, and the upgrade result updates the caches, then redraws the details and every
 * item's red dot. cacheInnateSkills and cacheInnateSkillsLv, both keyed by buff type id, are the
 * state these steps share.
 */
using DG.Tweening;
using genius;
using InterMsg;
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class InnateSkillPanelData : CustomBehavior
{
    public GameObject _ItemPrefab;
    /// <summary>
    /// _innateSkillsParentList[i] holds the item of type i, so it needs at least as many slots as
    /// the type list has entries. Each slot's GameObject name is parsed as an integer to choose the
    /// connector line it shows.
    /// </summary>
    public List<Transform> _innateSkillsParentList;
    public GameObject _btn_upgrade;
    public GameObject _btn_gotochallenge;
    public UISprite _selectAutoSprite;
    public UISprite _redPoint;
    public UILabel _tip;
    public UILabel _autoBuyTip;
    public GameObject _lockObj;
    public GameObject _unLockObj;
    public UILabel _unlockTip;
    public UILabel _innateSkillDesc;
    public UILabel _innateSkillName;
    public UILabel _innateSkilltitle;
    public UILabel _innateSkillNextDesc;
    public UILabel _innateSkillNextTitle;
    public Transform _selectEffect;

    public UILabel _restrictDesc;
    public GameObject weijiesuo;
    public GameObject yimanjie;
    public GameObject yimanjie_xia;
    public UIWidget _consumeGoodParent;
    public UILabel _consumeGoodDesc;
    /// <summary>
    /// Indexed from the parent slot number in UpdateInnateSkillsInfo: slots 4 to 6 use entries 0 to
    /// 2, and slots 8 and up use slot minus 5. The list must be long enough for the highest slot
    /// used.
    /// </summary>
    public List<UISprite> linesList;

    /// <summary>
    /// Item shown in the detail area; only Click_InnateSkillItemCallback sets it.
    /// </summary>
    private InnateSkillItemData currentSelectItem;

    /// <summary>
    /// Type id sent by the upgrade button. It is copied from the selected item's _currentTlakDB._id
    /// and stays 0 until an item is selected.
    /// </summary>
    private int currentBuffTypeID;
    /// <summary>
    /// Auto-buy choice sent with each upgrade request; it starts false and each auto-buy click
    /// flips it.
    /// </summary>
    private bool isAutoBuy;
    //Key: 天赋id
    private Dictionary<int, InnateSkillItemData> cacheInnateSkills = new Dictionary<int, InnateSkillItemData>();
    /// <summary>
    /// Last known level per buff type id, written from both the skill list reply and the upgrade
    /// reply. The indexer assignment overwrites repeats instead of throwing. It is read when
    /// another skill's level requirement is checked.
    /// </summary>
    public Dictionary<int,int> cacheInnateSkillsLv = new Dictionary<int, int>();

    private List<int> cacheConsumeIconID = new List<int>();

    /// <summary>
    /// Each static delegate below, once assigned, takes over the method of the same name: the
    /// method passes this and its arguments to it, then returns right away or returns the
    /// delegate's value. While a delegate is null, the C# body runs.
    /// __Hotfix1_UpdateInnateSkillsInfo belongs to the object overload.
    /// </summary>
    private static __XLua_Gen_Delegate0 __Hotfix0_Awake;
    private static __XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
    private static __XLua_Gen_Delegate0 __Hotfix0_AddListeners;
    private static __XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;
    private static __XLua_Gen_Delegate0 __Hotfix0_InitInnateSkillItmes;
    private static __XLua_Gen_Delegate5 __Hotfix0_UpdateInnateSkillsInfo;
    private static __XLua_Gen_Delegate0 __Hotfix0_UpdateSelectInnateSkillInfo;
    private static __XLua_Gen_Delegate0 __Hotfix0_LuaCall;
    private static __XLua_Gen_Delegate320 __Hotfix0_GetBuffAttNameForType;
    private static __XLua_Gen_Delegate0 __Hotfix0_UpdateAutoBuyState;
    private static __XLua_Gen_Delegate4 __Hotfix0_ShowConsumeGood;
    private static __XLua_Gen_Delegate5 __Hotfix0_Click_InnateSkillItemCallback;
    private static __XLua_Gen_Delegate0 __Hotfix0_Click_btn_help;
    private static __XLua_Gen_Delegate0 __Hotfix0_Click_btn_upgrade;
    private static __XLua_Gen_Delegate0 __Hotfix0_Click_btn_autoBuy;
    private static __XLua_Gen_Delegate0 __Hotfix0_Click_btn_GotoChallenge;
    private static __XLua_Gen_Delegate0 __Hotfix0_Send_Get_All_Unlock_InnateSkill;
    private static __XLua_Gen_Delegate12 __Hotfix0_Send_upgrade_innateskill;
    private static __XLua_Gen_Delegate5 __Hotfix1_UpdateInnateSkillsInfo;
    private static __XLua_Gen_Delegate5 __Hotfix0_UpdateUpgradeResult;
    private static __XLua_Gen_Delegate0 __Hotfix0_FreshRedPoint_Add;
    private static __XLua_Gen_Delegate0 __Hotfix0_PlaySound;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    /// <summary>
    /// Runs _c__Hotfix0_ctor after the field initializers when it is assigned; the constructor does
    /// nothing else.
    /// </summary>
    public InnateSkillPanelData()
    {
        if (null != _c__Hotfix0_ctor)
        {
            _c__Hotfix0_ctor(this);
        }
    }

    private void Awake()
    {
            if (null != __Hotfix0_Awake)
            {
                __Hotfix0_Awake( this);
                return ;
            }

        // Listeners go in before the request so the reply has a handler. Items are built before it
        // so the reply's type ids find entries in cacheInnateSkills instead of being logged and
        // skipped.
        AddListeners();
        InitInnateSkillItmes();
        Send_Get_All_Unlock_InnateSkill();
        _tip.text = Global.GetTip("INNATE_SKILL_TIP");
        _autoBuyTip.text = Global.GetTip("INNATE_SKILL_AUTO_BUY_TIP");
        // The selection frame stays hidden until UpdateSelectInnateSkillInfo reparents it and
        // shows it.
        _selectEffect.gameObject.AFHide();
    }

    private void OnDestroy()
    {
            if (null != __Hotfix0_OnDestroy)
            {
                __Hotfix0_OnDestroy( this);
                return ;
            }

        // Unregisters the same two handlers Awake added, so the dispatcher stops calling into a
        // destroyed panel.
        RemoveListeners();
    }

    private void AddListeners()
    {
            if (null != __Hotfix0_AddListeners)
            {
                __Hotfix0_AddListeners( this);
                return ;
            }

        AllaNor.MsgDispatch.AddListener("SERVER_INNATESKILLS_INFO", UpdateInnateSkillsInfo);
        AllaNor.MsgDispatch.AddListener("SERVER_INNATESKILL_UPGRADE_RESULT", UpdateUpgradeResult);
    }

    private void RemoveListeners()
    {
            if (null != __Hotfix0_RemoveListeners)
            {
                __Hotfix0_RemoveListeners( this);
                return ;
            }

        AllaNor.MsgDispatch.RemoveListener("SERVER_INNATESKILLS_INFO", UpdateInnateSkillsInfo);
        AllaNor.MsgDispatch.RemoveListener("SERVER_INNATESKILL_UPGRADE_RESULT", UpdateUpgradeResult);
    }

    private void InitInnateSkillItmes()
    {
            if (null != __Hotfix0_InitInnateSkillItmes)
            {
                __Hotfix0_InitInnateSkillItmes( this);
                return ;
            }

        // Slot i and type i are paired by index, and each item starts with its level-1 record.
        // Dictionary.Add throws if the type list repeats an id, so the ids must be unique.
        int count = DisplayGround.InnateSkillsTypeList.Count;
        for (int i = 0; i < count; i++)
        {
            InnateSkillItemData item = Global.AddWidget<InnateSkillItemData>(_innateSkillsParentList[i], _ItemPrefab);

            bufftriggerDB db = DisplayGround.GetBufftriggerDB(DisplayGround.InnateSkillsTypeList[i], 1);
            item.SetDBInfo(db);

            // Clicks on any item go to Click_InnateSkillItemCallback, which casts its argument
            // back to InnateSkillItemData.
            item.SetClickAction(new DataCallLogic(Click_InnateSkillItemCallback));

            cacheInnateSkills.Add(DisplayGround.InnateSkillsTypeList[i], item);
        }
    }

    private void UpdateInnateSkillsInfo(S_C_Get_Genius_List innateSkillsInfo)
    {
            if (null != __Hotfix0_UpdateInnateSkillsInfo)
            {
                __Hotfix0_UpdateInnateSkillsInfo( this,  innateSkillsInfo);
                return ;
            }

        // selectItem ends up as the item to click. With no payload it is the first configured
        // type. Otherwise it is the first listed item with an active red dot, or failing that the
        // first listed item.
        InnateSkillItemData selectItem = null;
        bool hasRedPoint = false;

        if (innateSkillsInfo == null)
        {
            // A null payload selects the first configured type without updating any item. Because
            // the object overload casts with as, a payload of any other type also arrives here as
            // null.
            if (!cacheInnateSkills.TryGetValue(DisplayGround.InnateSkillsTypeList[0], out selectItem))
            {
                LoggerHelper.Debug("cacheInnateSkills字典没有key: " + DisplayGround.InnateSkillsTypeList[0]);
            }
        }
        else
        {
            int count = innateSkillsInfo.list.Count;
            for (int i = 0; i < count; i++)
            {
                InnateSkillItemData item = null;
                // Types the panel did not build are logged and skipped, so they change neither the
                // level cache, the lines nor the selection. If the skipped entry is index 0, the i
                // == 0 default is never set.
                if (!cacheInnateSkills.TryGetValue(innateSkillsInfo.list[i].nBuffTypeID, out item))
                {
                    LoggerHelper.Debug("cacheInnateSkills字典没有key: " + innateSkillsInfo.list[i].nBuffTypeID);
                    continue;
                }
                cacheInnateSkillsLv[innateSkillsInfo.list[i].nBuffTypeID] = innateSkillsInfo.list[i].nLevel;
                item.UpdateServerInfo(innateSkillsInfo.list[i]);
                //更新边框显示
                int parentId = StringExpand.AFToInt(item.transform.parent.name);
                if (parentId > 3 && parentId < 7)
                {
                    linesList[parentId - 4].gameObject.AFShow();
                }
                else if (parentId > 7)
                {
                    linesList[parentId - 5].gameObject.AFShow();
                }
                // Index 0 is the fallback. The first item with a red dot replaces it once, and
                // hasRedPoint stops later red-dot items from replacing it again.
                if (i == 0)
                {
                    selectItem = item;
                }
                if (!hasRedPoint && (item.GetRedPointActive()))
                {
                    selectItem = item;
                    hasRedPoint = true;
                }
            }
        }

        if (selectItem != null)
        {
            // Nothing is clicked when the lookup failed or every listed type was skipped, so the
            // detail area keeps its previous contents.
            selectItem.CallClickItem();
        }
    }

    private void UpdateSelectInnateSkillInfo()
    {
            if (null != __Hotfix0_UpdateSelectInnateSkillInfo)
            {
                __Hotfix0_UpdateSelectInnateSkillInfo( this);
                return ;
            }

        // A null selection skips every label update and only runs LuaCall.
        if (currentSelectItem != null)
        {
            // All three badges start hidden. The locked branch shows weijiesuo, and the max-level
            // check further down shows both yimanjie badges.
            weijiesuo.gameObject.AFHide();
            yimanjie.gameObject.AFHide();
            yimanjie_xia.gameObject.AFHide();
            _selectEffect.gameObject.AFShow();
            // The frame becomes a child of the selected item, placed at its origin, so it follows
            // that item.
            _selectEffect.parent = currentSelectItem.transform;
            _selectEffect.localPosition = Vector3.zero;

            currentBuffTypeID = currentSelectItem._currentTlakDB._id;

            // Only positive parameters are collected, in order, so zeros close up: params 10, 0,
            // 5, 0, 0 give [10, 5] for ReplaceDesc.
            List<long> param = new List<long>();
            if (currentSelectItem._currentDb != null)
            {
                if (currentSelectItem._currentDb._param1 > 0)
                { param.Add(currentSelectItem._currentDb._param1); }

                if (currentSelectItem._currentDb._param2 > 0)
                { param.Add(currentSelectItem._currentDb._param2); }

                if (currentSelectItem._currentDb._param3 > 0)
                { param.Add(currentSelectItem._currentDb._param3); }

                if (currentSelectItem._currentDb._param4 > 0)
                { param.Add(currentSelectItem._currentDb._param4); }

                if (currentSelectItem._currentDb._param5 > 0)
                { param.Add(currentSelectItem._currentDb._param5); }
            }

            var cjLevelTip = Global.GetTip("p_10181");

            // Names longer than 4 characters by GetCharNum get two spaces between the level tip
            // and the name. The level prefix is NumberToCharacter indexed by _buff_level.
            if (StringHelper.GetCharNum(currentSelectItem._currentDb._name) > 4)
            {
                _innateSkillName.text = StringHelper.BuildString(Global.NumberToCharacter[currentSelectItem._currentDb._buff_level],cjLevelTip,"  ", currentSelectItem._currentDb._name);
            }
            else
            {
                _innateSkillName.text = StringHelper.BuildString(Global.NumberToCharacter[currentSelectItem._currentDb._buff_level],cjLevelTip, currentSelectItem._currentDb._name);
            }

            // Locked: the labels take the unlock text and the current level's description, and the
            // challenge button replaces the upgrade button.
            if (!currentSelectItem.isUnlock)
            {
                _innateSkillDesc.text = "";
                weijiesuo.gameObject.AFShow();

                //显示当前是解锁条件
                _innateSkilltitle.text = Global.GetTip("I_S_P_D_11472");
                _unlockTip.text = currentSelectItem._currentTlakDB._buff_if_unlock;
                _lockObj.AFShow();
                _unLockObj.AFHide();

                //显示下一级的条件
                _innateSkillNextTitle.text = Global.GetTip("I_S_P_D_11473");
                _innateSkillNextDesc.text = StringHelper.ReplaceDesc(currentSelectItem._currentTlakDB._buff_if_ask, param);

                _btn_gotochallenge.AFShow();
                _btn_upgrade.AFHide();
            }
            else
            {
                // Unlocked: the description uses the current parameters. The red dot starts on,
                // and each unmet requirement below turns it off.
                _btn_gotochallenge.AFHide();
                _btn_upgrade.AFShow();

                _innateSkillDesc.text = StringHelper.ReplaceDesc(currentSelectItem._currentTlakDB._buff_if_ask, param);
                _innateSkilltitle.text = Global.GetTip("I_S_P_D_11474");

                _innateSkillNextTitle.text = Global.GetTip("A_U_L_P_D_11260");
                _unlockTip.text ="";
               
                
                bool redPoint = true;

                // Only the first consume entry is checked and shown. A need of 5 with 3 in the bag
                // shows 3/5 in the colour GetEnoughColorHex picks for false and turns the red dot
                // off. An id missing from mItemDesp2 is logged and leaves the red dot as it was.
                if (currentSelectItem._currentDb._consume.Length > 0)
                {
                    int id = currentSelectItem._currentDb._consume[0]._key;
                    int num = currentSelectItem._currentDb._consume[0]._value;
                    if (InterClient.mItemDesp2.ContainsKey(id))
                    {
                        ShowConsumeGood(id);
                        int hadGood = InterItemDef.GetItemNumInBag(id);
                        _consumeGoodDesc.text = StringHelper.BuildString( "[381414]",ColorFormatHelper.GetEnoughColorHex(hadGood >= num,true),hadGood,"[-]/",num);

                        if (hadGood < num)
                        {
                            redPoint = false;
                        }
                    }
                    else
                    {
                        LoggerHelper.Debug(StringHelper.BuildStringFormat("物品表未找到id为 {0} 的物品", id));
                    }
                }

                // _if_open needs at least two entries: entry 0's key is a reborn level, and entry
                // 1 holds a skill type and a level. A nonzero reborn requirement wins; the skill
                // requirement is shown only when the reborn key is 0.
                int reborn = currentSelectItem._currentTlakDB._if_open[0]._key;
                DBVector2 db2 = currentSelectItem._currentTlakDB._if_open[0];
                int skillTypeID = currentSelectItem._currentTlakDB._if_open[1]._key;
                int skillLv = currentSelectItem._currentTlakDB._if_open[1]._value;

                if (reborn != 0)
                {
                  
                    _restrictDesc.text = Global.GetTip("I_S_P_D_11475", reborn);
                    // Example: reborn key 3 with mRebornLevel 2 shows the restriction and turns
                    // the red dot off.
                    if (Global.mInterClient.mMainCharacter.mRebornLevel < reborn)
                    {
                        redPoint = false;
                    }
                }
                else if (skillTypeID != 0)
                {
                    
                    buff_tlakDB nextTlakDB = JsonDB.Get_buff_tlakDB(skillTypeID);
                    _restrictDesc.text = Global.GetTip("I_S_P_D_11476", skillLv, nextTlakDB._name);

                    // A type with no cached level does not count as unmet. A cached level 2
                    // against a required 3 turns the red dot off.
                    if (cacheInnateSkillsLv.ContainsKey(skillTypeID) && cacheInnateSkillsLv[skillTypeID] < skillLv)
                    {
                        redPoint = false;                      
                    }
                }
                else
                {
                    _restrictDesc.text = "";
                  
                }

                // The panel red dot reflects only the selected item's cost in the bag and its
                // reborn or skill requirement. The locked branch leaves it unchanged.
                _redPoint.gameObject.SetActive(redPoint);
               
                _lockObj.AFHide();
                _unLockObj.AFShow();
            }

           

            //设置下一级属性描述
            if (currentSelectItem.isUnlock && currentSelectItem._currentDb != null)
            {
                //只有解锁了，才显示下一级的
                int typeID = currentSelectItem._currentDb._buff_type_id;
                // This block runs after the unlocked branch, so its max-level case overrides what
                // that branch showed. Level 5 looks up level 6. A null record means there is no
                // next level: the next description is cleared, both yimanjie badges appear and
                // _unLockObj is hidden again.
                int nextLevel = currentSelectItem._currentDb._buff_level + 1;
                bufftriggerDB nextDB = DisplayGround.GetBufftriggerDB(typeID, nextLevel);
                if (nextDB == null)
                {
                    _innateSkillNextDesc.text = "";
                    _unlockTip.text = "";
                    yimanjie.gameObject.AFShow();
                    yimanjie_xia.gameObject.AFShow();
                    _unLockObj.AFHide();
                }
                else
                {
                    // The next description uses the next record's own positive parameters, rebuilt
                    // in the same list the same way. A missing buff_tlakDB falls back to a tip
                    // text and logs an error.
                    buff_tlakDB nextTlakDB = JsonDB.Get_buff_tlakDB(nextDB._buff_type_id);
                    if (nextTlakDB != null)
                    {
                        param.Clear();
                        if (nextDB._param1 > 0)
                        { param.Add(nextDB._param1); }

                        if (nextDB._param2 > 0)
                        { param.Add(nextDB._param2); }

                        if (nextDB._param3 > 0)
                        { param.Add(nextDB._param3); }

                        if (nextDB._param4 > 0)
                        { param.Add(nextDB._param4); }

                        if (nextDB._param5 > 0)
                        { param.Add(nextDB._param5); }

                        _innateSkillNextDesc.text = StringHelper.ReplaceDesc(nextTlakDB._buff_if_ask, param);
                    }
                    else
                    {
                        _innateSkillNextDesc.text = Global.GetTip("I_S_P_D_11477");
                        LoggerHelper.Error("buff_tlakDB找不到数据:" + nextDB._buff_type_id);
                    }
                }
            }
        }

        // Runs last, after the labels are set, whether or not an item was selected.
        LuaCall();
    }

    private void LuaCall()
    {
            // Has no C# body of its own: it does nothing unless its delegate is assigned.
            if (null != __Hotfix0_LuaCall)
            {
                __Hotfix0_LuaCall( this);
                return ;
            }
    }

    public string GetBuffAttNameForType(int type)
    {
            if (null != __Hotfix0_GetBuffAttNameForType)
            {
                return __Hotfix0_GetBuffAttNameForType( this,  type);
            }

        // Returns Global's attribute name for the type, with its spacing.
        return Global.GetAttributeNameWithSpace(type);
    }

    private void UpdateAutoBuyState()
    {
            if (null != __Hotfix0_UpdateAutoBuyState)
            {
                __Hotfix0_UpdateAutoBuyState( this);
                return ;
            }

        // The sprite mirrors the flag: the first click turns auto-buy on and shows the sprite, and
        // the next click turns both off.
        isAutoBuy = !isAutoBuy;
        _selectAutoSprite.gameObject.SetActive(isAutoBuy);
    }

    private void ShowConsumeGood(int id)
    {
            if (null != __Hotfix0_ShowConsumeGood)
            {
                __Hotfix0_ShowConsumeGood( this,  id);
                return ;
            }

        // Old cost icons are destroyed first. Unity removes them at the end of the frame, so they
        // still exist while the new icon request goes out.
        foreach (Transform tran in _consumeGoodParent.transform)
        {
            GameObject.Destroy(tran.gameObject);
        }
        UtilItemParam param = new UtilItemParam();
        param.mParent = this._consumeGoodParent.transform;
        param.mLocalScale = Vector3.one;
        param.mLocalPos = Vector3.zero;
        param.mTypeID = id;


        // The icon is built by the BUILDPUBLICITEM handler under _consumeGoodParent, at its origin
        // with unit scale.
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, false);
    }


    private void Click_InnateSkillItemCallback(object param)
    {
            if (null != __Hotfix0_Click_InnateSkillItemCallback)
            {
                __Hotfix0_Click_InnateSkillItemCallback( this,  param);
                return ;
            }

        // A payload that is not an InnateSkillItemData clears the selection, and the detail update
        // then only runs LuaCall.
        currentSelectItem = param as InnateSkillItemData;
        UpdateSelectInnateSkillInfo();
    }

    public void Click_btn_help()
    {
            if (null != __Hotfix0_Click_btn_help)
            {
                __Hotfix0_Click_btn_help( this);
                return ;
            }

        // Opens the shared help with the innate skill help type.
        AllaNor.MsgDispatch.SendMsg("PubHelp_ShowHelp", (int)UINodesManager.EPubHelpType.EHT_CHARACTER_INNATESKILL, true);
    }



    public void Click_btn_upgrade()
    {
            if (null != __Hotfix0_Click_btn_upgrade)
            {
                __Hotfix0_Click_btn_upgrade( this);
                return ;
            }

        // Before any selection this sends type id 0. Otherwise it sends the last selected item's
        // type with the current auto-buy flag.
        Send_upgrade_innateskill(currentBuffTypeID, isAutoBuy);
    }

    public void Click_btn_autoBuy()
    {
            if (null != __Hotfix0_Click_btn_autoBuy)
            {
                __Hotfix0_Click_btn_autoBuy( this);
                return ;
            }

        UpdateAutoBuyState();
    }

    public void Click_btn_GotoChallenge()
    {
            if (null != __Hotfix0_Click_btn_GotoChallenge)
            {
                __Hotfix0_Click_btn_GotoChallenge( this);
                return ;
            }

        //前去天赋挑战界面
        SystemOpenUtil.OpenPanel((int)UINodesManager.EUIPT.ECP_INNATE_SKILL_CHALLENGE);


    }
    #region 消息协议

    //向服务器请求刷新天赋信息
    private void Send_Get_All_Unlock_InnateSkill()
    {
            if (null != __Hotfix0_Send_Get_All_Unlock_InnateSkill)
            {
                __Hotfix0_Send_Get_All_Unlock_InnateSkill( this);
                return ;
            }

        // Sent on the genius channel with an empty string as its body.
        Global.SendLuaMsg<string>("genius", (int)GeniusMessage.C_S_Get_All_UnLock_Genius, "");
    }

    private void Send_upgrade_innateskill(int nBuffTypeID,bool bAutoBuy)
    {
            if (null != __Hotfix0_Send_upgrade_innateskill)
            {
                __Hotfix0_Send_upgrade_innateskill( this,  nBuffTypeID,  bAutoBuy);
                return ;
            }

        // Carries the type to upgrade and whether auto-buy is allowed, both as passed from
        // Click_btn_upgrade.
        var msg = new C_S_Genius_Upgrade();
        msg.nBuffTypeID = nBuffTypeID;
        msg.bAutoBuy = bAutoBuy;
        Global.SendLuaMsg<C_S_Genius_Upgrade>("genius", (int)GeniusMessage.C_S_Upgrade_Genius, msg);
    }

    #endregion

    #region 协议回调

    private void UpdateInnateSkillsInfo(object param)
    {
            if (null != __Hotfix1_UpdateInnateSkillsInfo)
            {
                __Hotfix1_UpdateInnateSkillsInfo( this,  param);
                return ;
            }

        // Cast with as, so any other payload becomes null and takes the typed overload's
        // first-type fallback.
        var innateSkillsInfo = param as S_C_Get_Genius_List;
        UpdateInnateSkillsInfo(innateSkillsInfo);
    }

    private void UpdateUpgradeResult(object param)
    {
            if (null != __Hotfix0_UpdateUpgradeResult)
            {
                __Hotfix0_UpdateUpgradeResult( this,  param);
                return ;
            }

        var result = param as S_C_Genius_Upgrade;
        // Only a non-null result with nRet 0 changes state. The level is cached even when no item
        // exists for the type, and the item itself is updated only when found.
        if (result != null && result.nRet == 0)
        {
            InnateSkillItemData item = null;
            if (!cacheInnateSkills.TryGetValue(result.info.nBuffTypeID, out item))
            {
                LoggerHelper.Debug("cacheInnateSkills字典没有key: " + result.info.nBuffTypeID);
            }
            cacheInnateSkillsLv[result.info.nBuffTypeID] = result.info.nLevel;
            if (item != null)
            {
                item.UpdateServerInfo(result.info);
            }
        }
        // Both calls run on success and on failure, so the detail view and every item's red dot
        // redraw from the current state either way.
        UpdateSelectInnateSkillInfo();
        FreshRedPoint_Add();
    }

    private void FreshRedPoint_Add()
    {
            if (null != __Hotfix0_FreshRedPoint_Add)
            {
                __Hotfix0_FreshRedPoint_Add( this);
                return ;
            }

        // Each cached item recomputes its own red dot.
        foreach (var item in cacheInnateSkills)
        {
            item.Value.FreshRedPoint_Add();
        }
    }

    #endregion

    #region 动画音效
    public void PlaySound()
    {
            if (null != __Hotfix0_PlaySound)
            {
                __Hotfix0_PlaySound( this);
                return ;
            }

        // Plays the shared open and close sound.
        Global.OpenCloseSound();
    }
    #endregion
}
