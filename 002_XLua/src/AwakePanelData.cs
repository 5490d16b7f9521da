/*
 * Drives the reborn panel, where the player submits material and challenges a boss. Awake gets the
 * logic model, sets up the model viewer, clears the widgets and collects the effect sprites. Start
 * adds listeners and asks the server for awake data. Server replies, bag changes and level changes
 * all lead to FreshPanel, which reads awakenDB rows for the current and next level and rebuilds
 * level sprites, effects, attributes, materials, the unlock title and button states. The flags it
 * sets (LevelEnough, finishSubmit, isMaxLvl, canSubmit) are what AwakeClick later reads to choose
 * between a confirm tip and an alert.
 */
using AwakeSysSpace;
using cmd;
using CommonSpace;
using InterMsg;
using static GarteRel.StaticData;
using LogicLibrary;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class AwakePanelData : MonoBehaviour
{
    public GameObject awake_go;
    public GameObject close_go;
    public GameObject submit_go;
    public UISprite lianhuaEffect_spr;
    public GameObject model_go;
    public GameObject arrow_spr;
    public Transform effectParent_tf;
    public GameObject maxLevelTips_go;
    public GameObject awakeBtnRedPoint_go;
    public GameObject submiBtnRedPoint_go;
    public GameObject content_go;
    public GameObject curLvl_go;
    public GameObject showLvlTitle_go;
    public UILabel showLvl_lbl;
    public UIButton awake_btn;
    public UIButton close_btn;
    public GameObject upLvlLimitMsg_go;
    public UILabel awakeLvlLimit_lbl;
    public UIGrid materialsParent_grid;
    public GameObject submitMsg_go;
    public UILabel haveMaterialNum_lbl;
    public UIButton submit_btn;
    public UILabel attribute_lbl;
    public GameObject unlockMsg_go;
    public UISprite curLvl_lbl;
    public UISprite nextLvl_lbl;
    public UIGrid itemsParent_grid;
    public GameObject AwakePanelItem_pref;
    public UIGrid shuxingItems_grid;
    public GameObject shuxingItem_pref;
    /// <summary>
    /// 存放箭头指示图标
    /// </summary>
    [HideInInspector]
    public List<GameObject> attributeArrowList=new List<GameObject>();
    /// <summary>
    /// Reset adds each child of this transform, in child order, to attributeArrowList, and
    /// SetAttribute then turns those arrows on or off by index.
    /// </summary>
    public Transform arrowParent;
    public UILabel nextLevelAttributeAdd;
    public RoleModeChangeData mModelPanel;
    private AwakePanelLogic mLogic;
    private AwakeData mAwakeData;
    /// <summary>
    /// Material records from the server, replaced by each AwakeData or S2C_Submit_Item reply.
    /// MakeMaterialItems treats an empty list as nothing submitted yet.
    /// </summary>
    private List<ItemNode> itemsList=new List<ItemNode>();
    private bool LevelEnough;
    private bool isMaxLvl;
    /// <summary>
    /// Starts true and is set back to true at the top of each MakeMaterialItems pass, which then
    /// clears it if any required material is short.
    /// </summary>
    private bool finishSubmit=true;
    private bool canSubmit;
    private string suggestPowerStr="";
    /// <summary>
    /// 所需材料表ID
    /// </summary>
    private int materialItemID;
    public UILabel attributeValue_lbl;
    public UILabel suggestValue_label;
    public UILabel bossName_label;
    /// <summary>
    /// 符文特效的显示
    /// </summary>
    private List<UISprite> effectParentSprList = new List<UISprite>();
    /// <summary>
    /// Caps both the number of attribute rows built and the number of arrows turned on in
    /// SetAttribute.
    /// </summary>
    [Tooltip("显示得转生属性个数")]
    public int showAttriNum= 8;

    /// <summary>
    /// The max-level alert wins over everything else. Below max level, the challenge needs both
    /// enough player level and finished submission. When both are missing, the level alert is the
    /// one shown.
    /// </summary>
    public void AwakeClick()
    {
        if (!isMaxLvl)
        {
            if (LevelEnough && finishSubmit)
            {
               
                TipParam tip = new TipParam();
                tip.Text = Global.GetTip("TIP_REBORN_BOSSTIP", suggestPowerStr);
                // Runs only if the player confirms the tip. This panel and all other UI are closed
                // before the challenge request goes out.
                tip.RCallBack = () =>
                {
                    CloseClick();
                    UIManager.GetInstance().CloseAll();
                    mLogic.Send_C2S_ChallengeBoss();
                };
                MsgDispatch.SendMsg((int)cmd.CMD.UIMSG_CREATE_COMMTIP, tip);
            }else
            {
                if (!LevelEnough)
                {
                    Global.Alert(Global.GetTip("TIP_CANNOTCHALLENGE_REBORNBOSS"));
                }
                else
                {
                    Global.Alert(Global.GetTip("TIP_REBORN_UNFINISHEDSUBMITMATERIAL"));
                }
            }
            return;
        }
        Global.Alert(Global.GetTip("TIP_REBORN_MAXLVLTIPS"));
    }

    public void CloseClick()
    {
        SystemOpenUtil.ClosePanel(SystemList.RebornBossPanel);
    }

    public void SubmitClick()
    {
        mLogic.Send_C2S_SubmitItem();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        // mLogic must be set here, because Start uses it right away to request data.
        mLogic = ModelManager.Instance.Get<AwakePanelLogic>();
        SetModelSystemID();
        SetEffectZPos();
        Reset();
        // Only direct children that carry a UISprite are kept, in child order. LoadEffect pairs
        // effect names with these sprites by the same index.
        foreach (Transform tr in effectParent_tf)
        {
            UISprite usp = tr.GetComponent<UISprite>();
            if (usp != null)
                effectParentSprList.Add(usp);
        }
    }
    /// <summary>
    /// Picks a per-job model position. The job index is mJob % 100, so mJob 203 gives 3 and uses
    /// _jobModelSpecialPos[3] if the array has more than 3 entries. An x of 999 in the first entry
    /// turns special positions off. With no main character, a null or empty array, that marker or
    /// an index out of range, it falls back to _modelPos.
    /// </summary>
    private Vector3 GetModelPos(ui_model_settingDB modelSetting)
    {
        int jobID = -1;
        if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
        {
            jobID = Global.mInterClient.mMainCharacter.mJob % 100;
        }

        if ((jobID != -1) && (modelSetting._jobModelSpecialPos != null))
        {
            if ((modelSetting._jobModelSpecialPos.Length != 0) && (modelSetting._jobModelSpecialPos[0].x != 999.0f))
            {
                if (modelSetting._jobModelSpecialPos.Length > jobID)
                {
                    return modelSetting._jobModelSpecialPos[jobID];
                }
                else
                {
                    return modelSetting._modelPos;
                }
            }
            else
            {
                return modelSetting._modelPos;
            }
        }
        else
        {
            return modelSetting._modelPos;
        }
    }
    /// <summary>
    /// Puts every widget and flag into its blank state before any server data arrives. Only the
    /// unlock message is left visible.
    /// </summary>
    private void Reset()
    {
        curLvl_go.AFHide();
        showLvlTitle_go.AFHide();
        upLvlLimitMsg_go.AFHide();
        awakeLvlLimit_lbl.text = "";
        submitMsg_go.AFHide();
        haveMaterialNum_lbl.text = "";
        attribute_lbl.text = "";
        attributeValue_lbl.text = "";
        unlockMsg_go.AFShow();
        maxLevelTips_go.AFHide();
        awakeBtnRedPoint_go.AFHide();
        submiBtnRedPoint_go.AFHide();
        arrow_spr.AFHide();
        nextLevelAttributeAdd.text = "";
        suggestPowerStr = "";
        mAwakeData = null;
        LevelEnough = false;
        isMaxLvl = false;
        finishSubmit = true;
        canSubmit = false;
        materialItemID = 0;

        // All arrows start hidden, and only SetAttribute turns them on.
        for (int i = 0; i < arrowParent.childCount; i++)
        {
            
            attributeArrowList.Add(arrowParent.GetChild(i).gameObject);
            attributeArrowList[i].SetActive(false);
        }

    }

    void Start()
    {
        // Listeners go in before the data request, so the reply handler is already registered.
        AddListeners();
        mLogic.Send_C2S_Get_AwakeData();
        InitGuide();
    }

    void OnDestroy()
    {
        // Must remove exactly the keys and handlers added in AddListeners.
        RemoveListeners();
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("AwakePanelLogic_AwakePanel_Data", UpdateAwakePanelData);
        MsgDispatch.AddListener("AwakePanelLogic_Submit_Item_Data", UpdateSubmitItemData);
        MsgDispatch.AddListener((int)ESSENTIAL_EVENT.ESSENTIAL_ANTECALL_UPDATE, Process_Item_Change);
        MsgDispatch.AddListener((int)CMD.MSG_INTER_SERVER_PLAYER_GRADE_CHANGE, OnPlayerLevelChange);
    }

    void OnPlayerLevelChange(object obj)
    {
        // LevelEnough depends on the player's level, so a level change fetches the whole data set
        // again rather than reusing the cached one.
        mLogic.Send_C2S_Get_AwakeData();
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("AwakePanelLogic_AwakePanel_Data", UpdateAwakePanelData);
        MsgDispatch.RemoveListener("AwakePanelLogic_Submit_Item_Data", UpdateSubmitItemData);
        MsgDispatch.RemoveListener((int)ESSENTIAL_EVENT.ESSENTIAL_ANTECALL_UPDATE, Process_Item_Change);
        MsgDispatch.RemoveListener((int)CMD.MSG_INTER_SERVER_PLAYER_GRADE_CHANGE, OnPlayerLevelChange);
    }

    private void SetEffectZPos()
    {
    }

    /// <summary>
    /// 设置模型ID
    /// </summary>
    private void SetModelSystemID()
    {
        // Does nothing when no model viewer is assigned.
        if (mModelPanel != null)
        {
            mModelPanel.systemPanelUID = SystemList.RebornBossPanel;
            mModelPanel.defaultPlayAni = 3;
            mModelPanel.showWeapon = false;
            mModelPanel.showDefault = true;
        }
    }
    /// <summary>
    /// 刷新界面参数
    /// </summary>
    /// <param name="needFreshUpInfo"></param>
    private void FreshPanel(bool needFreshUpInfo=true)
    {
        // Does nothing until the first server reply sets mAwakeData. At nLv 0, both current and
        // next are row 1. At nLv n > 0, current is row n and next is current._nextlevel. A
        // _nextlevel of 0 marks max level, and then next is the current row itself. aDB is always
        // the row for exactly nLv and is what SetAttribute gets as its current row.
        if (mAwakeData != null)
        {
            awakenDB aDB = JsonDB.Get_awakenDB(mAwakeData.nLv);
            awakenDB current =null;
            if (mAwakeData.nLv <= 0)
            {
                current=JsonDB.Get_awakenDB(mAwakeData.nLv+1);
            }
            else
            {
                current = JsonDB.Get_awakenDB(mAwakeData.nLv);
            }
            awakenDB next = null;
            if (current != null)
            {
                if (mAwakeData.nLv<=0)
                {
                    next = current;
                    
                }
                else
                {
                    if (current._nextlevel == 0)//最大等级
                    {
                        isMaxLvl = true;
                        next = current;
                    }
                    else
                    {
                        isMaxLvl = false;
                        next = JsonDB.Get_awakenDB(current._nextlevel);
                    }
                }
            }
            if (current != null && next != null)
            {
                // When false (submit replies and bag changes), the title, effects, level sprites,
                // attributes and unlock items are left alone. Only requirement text, materials and
                // buttons are redone.
                if (needFreshUpInfo)
                {
                    curLvl_go.SetActive(mAwakeData.nLv > 0);
                    showLvlTitle_go.SetActive(mAwakeData.nLv > 0);
                    showLvl_lbl.text = current._name;
                    LoadEffect();
                }
                mondefDB monDef = JsonDB.Get_mondefDB(next._boss_id);
                suggestPowerStr = next._need_power;
                // Compares the main character's level with the next row's _needlv. At max level,
                // next is the current row.
                LevelEnough = Global.mInterClient.mMainCharacter.mLevel >= next._needlv;
                if (!isMaxLvl)
                {
                    upLvlLimitMsg_go.AFShow();
                    maxLevelTips_go.AFHide();
                    string levelRequire = Global.GetTip("A_P_D_11479");
                    // Enough level shows "current/required" plus the requirement tip in one color
                    // tag. Too little level shows the same numbers in another tag, without the tip
                    // text.
                    awakeLvlLimit_lbl.text = LevelEnough ? ("[43BA27FF]" +
                        Global.GetTotalLevelString(Global.mInterClient.mMainCharacter.mLevel)
                        + "/" + Global.GetTotalLevelString(next._needlv)+ levelRequire + "[-]"):
                        "[FC3318]"+Global.GetTotalLevelString(Global.mInterClient.mMainCharacter.mLevel) + "/" + Global.GetTotalLevelString(next._needlv);
                    //转生BOSS推荐战力
                    suggestValue_label.text = Global.GetTip("AddPown_1", next._need_power);
                    bossName_label.text = "[43BA27FF]"+ monDef._name;
                    // Only below max level are the materials rebuilt, so at max level finishSubmit
                    // keeps its last value.
                    MakeMaterialItems(next);

                }
                else
                {
                    upLvlLimitMsg_go.AFHide();
                    maxLevelTips_go.AFShow();
                }

                
                if (needFreshUpInfo)
                {
                    string wenzi14 = Global.GetTip("I_C_10237");

                    string shoudaofuneng = Global.GetTip("U_D_L_11083");
                    // Sprite names follow the level, so nLv 2 shows "zhuan2" with "zhuan3" as
                    // next. At max level the current sprite is "zhuanMax", the next sprite is not
                    // updated and the arrow is hidden.
                    curLvl_lbl.spriteName = isMaxLvl?"zhuanMax":"zhuan" + mAwakeData.nLv;
                    curLvl_lbl.MakePixelPerfect();
                    if (!isMaxLvl)
                    {
                        nextLvl_lbl.spriteName = "zhuan" + (mAwakeData.nLv + 1);
                        nextLvl_lbl.MakePixelPerfect();
                    }
                    arrow_spr.SetActive(!isMaxLvl);
                    //属性添加
                    SetAttribute(next, aDB);
                    MakeUnlockFunc(next);
                }
                              
                //更新按钮状态
                switch (mAwakeData.nFBState)
                {
                    case 0:
                        if (LevelEnough&&finishSubmit)
                        {
                            Global.SetGreyRecursively(awake_btn.gameObject, false);
                            awakeBtnRedPoint_go.AFShow();
                        }
                        else
                        {
                            Global.SetGreyRecursively(awake_btn.gameObject, true);
                            awakeBtnRedPoint_go.AFHide();
                        }
                        break;
                    case 1:
                        switch (mAwakeData.nState)
                        {
                            case 0:
                                awakeBtnRedPoint_go.AFHide();
                                break;
                            case 1:
                                awakeBtnRedPoint_go.AFShow();
                                break;
                            case 2:
                                upLvlLimitMsg_go.AFHide();
                                awakeBtnRedPoint_go.AFHide();
                                if (isMaxLvl)
                                {
                                    Global.SetGreyRecursively(awake_btn.gameObject, true);
                                }
                                else
                                {
                                    Global.SetGreyRecursively(awake_btn.gameObject, false);
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Loads the background effect, then one effect for each '|'-separated name in the current
    /// level's _effect, placed on the sprite with the same index. Names beyond the sprite count are
    /// skipped.
    /// </summary>
    private void LoadEffect()
    {
        //显示转生背景
        UIEffectParam lianhuaParam = new UIEffectParam();
        lianhuaParam.effectName = "lianhua";
        lianhuaParam.uiCenterSprite = lianhuaEffect_spr;
        lianhuaParam.parentTf = lianhuaEffect_spr.transform;
        UIEffectManager.Instance.LoadUIEffect(lianhuaParam,SourceLoderType.EFECT);

        awakenDB aDB = JsonDB.Get_awakenDB(mAwakeData.nLv);
        if(aDB!=null&&!string.IsNullOrEmpty(aDB._effect)){
            string[] effectStrs = aDB._effect.Split('|');
            for (int i = 0; i < effectStrs.Length; i++)
            {
                if (i < effectParentSprList.Count)
                {

                    UIEffectParam uiEffectParam = new UIEffectParam();
                    uiEffectParam.effectName = effectStrs[i];
                    uiEffectParam.uiCenterSprite = effectParentSprList[i];
                    uiEffectParam.parentTf = effectParentSprList[i].transform;
                    // Only the last effect actually loaded gets the done callback. With 3 names
                    // and 5 sprites, that is i = 2. With 6 names and 5 sprites, it is i = 4.
                    if (i == effectParentSprList.Count - 1 || i == effectStrs.Length - 1)
                    {
                        uiEffectParam.loadDoneAction = (go) =>
                        {
                            StartCoroutine(ShowModel());
                        };

                    }
                    UIEffectManager.Instance.LoadUIEffect(uiEffectParam,SourceLoderType.EFECT);
                }
            }
        }
    }
    #region 资源加载完毕
    IEnumerator ShowModel()
    {
        yield return 1;
    }
    #endregion
    /// <summary>
    /// 创建所需材料item
    /// </summary>
    /// <param name="db"></param>
    private void MakeMaterialItems(awakenDB db)
    {
        // _needitem holds "typeID;count" pairs separated by '|'. Only the first pair sets
        // materialItemID, the owned-count label and the shown item. Every well-formed pair is
        // checked to decide whether submission is finished.
        string[] _needitemStrs = db._needitem.Split('|');
        finishSubmit = true;
        submiBtnRedPoint_go.AFHide();
        canSubmit = false;
        materialItemID = 0;
        for (int j = 0; j < _needitemStrs.Length; j++)
        {
            //清空
            foreach (object oj in materialsParent_grid.transform)
            {
                Transform tf = (Transform)oj;
                GameObject.Destroy(tf.gameObject);
            }

            string[] item = _needitemStrs[j].Split(';');
            // Pairs without exactly two parts are skipped and count neither as done nor as
            // pending.
            if (item.Length == 2)
            {
                int typeID = item[0].AFToInt();
                int zipNum = item[1].AFToInt();
                int ownNum = InterItemDef.GetItemNumInBag(typeID);
                if (j == 0)
                {
                    materialItemID = typeID;
                    string haveString = Global.GetTip("A_P_D_11480");
                    haveMaterialNum_lbl.text = ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.yellow_light_7, true) + haveString + ownNum + "[-]";
                    //查找服务器数据看是否上限
                    int upNum = 0;
                    // The submitted count comes from the first server record for this type that
                    // has nCountSpecified. With no such record it stays 0, which is passed as the
                    // compare number.
                    if (itemsList.Count > 0)
                    {
                        for (int i = 0; i < itemsList.Count; i++)
                        {
                            if (itemsList[i].nItemID == typeID && itemsList[i].nCountSpecified)
                            {
                                upNum = itemsList[i].nCount;
                                break;
                            }
                        }
                    }
                    Creatematerial(materialsParent_grid.transform, typeID, upNum, zipNum);
                }
                //是否已经提交图腾碎片
                if (itemsList.Count > 0)
                {
                    for (int i = 0; i < itemsList.Count; i++)
                    {
                        // A material is pending when its server record shows fewer than required.
                        // Submitting is offered when the bag holds at least 10 or the full
                        // requirement. Need 30 and own 12 allows it, need 5 and own 5 allows it,
                        // need 30 and own 8 does not. A type missing from a non-empty list leaves
                        // finishSubmit as it was.
                        if ((itemsList[i].nItemID == typeID) && itemsList[i].nCountSpecified && (itemsList[i].nCount < zipNum))
                        {
                            finishSubmit = false;
                            if (ownNum >= 10 || ownNum >= zipNum)
                            {
                                canSubmit = true;
                            }
                        }
                    }
                }
                else
                {
                    // No server records at all counts every material as still pending.
                    finishSubmit = false;
                    if (ownNum >= 10 || ownNum >= zipNum)
                    {
                        canSubmit = true;
                    }
                }
            }
        }
        if (finishSubmit)
        {
            submitMsg_go.AFHide();
        }
        else
        {
            submitMsg_go.AFShow();
            // The submit red point is only ever shown while submission is unfinished.
            submiBtnRedPoint_go.SetActive(canSubmit);
        }
        materialsParent_grid.repositionNow = true;
    }

    /// <summary>
    /// 放置材料item
    /// </summary>
    /// <param name="parent">位置</param>
    /// <param name="id">材料ID</param>
    /// <param name="comparNum">已提交数量</param>
    /// <param name="zipNum">所需数量</param>
    private void Creatematerial(Transform parent,int id,int comparNum,int zipNum)
    {
        // Builds a shared item widget under parent that shows comparNum submitted against zipNum
        // required. Creating the widget is left to CreatPubItem.
        UtilItemParam param = new UtilItemParam();
        param.mParent = parent;
        param.mTypeID = id;
        param.mZipNum = zipNum;
        param.mComparNum = comparNum;
        param.ShowComparNum = true;
        Global.uiMsgReceive.CreatPubItem(param);
    }
    #region 属性设置
    /// <summary>
    /// 设置属性变化
    /// </summary>
    /// <param name="db"></param>
    private void SetAttribute(awakenDB db,awakenDB current)
    {
        // db is the next row and current is the row for the present level. At _level 0, both lists
        // come from the next row; the shown current value is 0 and the gain is the next value.
        // Otherwise, the gain is next minus current, matched by position. For example, current
        // "1;100" and next "1;150" show 100 with a gain of 50, so both rows must list attributes
        // in the same order.
        string[] attribute = null;
        if(current._level==0)//模拟转生
        attribute = db._attributecolumn.Split('|');//next转生属性
        else//转生属性
        attribute = current._attributecolumn.Split('|');
        string[] attribute2 = db._attributecolumn.Split('|');
        foreach (object oj in shuxingItems_grid.transform)
        {
            Transform tf = (Transform)oj;
            GameObject.Destroy(tf.gameObject);
        }

        for (int i = 0; i <attributeArrowList.Count; i++)
        {
            //为最大等级时，隐藏箭头和变化行
            if (current._nextlevel==0)
            {
                attributeArrowList[i].SetActive(false);
            }
            else
            {
                if (i < showAttriNum)
                {
                    attributeArrowList[i].SetActive(true);
                }
                else
                {
                    attributeArrowList[i].SetActive(false);
                }

            }
            
        }

        for (int i = 0; i < attribute.Length; i++)
        {
            //不显示超出限制的属性
            if (i > showAttriNum - 1)
                break;
            string[] att = attribute[i].Split(';');
            string[] att2 = attribute2[i].Split(';');
            // Entries without a ';' are logged and get no row, but the index still moves on, so
            // later entries keep their positions.
            if (att.Length > 1)
            {
                ShuXingItemData item = Global.AddWidget<ShuXingItemData>(shuxingItems_grid.transform, shuxingItem_pref);
                item.SetData(Global.GetAttributeNameWithSpace(att[0].AFToInt(),false,0,false,false), 
                             Global.GetAttributeNum(att[0].AFToInt(), current._level>0?att[1].AFToFloat():0,false,2),
                             Global.GetAttributeNum(att[0].AFToInt(), current._level==0? att2[1].AFToFloat():(att2[1].AFToFloat() - att[1].AFToFloat()),false,2));
            }
            else
            {
                LoggerHelper.Error("属性格式配置出错： " + attribute[i]);
            }
        }

        shuxingItems_grid.repositionNow = true;



    }

    /// <summary>
    /// 解锁条件
    /// </summary>
    private void MakeUnlockFunc(awakenDB db)
    {
        // Clears the old unlock items and adds at most one, and only when the row has a _titleid.
        foreach (object oj in itemsParent_grid.transform)
        {
            Transform tf = (Transform)oj;
            GameObject.Destroy(tf.gameObject);
        }
        if (!string.IsNullOrEmpty(db._titleid))
        {
            AwakePanelItemData item = Global.AddWidget<AwakePanelItemData>(itemsParent_grid.transform, AwakePanelItem_pref);
            item.SetInfo(-999, db._titleid, true);
        }
        itemsParent_grid.repositionNow = true;
    }
    #endregion
    #region 服务器信息
    private void UpdateAwakePanelData(object param)
    {
        // Payloads that are not AwakeData are ignored. A valid one replaces both the cached data
        // and the material list, then triggers a full refresh.
        AwakeData data = param as AwakeData;
        if (data != null)
        {
            
            mAwakeData = data;
            itemsList = mAwakeData.list;
            FreshPanel();
        }
    }

    /// <summary>
    /// 提交信息更改
    /// </summary>
    /// <param name="param"></param>
    private void UpdateSubmitItemData(object param)
    {
        S2C_Submit_Item data = param as S2C_Submit_Item;
        if (data != null)
        {
            // Submit replies only replace the material list, so the level data stays as it was and
            // the refresh skips the upper section.
            itemsList = data.list;
            FreshPanel(false);
        }
    }

    /// <summary>
    /// 道具列表更改执行提交转生界面
    /// </summary>
    /// <param name="param"></param>
    private void Process_Item_Change(object param)
    {
        // Acts only while submission is pending and a material type is known. Events whose
        // "clientmsg" entry is 1 are ignored. Otherwise the panel refreshes without the upper
        // section, but only when the bag still holds some of the material.
        if (!finishSubmit)
        {
            if (materialItemID != 0)
            {
                Dictionary<string, int> dict = param as Dictionary<string, int>;
                //--------------------------来自客户端同步消息-------------------------
                if (dict["clientmsg"] == 1)
                {
                    return;
                }
                int ownNum = InterItemDef.GetItemNumInBag(materialItemID);
                if (ownNum > 0)
                {
                    FreshPanel(false);
                }
            }
        }
        
    }
    #endregion
    #region 新手引导
    private void InitGuide()
    {
        GuideManagerLogic guideManager = ModelManager.Instance.Get<GuideManagerLogic>();
        // Acts only when the guide's last step opened this panel. It then registers the awake
        // button under guide entry 113702, with AwakeClick as its action, and moves the guide on
        // one step.
        if (!guideManager.CheckLastStepIsOpenPanel(SystemList.RebornBossPanel))
        {
            return;
        }
        guideManager.AddGuideAllBtnDic(113702, awake_btn.transform, () =>
        {
            AwakeClick();
        });
        guideManager.DoNextGuideStep();
    }

    #endregion
}
