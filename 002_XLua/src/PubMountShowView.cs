/*
 * Drives the mount info panel: it shows the mount's 3D model, name and grade, runs a rename popup,
 * lets the player browse grade previews with left and right arrows, and marks each mount equipment
 * slot from the character's items. Mount data comes from the MountBasePanelViewData model, which
 * Awake fetches into logic. Assigning Info refreshes showId, the advanced config row, the model,
 * the name and the grade label. Awake must run before Init, because Init reads logic.mountInfo and
 * CreatEquip reads info. Dispatcher messages registered in Awake and removed in OnDestroy refresh
 * the slots, the mount info, the rename result, the red point and the equipment area's visibility.
 */
using DataLibrary;
using Mount;
using System;
using System.Collections.Generic;
using XLua;
using UnityEngine;
using AllaNor;

/// <summary>
/// 坐骑信息界面
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class PubMountShowView : MonoBehaviour
{
    //左上红点
    public Transform redPoint_tf;
    public GameObject redPoint_go;
    public Transform hardenSuit_tf;
    public Transform qualitySuit_tf;
    [NonSerialized]
    public Transform up_tf;
    public Transform defualt_tf;
    public Transform add_tf;
    public GameObject changeName_go;
    public UILabel newName_lbl;
    public UILabel changePrice_lbl;
    public UISprite changePriceIcon_spr;
    public GameObject random_go;
    public GameObject inputName_go;
    public GameObject change_go;
    public UILabel changeName_lbl;
    public UILabel changeTip_lbl;
    public GameObject mask_go;
    public GameObject fashion_go;
    public GameObject rename_go;
    public UILabel name_lbl;
    public UILabel lv_lbl;
    public GameObject quality_go;
    public GameObject star_go;
    public GameObject l_go;
    public GameObject r_go;

    public Transform model_tf;
    public Transform equip_tf;
    [HideInInspector]
    public List<UISprite> equipIconList;
    public List<GameObject> equipAddList;
    public List<GameObject> equipBetterTagList;
    public List<GameObject> equipRPList;
    /// <summary>
    /// Keyed by slot index. Each PubItemView is created once, then re-created in place or hidden on
    /// later refreshes, so repeated CreatEquip calls do not stack new items under a slot.
    /// </summary>
    private Dictionary<int, PubItemView> itemDic = new Dictionary<int, PubItemView>();
    public GameObject equipItem_prefab;
    /// <summary>
    /// Taken from the pool in Awake on model_tf. ShowModel loads nothing while this is null.
    /// </summary>
    private UI3DModel ui3DModel;

    private PubMountShowParam ShowParam;
    //所有装备
    Dictionary<int, RoleEquipData> AllEquip = new Dictionary<int, RoleEquipData>();
    private PlayerSystemDef def;
    private InterMsg.InterGhost ig;

    private int nDressFashion = -1;

    /// <summary>
    /// Fetched in Awake. The Info setter and Init both read logic.mountInfo, so no Info assignment
    /// can run before Awake.
    /// </summary>
    DataLibrary.MountBasePanelViewData logic;
    private Mount.S_C_MountData info;
    /// <summary>
    /// Setting Info resets the browsed grade to the real grade, so any left or right preview is
    /// dropped on each refresh.
    /// </summary>
    public Mount.S_C_MountData Info
    {
        get { return info; }
        set
        {
            info = value;
            if (info == null)
            {
                LoggerHelper.Debug("仙骑页面==info-->空异常");
                return;
            }
            // A null value returns after the debug log, so nGrade is read only from a set value.
            showId = info.nGrade;
            // The advanced config key is grade * 1000 + star, e.g. grade 3 star 5 gives 3005. It
            // is read from logic.mountInfo, not from the assigned value.
            advabceDB = JsonDB.Get_MountAdvancedCfgDB(logic.mountInfo.nGrade * 1000 + logic.mountInfo.nStar);
            if (info != null)
            {
                // A facade that is already shown is not reloaded. ShowModel records showModelId
                // for this check.
                if (showModelId != info.nFacadeId)
                {
                    ShowModel(info.nFacadeId);
                }

                LoggerHelper.Debug("仙骑页面==sMountName-->" + info.sMountName + "==nFacadeId-->" + info.nFacadeId);
                SetName(info.sMountName);
                SetLv(info.nGrade);
            }
        }
    }
    
    #region 改名
    /// <summary>
    /// The rename cost comes from public config row 1. _renameConsume is split on ';', with part 0
    /// used as the currency icon sprite and part 1 as the price text, e.g. "a;100" gives icon "a"
    /// and price "100". The string must contain a ';' for index 1 to exist.
    /// </summary>
    private void SetChangeNamePriceInfo()
    {
        publicDB = JsonDB.Get_MountPublicCfgDB(1);
        string[] reName = publicDB._renameConsume.Split(';');
        this.changeNamePrice = reName[1];
        this.changeIconName = reName[0];
        this.SetChangeName();
    }
    /// <summary>
    /// 设置层级
    /// </summary>
    private void SetDepth()
    {
        // Puts this panel two depth levels above its parent's UIPanel, e.g. parent 10 gives 12.
        // Nothing changes if the parent has no UIPanel, and this object must carry its own
        // UIPanel.
        UIPanel up = transform.parent.GetComponent<UIPanel>();
        if (up != null)
        {
            this.GetComponent<UIPanel>().depth = up.depth + 2;
        }
    }
    /// <summary>
    /// 查看都没装备
    /// </summary>
    /// <param name="go"></param>
    public void OnClickDefualt(GameObject go)
    {
        Global.OpenSystemEquipSourceUI(0);
        PlaySound();
    }
    /// <summary>
    /// 随机名字
    /// </summary>
    private void SetRandomName()
    {
        // Random.Range with int bounds excludes the maximum, so each draw is a key from 1 to
        // Count. Name rows are expected under contiguous keys starting at 1. The first and last
        // names come from two independent draws.
        if (JsonDB.name_libraryDBDict.Count > 0)
        {
            string firstname = "";
            name_libraryDB nlDB = JsonDB.Get_name_libraryDB(UnityEngine.Random.Range(1, JsonDB.name_libraryDBDict.Count + 1));
            if (nlDB != null)
            {
                firstname = nlDB._t_first;
            }
            string lastname = "";
            nlDB = JsonDB.Get_name_libraryDB(UnityEngine.Random.Range(1, JsonDB.name_libraryDBDict.Count + 1));
            // When the character's gender field equals 200, the male last-name column is used; any
            // other value uses the female column.
            if (Global.mInterClient.mMainCharacter.mGender == 200)
            {
                if (nlDB != null)
                {
                    lastname = nlDB._t_malelast;
                }
            }
            else
            {
                if (nlDB != null)
                {
                    lastname = nlDB._t_femalelast;
                }
            }
            string name = firstname + lastname;
            this.inputName.value = name;
        }
    }

    /// <summary>
    /// 改名提示语
    /// </summary>
    private void SetChangeName()
    {
        string oldName = name_lbl.text;
        // The default text set here is also what EnterName rejects, so an untouched placeholder
        // can never be submitted.
        inputName.defaultText = Global.GetTip("C_N_DEFAULT");
        changePrice_lbl.text = changeNamePrice;
        changePriceIcon_spr.spriteName = changeIconName;
    }
    private UIInput inputName;
    private string changeNamePrice;
    private string changeIconName;
    /// <summary>
    /// Enforces a length limit on each input change: 6 characters by string length, or 12 as
    /// counted by StringHelper.GetCharNum in Vietnam mode. An over-long name triggers an alert and
    /// is truncated, e.g. an 8-character name keeps its first 6.
    /// </summary>
    public void Name_Input()
    {
        string name = inputName.value;
        int len = name.Length;
        int outLen = 6;
        if (Global.IsVietnam())
        {
            len = StringHelper.GetCharNum(name);
            outLen = 12;
        }
        if (len > outLen)
        {
            Global.Alert(Global.GetTip("Mount_CHANGE_N"));

            if (Global.IsVietnam())
            {
                name = StringHelper.SubCNstring(name, 12);
            }
            else
            {
                name = name.Substring(0, 6);
            }
        }
        // Writes both the value and the label so the displayed text matches the truncated value.
        this.inputName.value = this.inputName.label.text = name;
    }
    /// <summary>
    /// Validates in this order: an empty name or one containing the placeholder is rejected; a name
    /// equal to the current name raises an alert and closes the popup; otherwise a confirm window
    /// shows the price and sends on confirm.
    /// </summary>
    private void EnterName()
    {
        PlaySound();
        string name = inputName.value;
        if (string.IsNullOrEmpty(name) || name.Contains(Global.GetTip("C_N_DEFAULT")))
        {
            Global.Alert(Global.GetTip("PET_N_T"));
            return;
        }
        // Info must be non-null here, which Init ensures before the rename button can be used.
        if (name == Info.sMountName || name == name_lbl.text)
        {
            Global.Alert(Global.GetTip("PET_N_T1"));
            OnClickChangeClose();
            return;
        }

        TipParam param = new TipParam();
        param.Text = Global.GetTip("C_NAME_M_TIP", changeNamePrice);
        // The callback reads inputName.value when the player confirms, not when the window opens.
        param.RCallBack = () =>
        {
            SendChangeName();
        };
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
    }
    private void SendChangeName()
    {
        // The server reply arrives as "Mount_ResultNameInfo" and is handled by ResultName, which
        // updates the label.
        ModelManager.Instance.Get<MountBasePanelViewData>().SendChangeName(inputName.value);
        OnClickChangeClose();
    }

    private void OnClickChangeClose()
    {
        changeName_go.AFHide();
    }
    private void OnClickChangeName()
    {
        changeName_go.AFShow();
    }
    private int minFacadeId = 0;
    /// <summary>
    /// The grade currently browsed by the left and right arrows. It is reset to info.nGrade
    /// whenever Info is set.
    /// </summary>
    private int showId = 0;
    private void dom()
    {
        this.SendChangeName();
    }
    #endregion
    /// <summary>
    /// The facade id last requested. It is compared in the Info setter to skip redundant reloads.
    /// </summary>
    private int showModelId = 0;
    private int mTypeID = 0;
    private MountAdvancedCfgDB advabceDB = null;
    private MountPublicCfgDB publicDB = null;

    /// <summary>
    /// 刷新
    /// </summary>
    /// <param name="param"></param>
    private void UpdateMountInfo(object param)
    {
        if (param != null)
        {
            Info = logic.mountInfo;
        }
    }
    public void ShowModel(int avata, int type = 0)
    {
        // A facade id of 0 means there is no model, so the current model stays as it is.
        if (avata == 0)
        {
            return;
        }

        // The id is recorded even when ui3DModel is null, so the Info setter will not retry the
        // same id.
        showModelId = avata;
        if (ui3DModel != null)
        {
            ui3DModel.gameObject.AFHideShow();

            PlayerSculptParam param = new PlayerSculptParam()
            {
                instanceID = avata,
                scale = 0.6f,
                modelRotate = new Vector3(0, 90, 0),
                systemUId = 1235,
                defaultAni = 4,
                centerSprite = model_tf.GetComponent<UISprite>()
            };

            ui3DModel.LoadOtherModel(param);
        }
    }
    /// <summary>
    /// For an empty name, the config row's _name is written first and then replaced by
    /// Info.sDefauleMountName whenever Info exists. advabceDB must therefore be non-null on this
    /// path.
    /// </summary>
    private void SetName(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            name_lbl.text = advabceDB._name;
            if (Info != null)
            {
                name_lbl.text = Info.sDefauleMountName;
            }
        }
        else
        {
            name_lbl.text = name;
        }
    }

    private void SetLv(int num)
    {
        // The grade number is followed by a localized suffix from the tip table.
        lv_lbl.text = "" + num + Global.GetTip("p_10181");
    }
    private string SetDefaultIcon(int index)
    {
        // Indices 0 to 5 all map to the same sprite, and any other index yields an empty string.
        switch (index)
        {
            case 0:
                return "img_tubiao4";//头盔
            case 1:
                return "img_tubiao4";//项链
            case 2:
                return "img_tubiao4";//武器
            case 3:
                return "img_tubiao4";//甲
            case 4:
                return "img_tubiao4";//手镯
            case 5:
                return "img_tubiao4";//靴子
            default:
                break;
        }
        return "";
    }

    /// <summary>
    /// Called from Awake. Each add marker and better tag is renamed to its slot index so DressEquip
    /// can parse the slot back from go.name. Each slot icon is set to its position's default
    /// sprite.
    /// </summary>
    private void Reset()
    {
        for (int i = 0; i < equipAddList.Count; i++)
        {
            GameObject go = equipAddList[i];
            go.name = i.ToString();
            UIEventListener.Get(go).onClick = DressEquip;

            GameObject betterTag = equipBetterTagList[i];
            betterTag.name = i.ToString();
            UIEventListener.Get(betterTag).onClick = DressEquip;

            UISprite icon = equipIconList[i];
            icon.spriteName = Global.GetEquipPosDefaultSpriteName(EquipUtil.horseEquipPos[i]);
        }
    }

    public void ClickEquipEmpty(GameObject go)
    {
        Global.OpenSystemEquipSourceUI(0);
    }
    /// <summary>
    /// 创建装备
    /// </summary>
    /// <param name="param"></param>
    private void CreatEquip(object param = null)
    {
        Dictionary<int, int> existList = new Dictionary<int, int>();
        Dictionary<int, Dictionary<int, int>> canWearList = new Dictionary<int, Dictionary<int, int>>();

        for (int i = 0; i < EquipUtil.horseEquipPos.Length; i++)
        {
            if (i < equip_tf.childCount)
            {
                var icon = equip_tf.GetChild(i).GetComponent<UISprite>();
                icon.spriteName = "img_wupinlan1";
                GameObject go = equipBetterTagList[i];
                go.AFHide();
                // Both maps are keyed by the absolute position. Slots must map to distinct
                // absolute positions, since Dictionary.Add throws on a duplicate key.
                int type = Mathf.Abs(EquipUtil.horseEquipPos[i]);
                object obj = null;
                if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(EquipUtil.horseEquipPos[i], out obj))
                {
                    icon.spriteName = "img_wupinlan6";
                    InterMsg.InterItem ii = (InterMsg.InterItem)obj;
                    UtilItemParam itemparam = new UtilItemParam();
                    itemparam.IsShowDressFlag = false;
                    itemparam.mParent = equip_tf.GetChild(i);
                    itemparam.mTypeID = ii.mTypeID;
                    itemparam.mItem = ii;
                    itemparam.UIType = UtilPubItemUIType.HorseSystem;
                    itemparam.ShowHardenLvEffect = true;
                    if (itemDic.ContainsKey(i))
                    {
                        itemDic[i].Create(itemparam);
                        itemDic[i].gameObject.AFShow();
                    }
                    else
                    {
                        itemDic.Add(i, Global.uiMsgReceive.CreatPubItem(itemparam));
                    }
                    itemdefDB itemdef = JsonDB.Get_itemdefDB(ii.mTypeID);
                    if (itemdef != null)
                    {
                        Dictionary<int, int> temp = new Dictionary<int, int>();
                        temp.Add(i, itemdef._phase);
                        canWearList.Add(type, temp);
                    }

                    equipAddList[i].AFHide();
                    equipRPList[i].AFHide();
                }
                else
                {
                    existList.Add(type, i);

                    if (itemDic.ContainsKey(i))
                    {
                        itemDic[i].gameObject.AFHide();
                    }
                }
            }
        }
        int level = info.nLevel;
        //直接寻找背包中可装备，可能有更加缺失或可换装的装备
        foreach (InterMsg.InterItem ii in Global.mInterClient.mMainCharacter.mItems.Values)
        {
            if (InterMsg.InterItemDef.IsHorseEquip(ii.mTypeID))
            {
                itemdefDB itemdef = JsonDB.Get_itemdefDB(ii.mTypeID);
                int entype = Math.Abs(InterMsg.InterItemDef.GetHorseEquipPosition(ii.mTypeID));
                //直接寻找背包中可装备，可能有更加缺失或可换装的装备
                if (canWearList.ContainsKey(entype) && EquipUtil.IsEnoughLevelToAuction(itemdef))
                {
                    foreach (var temp in canWearList[entype])
                    {
                        // Reads the worn item by the negated position type.
                        InterMsg.InterItem mEquip = (InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[-entype];
                        long mCE = ii.mComat_effectiveness;
                        long oldCE = 0;
                        //更严格的需求
                        if (ii.serverEquipCE > 0)
                        {
                            mCE = ii.serverEquipCE;
                        }
                        if (mEquip != null)
                        {
                            oldCE = mEquip.mComat_effectiveness;
                            if (mEquip.serverEquipCE > 0)
                                oldCE = mEquip.serverEquipCE;
                        }

                        // The comparison is strictly greater than, so the worn item, which is also
                        // among the items scanned, never tags its own slot. For example, worn 500
                        // against a bag item of 700 shows the tag, while an equal 500 does not.
                        if (mCE > oldCE)
                        {
                            int index = temp.Key;
                            if (index < equipBetterTagList.Count)
                            {
                                equipBetterTagList[index].AFShow();
                            }
                            canWearList.Remove(entype);
                            break;
                        }
                    }
                }
                else if (existList.ContainsKey(entype))//缺失的装备
                {
                    // An empty slot gets the add marker and red point only if the item's required
                    // level is at most the character's level. The default icon is hidden while the
                    // marker shows.
                    if (itemdef._need_level <= Global.mInterClient.mMainCharacter.mLevel)
                    {
                        //可装备
                        int index = existList[entype];
                        equipAddList[index].AFShow();
                        equipRPList[index].AFShow();
                        equipIconList[index].gameObject.AFHide();
                        existList.Remove(entype);
                    }
                }
                if (existList.Count == 0 && canWearList.Count == 0)
                    break;
            }
        }
        // Slots left here have no wearable item, so they go back to the plain default icon with no
        // marker or red point.
        if (existList.Count > 0)
        {
            foreach (var temp in existList.Values)
            {
                equipIconList[temp].gameObject.AFShow();
                equipAddList[temp].AFHide();
                equipRPList[temp].AFHide();
            }
        }
    }

    /// <summary>
    /// Equips the best item for the clicked slot. The slot index comes from the object name that
    /// Reset assigned, and AFToInt falls back to 0 if the name does not parse.
    /// </summary>
    private void DressEquip(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        int index = StringExpand.AFToInt(go.name, 0);
        if (index < EquipUtil.horseEquipPos.Length)
        {
            int type = Mathf.Abs(EquipUtil.horseEquipPos[index]);
            InterMsg.InterItem item = null;
            //背包可装备
            foreach (InterMsg.InterItem ii in Global.mInterClient.mMainCharacter.mItems.Values)
            {
                if (InterMsg.InterItemDef.IsHorseEquip(ii.mTypeID))
                {
                    itemdefDB itemdef = JsonDB.Get_itemdefDB(ii.mTypeID);
                    if (itemdef != null && EquipUtil.IsEnoughLevelToAuction(itemdef))
                    {
                        int entype = Math.Abs(InterMsg.InterItemDef.GetHorseEquipPosition(ii.mTypeID));
                        if (entype == type)
                        {
                            // The baseline is the worn item read by the negated position, or the
                            // first matching bag item when none is worn. Each later match with a
                            // higher combat value replaces it. For example, worn 500 with bag
                            // items 400 and 700 picks the 700 item.
                            if (item == null)
                            {
                                object obj = null;
                                if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(-entype, out obj))
                                {
                                    item = (InterMsg.InterItem)obj;
                                }
                                else
                                {
                                    item = ii;
                                }
                            }
                            long mCE = ii.mComat_effectiveness;
                            long oldCE = 0;
                            //更严格的需求
                            if (ii.serverEquipCE > 0)
                            {
                                mCE = ii.serverEquipCE;
                            }
                            oldCE = item.mComat_effectiveness;
                            if (item.serverEquipCE > 0)
                                oldCE = item.serverEquipCE;
                            // The current choice is replaced only when it has an item definition.
                            if (JsonDB.Get_itemdefDB(item.mTypeID) != null && oldCE < mCE)
                            {
                                item = ii;
                            }
                        }
                    }
                }
            }
            if (item != null)
            {
                // Sends the chosen item's bag position and type id with a count of 1 and the value
                // 200.
                Global.mInterClient.BagUseItem(item.mPosition, item.mTypeID, 1, 200);
            }
        }
    }

    private void ResultName(object param)
    {
        // The payload is expected to be an S_C_MountRenameResult, and its sName goes through
        // SetName, so an empty name shows the default name.
        Mount.S_C_MountRenameResult infoT = param as Mount.S_C_MountRenameResult;
        SetName(infoT.sName);
        Global.Alert(Global.GetTip("CHANGE_NAME_SUCC"));
    }

    private void SetPos(int type)
    {
        // Only pos 0 snaps the panel to its parent's origin at unit scale. Other values leave the
        // transform as it is.
        if (type == 0)
        {
            transform.localPosition = Vector3.zero;
            transform.localScale = Vector3.one;
        }
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(change_go).onClick = ChangeClick;
        UIEventListener.Get(mask_go).onClick = MaskClick;
        UIEventListener.Get(random_go).onClick = RandomClick;
        UIEventListener.Get(inputName_go).onClick = InputNameClick;
        UIEventListener.Get(rename_go).onClick = RenameClick;
        UIEventListener.Get(quality_go).onClick = QualityClick;
        UIEventListener.Get(star_go).onClick = StarClick;
        UIEventListener.Get(l_go).onClick = LClick;
        UIEventListener.Get(r_go).onClick = RClick;
        UIEventListener.Get(fashion_go).onClick = FashionClick;
    }

    /// <summary>
    /// These registrations are mirrored one for one in RemoveListeners, which OnDestroy calls. Both
    /// lists must change together, or handlers will be left on a destroyed view.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener(1000003, CreatEquip);
        MsgDispatch.AddListener("Mount_UpdateInfo", UpdateMountInfo);
        //change a name .
        MsgDispatch.AddListener("Mount_ResultNameInfo", ResultName);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
        MsgDispatch.AddListener(179, SetEquipOpen);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(1000003, CreatEquip);
        MsgDispatch.RemoveListener("Mount_UpdateInfo", UpdateMountInfo);
        MsgDispatch.RemoveListener("Mount_ResultNameInfo", ResultName);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
        MsgDispatch.RemoveListener(179, SetEquipOpen);
    }

    /// <summary>
    /// Must follow Awake. Info has to be non-null after the assignment, because nGrade is read next
    /// and CreatEquip reads info.nLevel. The order after that is position, depth, then slot
    /// building.
    /// </summary>
    public void Init(PubMountShowParam param)
    {
        Info = logic.mountInfo;
        showId = Info.nGrade;
        ShowParam = param;
        def = ShowParam.def;
        SetPos(param.pos);
        SetDepth();
        CreatEquip();
    }

    /// <summary>
    /// listeners, then logic, then Reset, then the pooled model. inputName is assigned before
    /// SetChangeNamePriceInfo because SetChangeName writes its default text. The red point and the
    /// equipment area are refreshed once here, and after that only by messages.
    /// </summary>
    void Awake()
    {
        AddUIListeners();
        AddListeners();
        if (logic == null)
        {
            logic = ModelManager.Instance.Get<DataLibrary.MountBasePanelViewData>();
        }
        Reset();
        ui3DModel = UI3DModelMgr.Pool(model_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        inputName = inputName_go.GetComponent<UIInput>();
        SetChangeNamePriceInfo();
        FRESH_RED_POINT();
        SetEquipOpen();
    }

    /// <summary>
    /// Reloads the model on every enable. ShowModel itself does not compare showModelId, so this
    /// call always reloads.
    /// </summary>
    void OnEnable()
    {
        if (Info != null)
        {
            ShowModel(Info.nFacadeId);
        }
    }

    #region 功能开放
    void SetEquipOpen(object param = null)
    {
        // The equipment area is active only while this system-open check passes. Message 179
        // reruns the check.
        bool isOpen = SystemOpenUtil.CheckUIDOpen("123506");
        this.equip_tf.gameObject.SetActive(isOpen);
    }
    #endregion

    #region 红点
    void FRESH_RED_POINT(object param = null)
    {
        // The red point mirrors RedPointTipsData for id 103502 and is refreshed on each
        // FRESH_RED_POINT message.
        redPoint_go.SetActive(RedPointTipsData.HasRedPoint(103502));
    }
    #endregion
    void Update()
    {

    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    #region UI点击函数


    public void RandomClick(GameObject go)
    {
        PlaySound();

    }
    public void InputNameClick(GameObject go)
    {
        PlaySound();
        
    }
    public void ChangeClick(GameObject go)
    {
        PlaySound();
        EnterName();
    }
    public void MaskClick(GameObject go)
    {
        PlaySound();
        OnClickChangeClose();
    }
    public void FashionClick(GameObject go)
    {
        Global.OpenCloseSound();
        SystemOpenUtil.OpenPanel(103502);
    }
    public void RenameClick(GameObject go)
    {
        PlaySound();
        OnClickChangeName();
    }
    public void QualityClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Open("qualitysuitpanel", 2, 1000, hardenSuit_tf, null, false, UIManager.UILayerType.Default);
    }
    public void StarClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Open("hardensuitpanel", 2, 1000, hardenSuit_tf, null, false, UIManager.UILayerType.Default);
    }
    /// <summary>
    /// Browses one grade down, stopping at grade 1. For example, showId 3 becomes 2 and loads key
    /// 2000. showId still changes if that row is missing, leaving the labels unchanged.
    /// </summary>
    public void LClick(GameObject go)
    {
        PlaySound();
        if (showId == 1)
        {
            return;
        }
        showId -= 1;//一系列坐骑
        // When browsing, the grade table key is the grade's first row, showId * 1000 + star 0.
        MountAdvancedCfgDB advanceData = JsonDB.Get_MountAdvancedCfgDB(showId * 1000);
        if (advanceData != null)
        {
            SetName(advanceData._name);
            SetLv(advanceData._grade);
            ShowModel(advanceData._facadeId);
        }
    }
    public void RClick(GameObject go)
    {
        PlaySound();
        // Stops when the browsed grade is the real grade and the config has no next row. Otherwise
        // the arrow can preview one grade ahead: at grade 4 it moves to 5 and loads key 5000, and
        // the next press alerts because showId is now greater than the real grade.
        if (showId == info.nGrade && advabceDB._next_id == 0)
        {
            return;
        }
        else if (showId > Info.nGrade)
        {
            Global.Alert(Global.GetTip("M_L_T"));
            return;
        }
        showId += 1;
        MountAdvancedCfgDB advanceData = JsonDB.Get_MountAdvancedCfgDB(showId * 1000);
        if (advanceData != null)
        {
            SetName(advanceData._name);
            SetLv(advanceData._grade);
            ShowModel(advanceData._facadeId);
        }
    }
    /// <summary>
    /// Every button handler here uses this open and close sound, apart from FashionClick, which
    /// calls the same function directly.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
