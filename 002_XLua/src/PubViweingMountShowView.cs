/*
 * Shows another player's mount: its name, level, rotatable 3D model and a grid of equipped horse
 * gear with hint icons for empty or improvable slots. Awake wires the click handlers, puts the
 * default position sprites on the hint icons, takes a pooled 3D model and resolves the shared
 * MountBasePanelViewData. Init then copies that data's other-player mount into Info, whose setter
 * reloads the model only when the facade id changes and refreshes the name and level. SetData must
 * come after Init, because CreatEquip reads info.nGrade; it stores the viewed character, raises
 * the panel depth and rebuilds the equipment slots.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using InterMsg;
using Mount;
using DataLibrary;

public class PubViweingMountShowView : MonoBehaviour
{
    public GameObject rename_go;
    public UILabel name_lbl;
    public UILabel lv_lbl;
    public GameObject quality_go;
    public GameObject star_go;
    public GameObject fashion_go;
    public GameObject l_go;
    public GameObject r_go;
    public Transform model_tf;
    public Transform up_tf;
    public Transform defualt_tf;
    public Transform add_tf;
    public Transform equip_tf;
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
    public Transform hardenSuit_tf;
    public Transform qualitySuit_tf;
    public List<UISprite> equipIconList;
    public GameObject equipItem_prefab;
    UI3DModel ui3DModel;
    private PubViewMountShowParam ShowParam;
    private Dictionary<int, RoleEquipData> AllEquip = new Dictionary<int, RoleEquipData>();
    private PlayerSystemDef def;
    private InterGhost ig;
    private int nDressFashion = -1;
    private MountBasePanelViewData logic;
    private Mount.S_C_MountData info;
    private MountAdvancedCfgDB advabceDB;
    private MountPublicCfgDB publicDB;
    private int mTypeID;
    private int showModelId;
    private UIInput inputName;
    private string changeNamePrice;
    private string changeIconName;
    private int minFacadeId;

    private InterGhost mIg;

    /// <summary>
    /// Needs Awake to have run first, since logic and ui3DModel come from there. Setting
    /// showModelId again after Info covers the case where ShowModel returned early (facade 0 or no
    /// model) without recording an id.
    /// </summary>
    public void Init(PubViewMountShowParam param)
    {
        Info = logic.otherPlayerMountInfo;
        ShowParam = param;
        def = ShowParam.def;
        SetPos(param.pos);
        showModelId = Info.nFacadeId;
    }

    void Awake()
    {
        // Key 1000 fits the grade*1000+star key used in SetName, i.e. grade 1, star 0.
        var db = JsonDB.Get_MountAdvancedCfgDB(1000);
        if (db != null)
        {
            minFacadeId = db._facadeId;
        }
        AddUIListeners();
        AddListeners();
        if (logic == null)
            logic = ModelManager.Instance.Get<MountBasePanelViewData>();
        Reset();
        ui3DModel = UI3DModelMgr.Pool(model_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        inputName = inputName_go.GetComponent<UIInput>();
    }

    public void SetData(InterGhost _mIg)
    {
        mIg = _mIg;
        SetDepth();
        CreatEquip();
    }

    private void OnEnable()
    {

    }

    private void Reset()
    {
        // equipIconList is indexed in step with EquipUtil.horseEquipPos, so the list must not be
        // longer than that array.
        for (var i = 0; i < equipIconList.Count; i++)
        {
            equipIconList[i].spriteName = Global.GetEquipPosDefaultSpriteName(EquipUtil.horseEquipPos[i]);
        }
    }



    private void AddUIListeners()
    {
        UIEventListener.Get(rename_go).onClick = RenameClick;
        UIEventListener.Get(quality_go).onClick = QualityClick;
        UIEventListener.Get(star_go).onClick = StarClick;
        UIEventListener.Get(fashion_go).onClick = FashionClick;
        UIEventListener.Get(l_go).onClick = LClick;
        UIEventListener.Get(r_go).onClick = RClick;
        UIEventListener.Get(random_go).onClick = RandomClick;
        UIEventListener.Get(inputName_go).onClick = InputNameClick;
        UIEventListener.Get(change_go).onClick = ChangeClick;
        UIEventListener.Get(mask_go).onClick = MaskClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    // ReSharper disable once InconsistentNaming
    public Mount.S_C_MountData Info
    {
        get { return info; }
        set
        {
            // The first assignment always loads a model; after that, a facade equal to showModelId
            // (say 5 and 5) skips the costly reload.
            if (info != null)
            {
                if (showModelId != value.nFacadeId)
                {
                    ShowModel(value.nFacadeId);
                }
            }
            else
            {
                ShowModel(value.nFacadeId);
            }
            // info is stored before SetName runs, so SetName sees the new value through Info.
            info = value;
            SetName(info.sMountName);
            SetLv(info.nGrade);
        }
    }


    void SetLv(int num)
    {
        // The number comes first and the localized suffix from tip "p_10181" follows it.
        lv_lbl.text = num + Global.GetTip("p_10181");
    }

    void SetName(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            // The fallback uses the shared logic.mountInfo grade and star, e.g. grade 3 star 2
            // gives key 3002. When that row exists and Info is set, as it always is when called
            // from the Info setter, the default mount name replaces the config name.
            advabceDB = JsonDB.Get_MountAdvancedCfgDB(logic.mountInfo.nGrade * 1000 + logic.mountInfo.nStar);
            if (advabceDB != null)
            {
                name_lbl.text = advabceDB._name;
                if (Info != null)
                {
                    name_lbl.text = Info.sDefauleMountName;
                }
            }
        }
        else
        {
            name_lbl.text = name;
        }
    }

    private void ShowModel(int avata, int type = 0)
    {
        // Facade 0 means no model. showModelId stays as it was, so a later non-zero facade still
        // loads.
        if (avata == 0)
            return;
        if (ui3DModel != null)
        {
            PlayerSculptParam modelData = new PlayerSculptParam();
            modelData.instanceID = avata;
            modelData.scale = 0.6f;
            modelData.modelRotate = new Vector3(0f, 90f, 0f);
            modelData.systemUId = 123302;
            modelData.defaultAni = (int)ActionStatus.Free;
            modelData.centerSprite = model_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(modelData);

            showModelId = avata;
        }
    }

    void SetDepth()
    {
        UIPanel panel = transform.parent.GetComponent<UIPanel>();
        if (panel != null)
        {
            // Puts this panel two layers above its parent's panel so it draws on top. Both the
            // parent and this object need a UIPanel.
            GetComponent<UIPanel>().depth = panel.depth + 2;
        }
    }

    void SetPos(int type)
    {
        // Only type 0 snaps the view to the parent's origin at unit scale. Other values leave the
        // transform as placed.
        if (type == 0)
        {
            transform.localPosition = Vector3.zero;
            transform.localScale = Vector3.one;
        }
    }

    private void CreatEquip(object param = null)
    {
        // mPos maps an absolute equip position to the slot index of an empty slot. shuPos maps the
        // position of a filled slot to a single slot-index to item-phase pair. Positions must be
        // unique by absolute value, since Dictionary.Add throws on a repeated key.
        var mPos = new Dictionary<int, int>();
        var shuPos = new Dictionary<int, Dictionary<int, int>>();
        for (var i = 0; i < EquipUtil.horseEquipPos.Length; i++)
        {
            // Slots beyond equip_tf's child count are skipped and end up in neither map.
            if (i < equip_tf.childCount)
            {
                //判断该格子是否有装备
                var mGrid = equip_tf.GetChild(i).GetComponent<UISprite>();
                mGrid.spriteName = "img_wupinlan1";

                // Clears item views from an earlier call so rebuilding does not stack duplicates.
                NGUITools.DestroyChildren(equip_tf.GetChild(i));
                var postion = Math.Abs(EquipUtil.horseEquipPos[i]); //装备部位
                object itemst = null;
                // The lookup uses the signed position from horseEquipPos, while the maps use its
                // absolute value.
                if (mIg.mInfoItems.TryGetValue(EquipUtil.horseEquipPos[i], out itemst))
                {
                    mGrid.spriteName = "img_wupinlan6";
                    InterItem it = (InterItem)itemst;
                    //创建装备
                    var itemParam = new UtilItemParam
                    {
                        IsShowDressFlag = false,
                        mParent = equip_tf.GetChild(i),
                        mTypeID = it.mTypeID,
                        mItem = it,
                        mLocalScale = new Vector3(1.2f, 1.2f, 1f),
                        UIType = UtilPubItemUIType.HorseSystem,
                        ShowHardenLvEffect = true
                    };
                    // Only items of another character get a background click that opens an item
                    // tip. For the local player, playerRoleId is simply the main character's id.
                    if (mIg.roleID != Global.mInterClient.mMainCharacter.roleID)
                    {
                        itemParam.BgClick = delegate (PubItemView view)
                        {
                            Dictionary<string, object> dic = new Dictionary<string, object>();
                            dic.Add("typeid", it.mTypeID);
                            dic.Add("IsMain", true);
                            AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dic);
                        };
                        itemParam.playerRoleId = mIg.roleID;
                    }
                    else
                    {
                        itemParam.playerRoleId = Global.mInterClient.mMainCharacter.roleID;
                    }
                    AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam);
                    var db = JsonDB.Get_itemdefDB(it.mTypeID);
                    if (db != null)
                    {
                        var dictionary = new Dictionary<int, int>();
                        dictionary.Add(i, db._phase);
                        shuPos.Add(postion, dictionary);
                    }
                }
                else
                {
                    mPos.Add(postion, i);
                }
            }
        }

        // info must already be set by Init; suitLv is the mount grade checked against each item's
        // _need_param below.
        var suitLv = info.nGrade;

        foreach (InterItem item in mIg.mInfoItems.Values)
        {
            if (InterItemDef.IsHorseEquip(item.mTypeID))
            {
                var itemdef = JsonDB.Get_itemdefDB(item.mTypeID);
                var postion = Math.Abs(InterItemDef.GetHorseEquipPosition(item.mTypeID)); //装备部位


                // A filled slot leaves shuPos when any of the character's horse items meeting the
                // auction level has a higher phase, or a higher combat value, than the worn one.
                // Example: a worn phase 3 against a phase 4 item, or 1000 against 1200.
                if (shuPos.ContainsKey(postion) &&
                    EquipUtil.IsEnoughLevelToAuction(itemdef))
                {
                    // Each inner dictionary holds one entry, so this runs once per position.
                    foreach (var m in shuPos[postion])
                    {
                        //决定要不要脱装备
                        var equipItem = (InterItem)mIg.mInfoItems[-postion];
                        var otherCe = item.mComat_effectiveness;
                        var roleCe = 0L;
                        // A positive server-side value takes precedence over the local combat
                        // value, on both sides.
                        if (item.serverEquipCE > 0)
                        {
                            otherCe = item.serverEquipCE;
                        }
                        if (equipItem != null)
                        {
                            roleCe = equipItem.mComat_effectiveness;
                            if (equipItem.serverEquipCE > 0)
                            {
                                roleCe = equipItem.serverEquipCE;
                            }
                        }

                        if (itemdef._phase > m.Value || otherCe > roleCe)
                        {
                            shuPos.Remove(postion);
                            break;
                        }
                    }
                }
                else if (mPos.ContainsKey(postion) && itemdef._need_param <= suitLv)
                {
                    var gridIndex = mPos[postion];
                    GameObjectExpand.AFHide(equipIconList[gridIndex].gameObject);
                    mPos.Remove(postion);
                }
                // Stops scanning once every tracked position is settled.
                if (mPos.Count == 0 && shuPos.Count == 0)
                    break;
            }
        }
        // Any empty slot still in mPos found no item within the mount grade, so its hint icon is
        // shown.
        if (mPos.Count > 0)
        {
            foreach (var m in mPos.Values)
            {
                GameObjectExpand.AFShow(equipIconList[m].gameObject);
            }
        }
    }

    public void RenameClick(GameObject go)
    {
    }

    public void QualityClick(GameObject go)
    {
        PlaySound();
        //增强弹框
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("type", (int)StrengthEquipType.StrengthEquipTypeHorse);
        dic.Add("InterGhost", mIg);
        // Both this and StarClick parent their popup to hardenSuit_tf, passing the horse equip
        // type and the viewed character.
        UIManager.GetInstance().Open("qualitysuitpanel", dic, 1000, hardenSuit_tf);
    }

    public void StarClick(GameObject go)
    {
        PlaySound();
        //升星弹框
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("type", (int)StrengthEquipType.StrengthEquipTypeHorse);
        dic.Add("InterGhost", mIg);
        // Opens the harden suit panel, where QualityClick opens the quality suit panel, with the
        // same arguments.
        UIManager.GetInstance().Open("hardensuitpanel", dic, 1000, hardenSuit_tf);
    }

    public void FashionClick(GameObject go)
    {
    }

    public void LClick(GameObject go)
    {
    }

    public void RClick(GameObject go)
    {
    }

    public void RandomClick(GameObject go)
    {
    }

    public void InputNameClick(GameObject go)
    {
    }

    public void ChangeClick(GameObject go)
    {
    }

    public void MaskClick(GameObject go)
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
