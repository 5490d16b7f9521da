/*
 * One slot in a guild depot grid. SetData resets the slot, then fills level, count, icon, bind
 * mark, stars and quality effect from an item and enables the icon's collider. Reset disables it,
 * so empty slots ignore clicks. A click starts a coroutine that waits about 0.3 seconds: if
 * OnDoubleClick runs first, the item is deposited or extracted according to operateType and the
 * wait ends quietly. Otherwise the slot sends itself as a selection message. The SelectStatus
 * property mirrors the selected state onto select_go.
 */
using InterMsg;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class UnionBagItemData : MonoBehaviour
{
    public GameObject iconBG_go;
    public Transform quaEff_tf;
    public GameObject star_go;
    public UISprite effect_spr;

    public GameObject numBG_go;
    public UILabel num_lbl;

    public UISprite iconQuality_spr;
    public UITexture icon_tex;

    public GameObject levelBG_go;
    public UILabel level_lbl;

    public GameObject bind_go;
    public GameObject moreGrade_go;
    public GameObject select_go;

    /// <summary>
    /// Maps child names under quaEff_tf to their objects; the name "quaEff_" plus a quality number
    /// picks the effect to show.
    /// </summary>
    Dictionary<string, GameObject> qualityEffObjs = new Dictionary<string, GameObject>();
    string qualityEffName = "quaEff_";

    bool IsDoubleClicked = false;

    bool selectStatus = false;
    /// <summary>
    /// The setter shows or hides select_go before storing the value, so the marker always matches
    /// the stored state.
    /// </summary>
    bool SelectStatus
    {
        get { return selectStatus; }
        set
        {
            if (value == true)
            {
                GameObjectExpand.AFShow(select_go);
            }
            else
            {
                GameObjectExpand.AFHide(select_go);
            }

            selectStatus = value;
        }
    }

    int operateType = 0;
    InterItem bagItem;
    public InterItem BagItem
    {
        get { return bagItem; }
    }

    #region ButtonEvent
    public void IconBGClick()
    {
        // Cleared before starting the wait so that an earlier double click does not end this one
        // at once.
        IsDoubleClicked = false;
        if (iconBG_go.GetComponent<BoxCollider>().enabled == true)
        {
            StartCoroutine(WaitCheckIsDoubleClick());
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion

    void Awake()
    {
        // Reset runs before the effect map is built, so every slot starts empty with its collider
        // off.
        Reset();
        InitQualityEffObjs();
    }

    void Reset()
    {
        // The invalid quality background is the empty-slot look.
        iconQuality_spr.spriteName = EquipUtil.GetQualityBgSprName((int)EnumItemQua.Invalid);

        UITextureManager.Instance.ClearTexture(icon_tex);

        GameObjectExpand.AFHide(select_go);
        GameObjectExpand.AFHide(star_go);
        GameObjectExpand.AFHide(levelBG_go);
        GameObjectExpand.AFHide(numBG_go);
        GameObjectExpand.AFHide(bind_go);
        GameObjectExpand.AFHide(moreGrade_go);
        GameObjectExpand.AFHide(quaEff_tf.gameObject);

        iconBG_go.GetComponent<BoxCollider>().enabled = false;
        bagItem = null;
    }

    IEnumerator WaitCheckIsDoubleClick()
    {
        var _duration = 0f;
        while (true)
        {
            // Yielding any value waits one frame, so deltaTime adds up to real elapsed time.
            yield return 1;

            _duration += Time.deltaTime;
            // More than 0.3 seconds with no double click counts as a single click and selects the
            // slot.
            if (_duration > 0.3f)
            {
                //单击之后选中该道具
                MsgDispatch.SendMsg("UnionSystemLogic_CLICK_BAG_ITEM", this);
                yield break;
            }

            if (IsDoubleClicked)
            {
                //双击之后使用该道具
                yield break;
            }
        }
    }

    void UseItem()
    {
        //存入物品
        if (operateType == (int)EnumUnionOperateType.DEPOSIT)
        {
            // A deposit moves one unit per request.
            guildpack.C_S_Depot_Deposit_Item_Req req = new guildpack.C_S_Depot_Deposit_Item_Req();
            req.nItemTypeID = bagItem.mTypeID;
            req.nItemPos = bagItem.mPosition;
            req.nNum = 1;

            Global.SendLuaMsg<guildpack.C_S_Depot_Deposit_Item_Req>("guild", (int)EnumCTGGuildSubMsgId.NetMsgNid_C_S_Depot_Deposit_Item_Req, req);
        }
        //取出物品
        else if (operateType == (int)EnumUnionOperateType.EXTRACT)
        {
            //先计算需要花费的工会经验
            var _curBigDepotExp = ModelManager.Instance.Get<LogicLibrary.UnionSystemLogic>().depotMoneyNum;
            // Cost is stack size times the per-unit integral, e.g. 5 items at 20 each need a depot
            // value of at least 100. The extract request then takes the whole stack.
            var _toExtractUnionExp = bagItem.mZipNum * bagItem._DB._guild_depot_take_out_integral;

            //工会经验足够才能兑换
            if (_curBigDepotExp >= _toExtractUnionExp)
            {
                guildpack.C_S_Depot_Extract_Item_Req req = new guildpack.C_S_Depot_Extract_Item_Req();
                req.nItemTypeID = bagItem.mTypeID;
                req.nItemPos = bagItem.mPosition;
                req.nNum = bagItem.mZipNum;

                Global.SendLuaMsg<guildpack.C_S_Depot_Extract_Item_Req>("guild", (int)EnumCTGGuildSubMsgId.NetMsgNid_C_S_Depot_Extract_Item_Req, req);
            }
            else
            {
                // When the value is short, only an alert is shown and no request is sent.
                Global.Alert(Global.GetTip("U_D_O_P_D_11734"), false);
            }
        }
    }

    public void OnDoubleClick()
    {
        // The flag is set before UseItem so the pending wait ends without also sending the
        // selection message.
        IsDoubleClicked = true;

        UseItem();
    }

    void SetBindStatus(int itemFlags)
    {
        if (InterItemDef.CheckItemFlag(itemFlags, InterItemDef.ItemFlag.Bind) == true)
        {
            GameObjectExpand.AFShow(bind_go);
        }
        else
        {
            GameObjectExpand.AFHide(bind_go);
        }
    }

    public void SetData(int operateType, InterItem bagItem)
    {
        Reset();

        // A null item leaves the slot cleared with its collider off, and operateType keeps its
        // earlier value.
        if (bagItem == null)
            return;

        this.bagItem = bagItem;
        this.operateType = operateType;

        //设置物品装备的等级
        EquipUtil.SetEquipType(levelBG_go, level_lbl, bagItem.mTypeID);
        SetItemNum(bagItem.mTypeID, bagItem.mZipNum);
        SetItemIcon(bagItem.mTypeID, icon_tex);
        SetBindStatus(bagItem.mItemFlags);
        ShowExcellentStar(bagItem.mExcellentStar);
        iconBG_go.GetComponent<BoxCollider>().enabled = true;
        ShowQualityEffect(bagItem);
    }

    void InitQualityEffObjs()
    {
        // When two children share a name, the later child replaces the earlier entry.
        int _count = quaEff_tf.childCount;
        for (int i = 0; i < _count; i++)
        {
            Transform _eff_tf = quaEff_tf.GetChild(i);
            if (_eff_tf != null)
            {
                string _name = _eff_tf.gameObject.name;
                if (false == qualityEffObjs.ContainsKey(_name))
                {
                    qualityEffObjs.Add(_name, _eff_tf.gameObject);
                }
                else
                {
                    qualityEffObjs[_name] = _eff_tf.gameObject;
                }
            }
        }
    }

    void HideAllQualityEffObjs()
    {
        foreach (var _go in qualityEffObjs.Values)
        {
            GameObjectExpand.AFHide(_go);
        }
    }

    void ShowQualityEffect(InterItem param = null)
    {
        // The map is rebuilt on each call, so effect children added after Awake are picked up.
        InitQualityEffObjs();
        HideAllQualityEffObjs();

        // Quality defaults to 0 for an unknown type id, giving the name quaEff_0.
        int _type = 0;
        InterItemDef _itemDef;
        if (InterClient.mItemDesp2.TryGetValue(param.mTypeID, out _itemDef))
        {
            _type = _itemDef._DB._quality;
        }

        string _effName = qualityEffName + _type;

        // The container is shown only when a matching child exists; otherwise it stays hidden from
        // Reset.
        if (qualityEffObjs.ContainsKey(_effName) == true && qualityEffObjs[_effName] != null)
        {
            GameObjectExpand.AFShow(qualityEffObjs[_effName]);
            GameObjectExpand.AFShow(quaEff_tf.gameObject);
        }
    }

    public int GetOperateType()
    {
        return operateType;
    }

    public void SetSelectStatus(bool isSelect)
    {
        SelectStatus = isSelect;
    }

    /// <summary>
    /// Toggles the state through the property, updating select_go, and returns the new value.
    /// </summary>
    public bool ChangeSelectStatus()
    {
        SelectStatus = !SelectStatus;
        return SelectStatus;
    }

    void SetItemIcon(int itemID, UITexture texture)
    {
        InterItemDef _itemDef;
        if (InterClient.mItemDesp2.TryGetValue(itemID, out _itemDef))
        {
            EquipUtil.SetItemQua(iconQuality_spr, _itemDef._DB._quality, 68);

            // The icon path is the goods icon folder joined with the item's icon id.
            if (texture != null)
            {
                var textureParam = new UITextureParam(texture.gameObject);
                textureParam.texturePath = AssetsManager.data_GoodIconPath + _itemDef._DB._icon_id;
                textureParam.texture = texture;
                UITextureManager.Instance.LoadTexture(textureParam);
            }
        }
    }

    /// <summary>
    /// Only stackable materials with more than one unit show a count; all other items keep the
    /// count hidden from Reset.
    /// </summary>
    void SetItemNum(int itemID, int num)
    {
        //可堆叠类物品显示数量
        if (InterItemDef.IsMaterial(itemID) == true && num > 1)
        {
            num_lbl.text = num.ToString();
            GameObjectExpand.AFShow(numBG_go);
        }
    }

    void ShowExcellentStar(int iEqpStarNum)
    {
        // Zero hides the whole star row. Otherwise the first iEqpStarNum children are shown, e.g.
        // 3 stars with 5 children shows children 0 to 2 and hides 3 and 4.
        if (iEqpStarNum == 0)
        {
            GameObjectExpand.AFHide(star_go);
            return;
        }

        var _count = star_go.transform.childCount;

        for (int i = 0; i < _count; i++)
        {
            var _star_go = star_go.transform.GetChild(i).gameObject;

            if (i < iEqpStarNum)
            {
                GameObjectExpand.AFShow(_star_go);
            }
            else
            {
                GameObjectExpand.AFHide(_star_go);
            }
        }

        GameObjectExpand.AFShow(star_go);
    }
}
