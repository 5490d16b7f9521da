/*
 * Builds and fills a tip panel for a god-weapon spirit-symbol item. Init reads the panel data and
 * picks which item to show in the main area. If the item is not in a ba-gua position and its
 * symbol's array slot already holds a ba-gua item, the main area shows that slot's item instead,
 * and a second tip for the opened item is added beside it. Filling runs in a fixed chain.
 * InitAttributeOtherData fills the shared lists, InitAttributeData turns them into display rows,
 * AttributeSort orders them and totals the gua count, and ShowBaseAttribute hands layout Y
 * positions down to ShowFuJiaAttribute and then ShowAddAttribute. The right-hand buttons close the
 * panel before they open another panel or send an equip request.
 */
using InterMsg;
using item;
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

// 属性数据对象: ShenBingLlingItemTipAttrData (ShenBingLlingItemTipAttrData.cs)

public class ShenBingLLingItemTipPanelView : CustomBehavior
{
    #region UI
    // 神兵灵符卦象数量图标
    public UISprite smallNumIcon_spr;
    // 右侧按钮区域
    public Transform rightBtn_tf;
    // 右侧显示区域
    public Transform otherDescPanel_tf;
    // 神兵灵符卦象图标
    public UISprite samllIcon_spr;
    // 神兵灵符卦象数量字段
    public UILabel guaNum_lbl;
    // 描述区域
    public Transform descPanel_tf;
    // 关闭按钮
    public GameObject close_go;
    // 物品Icon
    public Transform itemIcon_tf;
    // 星星
    public UIGrid xingX_grid;
    // 物品名字
    public UILabel itemName_lbl;
    // 道具类型
    public UILabel typeDesc_lbl;
    // 拥有数量
    public UILabel hasNum_lbl;
    // 出售信息
    public UILabel condition_lbl;
    // 绑定标签
    public GameObject bindTips_go;
    // 神兵灵符卦象名字
    public UILabel rolename_lbl;
    // 上方事件按钮区域一
    public UIGrid eventUpBtn_grid;
    // 下方事件按钮区域一
    public UIGrid eventDownBtn_grid;
    // 售卖价格
    public UILabel sellPrice_lbl;
    // 售卖Icon
    public UISprite sellIcon_spr;
    // 售卖Icon
    public UITexture sellIcon_tex;
    // 道具描述
    public UIScrollView itemDesc_sv;
    // 描述文字
    public GameObject desc_go;
    // 基础属性标题
    public GameObject baseAttrTitle_go;
    // 基础属性区域
    public UIGrid baseAttr_grid;
    // 附加属性标题
    public GameObject fuJiaAttrTitle_go;
    // 附加属性区域
    public UIGrid fuJiaAttr_grid;
    // 特殊属性标题
    public GameObject attrTitle3_go;
    // 属性描述文字
    public UILabel guaDesc_lbl;
    // 卦象Icon
    public UISprite guaIcon_spr;
    // 属性描述文字1
    public GameObject guaDesc1_go;
    // 卦象1Icon
    public UISprite guaIcon_1_spr;
    // 属性描述文字1
    public UILabel guaDesc_1_lbl;
    // 跳转描述按钮区域
    public GameObject gotoBtnPanel_go;
    // 跳转按钮区域
    public UIGrid gotoBtn_grid;
    // 关闭界面遮罩
    public GameObject maskClose_go;
    // 跳转控件
    public GameObject ItemTipsEventBtnPref;
    // 跳转控件
    public GameObject ItemTipsGotoBtnPref;
    // 属性预制
    public GameObject attrItemPre;
    // 另一个itemTip界面预制
    public GameObject itemTipPrefab;
    #endregion

    #region
    // 预制名
    public const string panelName = "shenbingllingitemtippanel";
    // 神兵炼灵逻辑
    private ShenBingPracticeSpiritPanelLogic panelLogic;
    // 神兵灵符物品信息
    private InterItem selfItemInfo;
    // 神兵灵符物品数据
    private ShenBingLianLingItemData selfItemData;
    // 神兵灵符界面数据
    private ShenBingLlingItemTipPanelData selfPanelData;
    // 是否是寄售行神兵灵符key
    private bool isJiShouHang;
    // 神兵灵符另一个界面数据对象
    private ShenBingLlingItemTipPanelData otherPanelData;
    // 神兵灵符另一个物品数据对象
    private ShenBingLianLingItemData otherItemData;
    // 基础属性是否需要排序--创角序号
    private bool baseAttributeIsSort = true;
    // 附加属性是否需要排序--权重
    private bool fuJiaAttributeIsSort = true;
    // 卦象总数量
    private int guaNum;
    // 物品额外数据对象
    private ExtraData otherData;
    // 物品属性数据对象
    private ExtraAttr attrData;
    // 神兵灵符各卦数量
    private List<ParamKeyValue> tempList = new List<ParamKeyValue>();
    // 附加属性卦象信息数据
    private List<ParamKeyValue> fuJiaAttrGuaData = new List<ParamKeyValue>();
    // 附加属性卦象信息增加值数据
    private List<ParamKeyValue> fuJiaAttrAddValue = new List<ParamKeyValue>();
    // 基础属性卦象信息数据
    private List<ParamKeyValue> baseAttrGuaData = new List<ParamKeyValue>();
    // 基础属性卦象信息增加值数据
    private List<ParamKeyValue> baseAttrAddValue = new List<ParamKeyValue>();
    // 基础属性显示列表
    private List<ShenBingLlingItemTipAttrData> baseAttrInfos = new List<ShenBingLlingItemTipAttrData>();
    // 附加属性显示列表
    private List<ShenBingLlingItemTipAttrData> fuJiaAttrInfos = new List<ShenBingLlingItemTipAttrData>();
    // 附加属性卦象信息数据--记录数据key
    private int fuJiaAttrGuaDataIndex = 1;
    // 附加属性卦象信息增加值数据--记录数据key
    private int fuJiaAttrAddValueIndex = 101;
    // 基础属性卦象信息增加值数据--记录数据key
    private int baseAttrAddValueIndex = 101;
    // 临时Y轴长度
    private int PosY1 = 6;
    #endregion
    #region 界面数据初始化
    // 得到主界面逻辑对象
    public ShenBingPracticeSpiritPanelLogic GetPanelLogic
    {
        get
        {
            // The logic object is fetched from ModelManager on first access and then cached, so
            // later reads reuse the same instance.
            if (this.panelLogic == null)
            {
                this.panelLogic = ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>();
            }

            return this.panelLogic;
        }
    }

    // 得到另一个神兵灵符或者灵符的界面显示数据对象
    public ShenBingLlingItemTipPanelData GetOtherPanelData
    {
        get
        {
            // The counterpart data is built on first access and then kept for the life of this
            // view. It is built only when the opened item is not in a ba-gua position and its
            // symbol's _array_id is a key in the ba-gua item data dictionary. Otherwise this
            // returns null, so callers check ShowIsOtherItemData first. It reads selfItemInfo and
            // selfPanelData, so Init must have set them.
            if (this.otherPanelData == null)
            {
                // 判断当前物品如果是进阶灵符，则获取装备灵符显示数据信息
                if (!InterItemDef.ShenBing_IsBaGuaItem(this.selfItemInfo.mPosition))
                {
                    godWeapon_spiritSymbolDB symbolDb = this.GetPanelLogic.GetSymbolDB(this.selfItemInfo.mTypeID);
                    // 获取对应道具的ExtraData
                    if (symbolDb != null && this.GetPanelLogic.GetBaGuaItemDataDic().ContainsKey(symbolDb._array_id))
                    {
                        this.otherItemData = this.GetPanelLogic.GetBaGuaItemDataDic()[symbolDb._array_id];

                        this.otherPanelData = new ShenBingLlingItemTipPanelData();
                        // The consignment flag is copied from the opened item's panel data, so
                        // both tips treat consignment the same way.
                        this.otherPanelData.isJiShouHang = this.selfPanelData.isJiShouHang;
                        this.otherPanelData.itemData = this.otherItemData;
                    }
                }
            }

            return this.otherPanelData;
        }
    }
    #endregion
    #region 属性以及置换方法
    // 基础属性按照权重进行排序
    public bool GetBaseAttributeIsSort
    {
        get
        {
            // Read by AttributeSort. When false, the base rows keep the order in which the
            // attribute list delivered them.
            return this.baseAttributeIsSort;
        }
        set
        {
            this.baseAttributeIsSort = value;
        }
    }

    // 附加属性按照权重进行排序
    public bool GetFuJiaAttributeIsSort
    {
        get
        {
            // Read by AttributeSort. When false, the additional rows keep the order in which the
            // attribute list delivered them.
            return this.fuJiaAttributeIsSort;
        }

        set
        {
            this.fuJiaAttributeIsSort = value;
        }
    }

    // 获取卦象总数量
    public int GetGuaNum
    {
        get
        {
            // AttributeSort sets this to the sum of the additional rows' gua counts.
            // ShowAddAttribute then reads it for the count icon and the activation lookup.
            return this.guaNum;
        }

        set
        {
            this.guaNum = value;
        }
    }
    #endregion

    #region 界面显示方法
    // 显示物品基本信息
    private void ShowItemInfo(int typeId = 0)
    {
        // The bind tag is hidden on every call and is never shown by this method.
        GameObjectExpand.AFHide(this.bindTips_go);
        // 获取道具表数据信息
        itemdefDB itemDb = JsonDB.Get_itemdefDB(typeId);
        // With no itemdef row, the icon and labels keep their previous contents, but the stars
        // below are still refreshed.
        if (itemDb != null)
        {
            // 显示Item图标
            UtilItemParam pubItemParam = new UtilItemParam();
            pubItemParam.mTypeID = typeId;
            pubItemParam.mParent = this.itemIcon_tf;
            pubItemParam.CanClick = false;
            pubItemParam.mZipNum = 0;
            // The first child under itemIcon_tf is reused by rebuilding its PubItemView with the
            // new parameters. Only when there is no child does Global.uiMsgReceive create one
            // under mParent, which avoids stacking icons on repeated Init calls.
            if (this.itemIcon_tf.childCount > 0)
            {
                GameObject itemGo = this.itemIcon_tf.transform.GetChild(0).gameObject;
                if (itemGo != null)
                {
                    itemGo.GetComponent<PubItemView>().Create(pubItemParam);
                    if (!itemGo.activeSelf)
                    {
                        GameObjectExpand.AFShow(itemGo);
                    }
                }
            }
            else
            {
                Global.uiMsgReceive.CreatPubItem(pubItemParam);
            }

            // The name is prefixed with a colour markup string chosen from the item's quality.
            this.itemName_lbl.text = ColorFormatHelper.GetHexColorByQuality(itemDb._quality, false, true) + itemDb._name;
            this.typeDesc_lbl.text = itemDb._type_desp;
            this.hasNum_lbl.text = Global.GetTip("LlItemTip_7", InterItemDef.GetItemNum(typeId));
            this.hasNum_lbl.text = "";
            // The condition label shows the item's required level through the LlItemTip_2 tip.
            this.condition_lbl.text = Global.GetTip("LlItemTip_2", itemDb._need_level);
        }

        // The stars are refreshed whether or not the itemdef row was found.
        this.ShowXingXingInfo();
    }
    // 初始化显示神兵灵符对应的数据
    private void InitAttributeOtherData(int typeId = 0, ShenBingLianLingItemData itemData = null)
    {
        // When a counterpart is shown, the description panel moves to x = -255. ShowOtherItemInfo
        // later places the second tip under otherDescPanel_tf.
        if (this.ShowIsOtherItemData())
        {
            TransformExpand.AFSetX(this.descPanel_tf, -255);
        }


        this.GetPanelLogic.GetRefineSpirit_PublicDB(1);
        // PosY1 is reset to 6 on each fill. It is the starting Y from which ShowFuJiaAttribute
        // places the additional-attribute title.
        this.PosY1 = 6;
        GameObjectExpand.AFShow(this.baseAttrTitle_go);
        // itemData is dereferenced directly despite its null default, so callers must pass real
        // data that has both extraData and attrData.
        this.otherData = itemData.extraData;
        this.attrData = itemData.attrData;
        // Fresh lists replace the old ones so that entries from an earlier fill cannot leak into
        // this one.
        this.tempList = new List<ParamKeyValue>();
        this.fuJiaAttrGuaData = new List<ParamKeyValue>();
        this.fuJiaAttrAddValue = new List<ParamKeyValue>();
        this.baseAttrGuaData = new List<ParamKeyValue>();
        this.baseAttrAddValue = new List<ParamKeyValue>();
        // Param groups are sorted by key. For key 13, the whole kvList is kept in tempList, which
        // ShowAddAttribute reads for subKeys 1 to 3, and it is also split into base additions and
        // other entries. Key 14 is split into additional-attribute additions and gua counts. Other
        // keys are ignored. If several key-13 groups exist, tempList ends up holding the last one.
        for (int i = 0; i < this.otherData.paramInfoList.Count; i++)
        {
            if (this.otherData.paramInfoList[i].key == 13)
            {
                this.tempList = this.otherData.paramInfoList[i].kvList;
                for (int j = 0; j < this.otherData.paramInfoList[i].kvList.Count; j++)
                {
                    ParamKeyValue kValuePair = this.otherData.paramInfoList[i].kvList[j];
                    // Only subKeys 101 and 102 count as additions. Every other subKey, including
                    // 1, 2 and 3, goes to baseAttrGuaData.
                    if (kValuePair.subKey == 101 || kValuePair.subKey == 102)
                    {
                        this.GetPanelLogic.MyDebugLog("基础属性增加值==111==" + kValuePair.subKey.ToString() + "==" + kValuePair.value);

                        this.baseAttrAddValue.Add(kValuePair);
                    }
                    else
                    {
                        this.baseAttrGuaData.Add(kValuePair);
                    }
                }
            }
            else if (this.otherData.paramInfoList[i].key == 14)
            {
                for (int j = 0; j < this.otherData.paramInfoList[i].kvList.Count; j++)
                {
                    ParamKeyValue kValuePair = this.otherData.paramInfoList[i].kvList[j];
                    if (kValuePair.subKey == 101 || kValuePair.subKey == 102)
                    {
                        this.fuJiaAttrAddValue.Add(kValuePair);
                    }
                    else
                    {
                        this.fuJiaAttrGuaData.Add(kValuePair);
                    }
                }
            }
        }
    }

    // 初始化显示神兵灵符对应的数据1
    private void InitAttributeData(int typeId = 0, ShenBingLianLingItemData itemData = null)
    {
        // These counters pair attributes with param entries by position. The n-th base attribute
        // (0-based) looks for addition subKey 101+n. The n-th additional attribute looks for gua
        // subKey 1+n and addition subKey 101+n. Because only 101 and 102 were collected, at most
        // the first two base attributes can receive an addition.
        this.fuJiaAttrGuaDataIndex = 1;
        this.fuJiaAttrAddValueIndex = 101;
        this.baseAttrAddValueIndex = 101;
        this.baseAttrInfos = new List<ShenBingLlingItemTipAttrData>();
        this.fuJiaAttrInfos = new List<ShenBingLlingItemTipAttrData>();
        // The key test sits inside the inner loop, so each kv entry of a key-13 or key-14 group
        // becomes one row. Groups with any other key produce nothing.
        for (int i = 0; i < this.attrData.attrInfoList.Count; i++)
        {
            AttrInfo attrInfo = this.attrData.attrInfoList[i];
            for (int j = 0; j < attrInfo.kvList.Count; j++)
            {
                if (attrInfo.key == 13)
                {
                    // 基础属性显示
                    ShenBingLlingItemTipAttrData attrInfoData = new ShenBingLlingItemTipAttrData();
                    attrInfoData.attrId = attrInfo.kvList[j].subKey;
                    attrInfoData.attrValue = attrInfo.kvList[j].value;
                    // 获取属性数据表对象
                    character_attributeDB attrDb = JsonDB.Get_character_attributeDB(attrInfoData.attrId);
                    if (attrDb != null)
                    {
                        // sortIndex comes from the attribute table's _sort and keeps its default
                        // when the table has no row.
                        attrInfoData.sortIndex = attrDb._sort;
                    }
                    // 增加基础属性的值（激活之后获得的属性值）
                    for (int k = 0; k < baseAttrAddValue.Count; k++)
                    {
                        ParamKeyValue addAttrInfoTmp = baseAttrAddValue[k];
                        if (addAttrInfoTmp.subKey == this.baseAttrAddValueIndex)
                        {
                            this.GetPanelLogic.MyDebugLog("基础属性增加值==111==" + "attrId-->" + attrInfoData.attrId.ToString() + "==attrValue-->" + attrInfoData.attrValue.ToString() + "==addAttrValueTmp-->" + addAttrInfoTmp.value);

                            float addAttrValue;
                            // A value that does not parse as a float ends the search and leaves
                            // the attribute value unchanged.
                            if (!float.TryParse(addAttrInfoTmp.value, out addAttrValue))
                            {
                                break;
                            }

                            this.GetPanelLogic.MyDebugLog("基础属性增加值==222==" + "attrId-->" + attrInfoData.attrId.ToString() + "==attrValue-->" + attrInfoData.attrValue.ToString() + "==addAttrValueTmp-->" + addAttrValue.ToString());

                            // The float is rounded through "f0" formatting and then parsed back as
                            // a long. For example, a base value of 1000 with addition "12.6"
                            // becomes 1000 + 13 = 1013.
                            attrInfoData.attrValue += long.Parse(addAttrValue.ToString("f0"));
                            break;
                        }
                    }
                    // The index advances even when no entry matched, so the next attribute still
                    // lines up with the next subKey.
                    this.baseAttrAddValueIndex++;
                    this.baseAttrInfos.Add(attrInfoData);
                }
                else if (attrInfo.key == 14)
                {
                    // 附加属性显示
                    ShenBingLlingItemTipAttrData attrInfoData = new ShenBingLlingItemTipAttrData();
                    attrInfoData.attrId = attrInfo.kvList[j].subKey;
                    attrInfoData.attrValue = attrInfo.kvList[j].value;
                    // 获取属性数据表对象
                    character_attributeDB attrDb = JsonDB.Get_character_attributeDB(attrInfoData.attrId);
                    if (attrDb != null)
                    {
                        attrInfoData.sortIndex = attrDb._sort;
                    }
                    // 得到卦象数量
                    for (int k = 0; k < fuJiaAttrGuaData.Count; k++)
                    {
                        ParamKeyValue addAttrInfoTmp = fuJiaAttrGuaData[k];
                        if (addAttrInfoTmp.subKey == this.fuJiaAttrGuaDataIndex)
                        {
                            // The gua count comes from the entry whose subKey equals the running
                            // index. It keeps its default when no entry matches.
                            attrInfoData.guaNum = AFUtil.ParseInt(addAttrInfoTmp.value);
                            break;
                        }
                    }
                    this.fuJiaAttrGuaDataIndex++;
                    // 查找附加属性的增加值
                    for (int k = 0; k < fuJiaAttrAddValue.Count; k++)
                    {
                        ParamKeyValue addAttrInfoTmp = fuJiaAttrAddValue[k];
                        if (addAttrInfoTmp.subKey == this.fuJiaAttrAddValueIndex)
                        {
                            int addAttrValue;
                            if (!int.TryParse(addAttrInfoTmp.value, out addAttrValue))
                            {
                                break;
                            }
                            break;
                        }
                    }
                    // This index advances for each additional attribute, whether or not a match
                    // was found, just like the base index.
                    this.fuJiaAttrAddValueIndex++;
                    this.fuJiaAttrInfos.Add(attrInfoData);
                }
            }
        }
    }

    // 属性排序
    private void AttributeSort()
    {
        // Both lists sort ascending by the table's _sort value. List.Sort is not stable, so rows
        // with equal sortIndex may change order.
        if (this.GetBaseAttributeIsSort)
        {
            baseAttrInfos.Sort(delegate (ShenBingLlingItemTipAttrData data1, ShenBingLlingItemTipAttrData data2) { return data1.sortIndex.CompareTo(data2.sortIndex); });
        }

        if (this.GetFuJiaAttributeIsSort)
        {
            fuJiaAttrInfos.Sort(delegate (ShenBingLlingItemTipAttrData data1, ShenBingLlingItemTipAttrData data2) { return data1.sortIndex.CompareTo(data2.sortIndex); });
        }

        // 得到卦象的总数量
        this.GetGuaNum = 0;
        // The total is the sum of the additional rows' counts. For example, counts 2, 3 and 0 give
        // 5. This must run before ShowAddAttribute, which uses the total.
        for (int i = 0; i < fuJiaAttrInfos.Count; i++)
        {
            this.GetGuaNum += fuJiaAttrInfos[i].guaNum;
        }

        this.GetPanelLogic.MyDebugLog("卦象总数量==guaNum-->" + this.GetGuaNum.ToString());
    }

    // 显示基础属性
    private void ShowBaseAttribute(ShenBingLianLingItemData itemData = null)
    {
        // The rows are pooled. Every existing child is hidden and collected, the first N are shown
        // again and refilled, and extra rows are instantiated from attrItemPre under the grid.
        // Rows beyond the current count stay hidden.
        List<GameObject> attrPreList = new List<GameObject>();
        int count = this.baseAttr_grid.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            GameObject go = this.baseAttr_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(go);
            attrPreList.Add(go);
        }

        int totalNum = 0;
        for (int i = 0; i < baseAttrInfos.Count; i++)
        {
            GameObject attrPre;
            if (i < attrPreList.Count)
            {
                attrPre = attrPreList[i];
                GameObjectExpand.AFShow(attrPre);
            }
            else
            {
                attrPre = (GameObject)UnityEngine.Object.Instantiate(this.attrItemPre);
                attrPre.name = this.attrItemPre.name;
                attrPre.transform.SetParent(this.baseAttr_grid.transform, false);
            }
            // totalNum ends equal to baseAttrInfos.Count and decides how far down the
            // additional-attribute title is placed.
            totalNum++;

            (attrPre.transform.GetComponent<ShenBingLlItemTipAttrItemView>()).InitInfoShow(this.baseAttrInfos[i].attrId, this.baseAttrInfos[i].attrValue, "", "");
        }

        // Layout continues as a chain. Each section passes its row count on so that the next title
        // can be offset below it.
        this.ShowFuJiaAttribute(totalNum, itemData);
    }

    // 显示附加属性
    private void ShowFuJiaAttribute(int attrNum = 0, ShenBingLianLingItemData itemData = null)
    {
        // The first row takes 60 units and each further row takes 22. For example, with PosY1 = 6
        // and three base rows, the title goes to 6 - (60 + 2*22) = -98. With no rows, it stays at
        // 6.
        int posY = PosY1;
        if (attrNum == 1)
        {
            posY -= 60;
        }
        else if (attrNum > 1)
        {
            posY -= 60 + (attrNum - 1) * 22;
        }

        // The title's x is fixed at -14. Only Y depends on the rows above it.
        this.fuJiaAttrTitle_go.transform.localPosition = new Vector2(-14f, posY);
        GameObjectExpand.AFShow(this.fuJiaAttrTitle_go);

        List<GameObject> attrPreList = new List<GameObject>();
        int count = this.fuJiaAttr_grid.transform.childCount;
        int totalNum = 0;
        for (int i = 0; i < count; i++)
        {
            GameObject go = this.fuJiaAttr_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(go);
            attrPreList.Add(go);
        }

        for (int i = 0; i < this.fuJiaAttrInfos.Count; i++)
        {
            GameObject attrPre;
            if (i < attrPreList.Count)
            {
                attrPre = attrPreList[i];
                GameObjectExpand.AFShow(attrPre);
            }
            else
            {
                attrPre = (GameObject)UnityEngine.Object.Instantiate(this.attrItemPre);
                attrPre.name = this.attrItemPre.name;
                attrPre.transform.SetParent(this.fuJiaAttr_grid.transform, false);
            }
            // Additional rows also pass the gua count and a type id. The type id is always the
            // opened item's, even when the main area shows the counterpart.
            totalNum++;
            (attrPre.transform.GetComponent<ShenBingLlItemTipAttrItemView>()).InitInfoShow(this.fuJiaAttrInfos[i].attrId, this.fuJiaAttrInfos[i].attrValue, this.fuJiaAttrInfos[i].guaNum.ToString(), this.selfItemInfo.mTypeID.ToString());
        }

        // The title Y of this section is passed on so that the special-attribute title is measured
        // from it rather than from PosY1.
        this.ShowAddAttribute(posY, totalNum, itemData);
    }

    // 显示特殊属性
    private void ShowAddAttribute(int posY, int attrNum = 0, ShenBingLianLingItemData itemData = null)
    {
        this.GetPanelLogic.MyDebugLog("显示附加属性");

        // The offset rule is the same as for the additional-attribute title. For example, a title
        // at -98 with two additional rows places the special title at -98 - (60 + 22) = -180.
        int posY1 = posY;
        if (attrNum == 1)
        {
            posY1 -= 60;
        }
        else if (attrNum > 1)
        {
            posY1 -= 60 + (attrNum - 1) * 22;
        }

        this.attrTitle3_go.transform.localPosition = new Vector2(-14f, posY1);
        GameObjectExpand.AFShow(this.attrTitle3_go);
        string guaIcon = "";
        string guaName = "";
        string num1 = "";
        // This scans the key-13 entries kept by InitAttributeOtherData. SubKey 2 holds a position
        // id, which is combined into a lookup key as id*1000 + GetGuaItemInitLv; for example, id 3
        // with an initial level of 1 gives 3001. SubKey 1 fills the name label. SubKey 3 has no
        // action.
        for (int i = 0; i < this.tempList.Count; i++)
        {
            ParamKeyValue kvPair = this.tempList[i];
            if (kvPair.subKey == 2)
            {
                // 卦位Id
                int guaPosIdTmp;
                if (int.TryParse(kvPair.value, out guaPosIdTmp))
                {
                    this.GetPanelLogic.MyDebugLog("Item==卦位Id==" + guaPosIdTmp.ToString());
                    int base_Lvl = guaPosIdTmp * 1000 + this.GetPanelLogic.GetGuaItemInitLv;
                    this.GetPanelLogic.GetGossipArrayDB(base_Lvl);
                }
            }
            else if (kvPair.subKey == 3)
            {
                // 剩余卦数
            }
            else if (kvPair.subKey == 1)
            {
                // 卦爻名称
                this.rolename_lbl.text = Global.GetTip("LlItemTip_1", kvPair.value);
            }
        }

        // The icon and weapon name come from the symbol row of the item stored in selfItemData,
        // not the displayed item. guaName comes from the god-weapon base table chosen by the
        // symbol's _type. Both stay empty strings when a row is missing.
        godWeapon_spiritSymbolDB symbolDb = this.GetPanelLogic.GetSymbolDB(this.selfItemData.dataItem.mTypeID);
        if (symbolDb != null)
        {
            guaIcon = symbolDb._smallIconName;
            // 获取神兵基础数据表信息
            godWeapon_baseDB weaponBaseDb = this.GetPanelLogic.GetgGodWeaponBaseDB(symbolDb._type);
            if (weaponBaseDb != null)
            {
                guaName = weaponBaseDb._name;
            }
        }
        // The count label is cleared, and the total is shown instead through the sprite that
        // GuaNumIconName picks for it.
        this.guaNum_lbl.text = "";
        GameObjectExpand.AFShow(this.guaNum_lbl.gameObject);
        this.smallNumIcon_spr.spriteName = this.GetPanelLogic.GuaNumIconName(this.GetGuaNum);
        this.smallNumIcon_spr.MakePixelPerfect();
        // 判断属性是否已经激活
        // 神兵灵符属性激活条件是否达到设置
        bool attributeIsActive = false;
        // Consignment items are never checked and always take the inactive branch. Otherwise the
        // check uses the position of the itemData passed in, which is the displayed item.
        if (!this.isJiShouHang)
        {
            attributeIsActive = this.GetPanelLogic.LingFuAttributeIsActive(itemData.mPosition);
        }

        // 获取卦数量与属性激活需求的比较结果
        string addAttr = this.GetPanelLogic.GetAddGodweaponAttr(this.GetGuaNum); // 神兵所有属性对应的加成值信息
        this.GetPanelLogic.MyDebugLog("属性激活==addAttr-->" + addAttr + "==getToConditionIs-->" + attributeIsActive.ToString());
        // In the inactive case, the large icon is hidden, the main text is the fixed tip 12, and
        // the second line shows the first entry through tip 6. The second line is made visible
        // even when addAttr is empty.
        if (!attributeIsActive)
        {
            // 卦象数量不足属性激活条件
            if (!String.IsNullOrEmpty(addAttr))
            {
                GameObjectExpand.AFHide(this.guaIcon_spr.gameObject);
                this.guaIcon_spr.spriteName = guaIcon;
                this.guaDesc_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_12");

                this.samllIcon_spr.spriteName = guaIcon;
                GameObjectExpand.AFShow(this.samllIcon_spr.gameObject);
                this.samllIcon_spr.MakePixelPerfect();
                // 显示属性值，剩余卦数
                string[] arrAttrInfo1 = addAttr.Split('|');

                // 激活属性
                string activeAttr = arrAttrInfo1[0];
                string[] _arrAttrInfo = activeAttr.Split(';');
                int _attrId = AFUtil.ParseInt(_arrAttrInfo[0]);
                // AttrValueGetPercent turns the raw integer value into the string shown in the
                // tip.
                string _attrValue = this.GetPanelLogic.AttrValueGetPercent(AFUtil.ParseInt(_arrAttrInfo[1]));
                this.GetPanelLogic.MyDebugLog("属性激活==111==" + "addAttr-->" + addAttr + "==guaNum-->" + this.GetGuaNum.ToString());
                this.guaIcon_1_spr.spriteName = guaIcon;
                this.guaIcon_1_spr.MakePixelPerfect();
                this.guaDesc_1_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_6", _attrId, guaName, _attrValue);
            }
            this.guaDesc1_go.transform.GetComponent<UIWidget>().alpha = 1;
        }
        else
        {
            // In the active case, the first entry fills the main text through tip 5. The second
            // line shows the next entry only when one exists and GuaNumIsMax is false; otherwise
            // its alpha is set to 0. If addAttr is empty, the labels keep their previous text.
            if (!String.IsNullOrEmpty(addAttr))
            {
                GameObjectExpand.AFShow(this.guaIcon_spr.gameObject);
                this.smallNumIcon_spr.spriteName = this.GetPanelLogic.GuaNumIconName(this.GetGuaNum);
                this.smallNumIcon_spr.MakePixelPerfect();
                this.guaNum_lbl.text = "";
                GameObjectExpand.AFShow(this.guaNum_lbl.gameObject);
                this.guaIcon_spr.spriteName = guaIcon;
                this.guaIcon_spr.MakePixelPerfect();

                this.guaIcon_1_spr.spriteName = guaIcon;
                this.guaIcon_1_spr.MakePixelPerfect();
                this.samllIcon_spr.spriteName = guaIcon;
                GameObjectExpand.AFShow(this.samllIcon_spr.gameObject);
                this.samllIcon_spr.MakePixelPerfect();

                string[] arrAttrInfo1 = addAttr.Split('|');

                // 激活属性
                string activeAttr = arrAttrInfo1[0];
                string[] _arrAttrInfo = activeAttr.Split(';');
                int _attrId = AFUtil.ParseInt(_arrAttrInfo[0]);
                this.GetPanelLogic.MyDebugLog("属性激活==222==" + "addAttr-->" + addAttr);
                string _attrValue = this.GetPanelLogic.AttrValueGetPercent(AFUtil.ParseInt(_arrAttrInfo[1]));
                this.guaDesc_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_5", _attrId, guaName, _attrValue);

                // For example, "5;300|5;600" below the maximum count shows 300 as the current
                // value and 600 as the next. With only "5;300", the second line is hidden.
                if (arrAttrInfo1.Length > 1 && !GetPanelLogic.GuaNumIsMax(this.GetGuaNum))
                {
                    string nextAttr = arrAttrInfo1[1];
                    string[] arrAttrInfoTmp = nextAttr.Split(';');
                    int attrId = AFUtil.ParseInt(arrAttrInfoTmp[0]);
                    string attrValue = GetPanelLogic.AttrValueGetPercent(AFUtil.ParseInt(arrAttrInfoTmp[1]));
                    this.guaDesc_1_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_6", attrId, guaName, attrValue);
                    this.guaDesc1_go.transform.GetComponent<UIWidget>().alpha = 1;
                }
                else
                {
                    this.guaDesc1_go.transform.GetComponent<UIWidget>().alpha = 0;
                }
            }
        }
    }

    // 显示描述界面区域信息
    private void ShowDescPanelInfo(int typeId = 0, ShenBingLianLingItemData itemData = null)
    {
        // The order matters. The first step sets attrData and the lists that the second reads, and
        // the sort computes the gua total before the display chain uses it. The scroll view is
        // reset only after the rows are laid out.
        this.InitAttributeOtherData(typeId, itemData);
        this.InitAttributeData(typeId, itemData);
        this.AttributeSort();
        this.ShowBaseAttribute(itemData);
        this.ShowGoToPanelInfo(typeId);
        this.itemDesc_sv.ResetPosition();
        this.ShowOtherInfo(typeId);
    }

    private int GetGuaIconPosX(int guaNameLength = 0)
    {
        // Gives 150 plus 18 for each character beyond two. For example, a length of 4 gives 186
        // and a length of 2 gives 150.
        return 150 + (guaNameLength - 2) * 18;
    }

    // 显示跳转界面区域信息
    private void ShowGoToPanelInfo(int typeId = 0)
    {
        // The go-to buttons use the same pooling as the attribute rows. With no itemdef row, every
        // button is hidden but the panel's visibility is left unchanged.
        List<GameObject> preList = new List<GameObject>();
        int count = this.gotoBtn_grid.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            GameObject go = this.gotoBtn_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(go);
            preList.Add(go);
        }
        // 跳转描述面板初始化
        itemdefDB itemDB = JsonDB.Get_itemdefDB(typeId);

        if (itemDB != null)
        {
            if (!String.IsNullOrEmpty(itemDB._button_name))
            {
                this.SetGoToBtnPanelShowState(true);
                // Each '|' segment of _button_name becomes one button, which is given that segment
                // and the item id.
                string[] btnNameArr = itemDB._button_name.Split('|');
                for (int i = 0; i < btnNameArr.Length; i++)
                {
                    ItemTipsGotoBtnView itemView;
                    if (i < preList.Count)
                    {
                        itemView = preList[i].transform.GetComponent<ItemTipsGotoBtnView>();
                        GameObjectExpand.AFShow(itemView.gameObject);
                    }
                    else
                    {
                        itemView = Global.AddWidget<ItemTipsGotoBtnView>(this.gotoBtn_grid.transform, this.ItemTipsGotoBtnPref);
                    }
                    itemView.InitData(btnNameArr[i], itemDB._item_id);
                }
                // The grid is repositioned once, after all buttons have been shown or created.
                this.gotoBtn_grid.Reposition();
            }
            else
            {
                this.SetGoToBtnPanelShowState(false);
            }
        }
    }

    private void SetGoToBtnPanelShowState(bool showState = false)
    {
        if (showState)
        {
            GameObjectExpand.AFShow(this.gotoBtnPanel_go);
        }
        else
        {
            GameObjectExpand.AFHide(this.gotoBtnPanel_go);
        }
    }

    // 显示右侧按钮数据信息
    private void ShowRightButtonInfo(List<UtilButtonParam> upBtnDatas, List<UtilButtonParam> downBtnDatas)
    {
        // The up and down grids are pooled separately. Buttons beyond each list's count stay
        // hidden, and new ones come from ItemTipsEventBtnPref.
        List<GameObject> preList1 = new List<GameObject>();
        int count = this.eventUpBtn_grid.transform.childCount;

        for (int i = 0; i < count; i++)
        {
            GameObject go = this.eventUpBtn_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(go);
            preList1.Add(go);
        }

        for (int i = 0; i < upBtnDatas.Count; i++)
        {
            GameObject preObj;
            if (i < preList1.Count)
            {
                preObj = preList1[i];
                GameObjectExpand.AFShow(preObj);
            }
            else
            {
                preObj = (GameObject)UnityEngine.Object.Instantiate(this.ItemTipsEventBtnPref);
                preObj.transform.SetParent(this.eventUpBtn_grid.transform, false);
            }
            ItemTipsEventBtnView view = preObj.transform.GetComponent<ItemTipsEventBtnView>();
            view.InitData(upBtnDatas[i]);
        }
        this.eventUpBtn_grid.Reposition();


        List<GameObject> preList2 = new List<GameObject>();
        count = this.eventDownBtn_grid.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            GameObject go = this.eventDownBtn_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(go);
            preList2.Add(go);
        }

        for (int i = 0; i < downBtnDatas.Count; i++)
        {
            GameObject preObj;
            if (i < preList2.Count)
            {
                preObj = preList2[i];
                GameObjectExpand.AFShow(preObj);
            }
            else
            {
                preObj = (GameObject)UnityEngine.Object.Instantiate(this.ItemTipsEventBtnPref);
                preObj.transform.SetParent(this.eventDownBtn_grid.transform, false);
            }
            ItemTipsEventBtnView view = preObj.transform.GetComponent<ItemTipsEventBtnView>();
            view.InitData(downBtnDatas[i]);
        }
        this.eventDownBtn_grid.Reposition();

        if (this.ShowIsOtherItemData())
        {
            // When a counterpart tip is shown, the button column moves to x = 450.
            TransformExpand.AFSetX(this.rightBtn_tf, 450);
        }
    }

    // 显示售价信息
    private void ShowOtherInfo(int typeId = 0)
    {
        // The price starts hidden and appears only when a resource entry is found. An empty
        // _decompose or "-1" leaves it hidden.
        GameObjectExpand.AFHide(this.sellPrice_lbl.gameObject);
        itemdefDB itemDb = JsonDB.Get_itemdefDB(typeId);
        if (itemDb != null && !String.IsNullOrEmpty(itemDb._decompose) && !itemDb._decompose.Equals("-1"))
        {
            // Each '|' segment containing ';' is split, and the first field is treated as an item
            // id. The first resource id wins and ends the scan. For example, with "3;50|..." and 3
            // a resource item, the price label shows 50.
            string[] arr1 = itemDb._decompose.Split('|');

            for (int i = 0; i < arr1.Length; i++)
            {
                if (arr1[i].Contains(";"))
                {
                    string[] arr2 = arr1[i].Split(';');
                    if (InterMsg.InterItemDef.IsResourcesItem(StringExpand.AFToInt(arr2[0])))
                    {
                        GameObjectExpand.AFShow(this.sellPrice_lbl.gameObject);
                        string tmpIconName1 = arr2[0];
                        // If the sprite atlas has a sprite named after the id, the sprite is used.
                        // Otherwise a texture is loaded from data_GoodIconPath plus the id, and
                        // the sprite is hidden.
                        if (this.sellIcon_spr.atlas != null && this.sellIcon_spr.atlas.GetSprite(tmpIconName1) != null)
                        {
                            this.sellIcon_spr.spriteName = tmpIconName1;
                            GameObjectExpand.AFShow(this.sellIcon_spr.gameObject);
                            GameObjectExpand.AFHide(this.sellIcon_tex.gameObject);
                        }
                        else
                        {
                            UITextureParam param = new UITextureParam(this.sellIcon_tex.gameObject);
                            param.texturePath = AssetsManager.data_GoodIconPath + tmpIconName1;
                            param.texture = this.sellIcon_tex;
                            UITextureManager.Instance.LoadTexture(param, true);

                            GameObjectExpand.AFShow(this.sellIcon_tex.gameObject);
                            this.sellIcon_spr.spriteName = "";
                            GameObjectExpand.AFHide(this.sellIcon_spr.gameObject);
                        }
                        this.sellPrice_lbl.text = Global.GetTip("LlItemTip_6", arr2[1]);
                        break;
                    }
                }
            }
        }
    }
    #endregion
    #region 按钮点击事件方法注册监听
    // 按钮点击事件方法注册监听
    private void AddUIListeners()
    {
        // 添加关闭按钮点击事件
        UIEventListener.Get(this.close_go).onClick = this.CloseClick;
        // The mask close path skips the sound that the close button plays.
        UIEventListener.Get(this.maskClose_go).onClick = MaskCloseClick;
    }

    // 添加数据监听
    private void AddListeners()
    {
    }

    // 移除数据监听
    private void RemoveListeners()
    {
    }
    #endregion
    #region MonoBehaviour
    // Awake方法
    private void Awake()
    {
        // Listeners are registered once, in Awake. Init can run many times without registering
        // them again.
        this.AddUIListeners();
        this.AddListeners();
    }

    // 开始方法
    private void Start()
    {
    }

    // Destroy方法
    private void OnDestroy()
    {
        this.RemoveListeners();
    }
    #endregion

    // 设置界面数据
    public override void Init(object param)
    {
        // param must be a ShenBingLlingItemTipPanelData. The as cast yields null otherwise, and
        // the next line then throws. These fields are set first because ShowIsOtherItemData and
        // GetOtherPanelData read them.
        this.selfPanelData = param as ShenBingLlingItemTipPanelData;
        this.selfItemData = this.selfPanelData.itemData;
        this.selfItemInfo = this.selfItemData.dataItem;

        this.isJiShouHang = this.selfPanelData.isJiShouHang;

        // Without a counterpart, the opened item fills the main area. With one, the main area
        // shows the counterpart's type and data.
        if (!this.ShowIsOtherItemData())
        {
            this.ShowItemInfo(this.selfItemInfo.mTypeID);
            this.ShowDescPanelInfo(this.selfItemInfo.mTypeID, this.selfItemData);
        }
        else
        {
            this.ShowItemInfo(this.GetOtherPanelData.itemData.dataItem.mTypeID);
            this.ShowDescPanelInfo(this.GetOtherPanelData.itemData.dataItem.mTypeID, this.GetOtherPanelData.itemData);
        }

        // The second tip and the buttons come last, once the main content is in place.
        this.ShowOtherItemInfo();
        this.ShowRightButtonUI();
    }

    private void ShowRightButtonUI()
    {
        // 显示右侧按钮数据信息区域
        if (this.selfPanelData.showIsRightBtn)
        {
            // These lists are filled only when showIsRightBtn is set. The first list goes to the
            // upper grid and the second to the lower grid.
            List<UtilButtonParam> btnDatas1 = new List<UtilButtonParam>();
            List<UtilButtonParam> btnDatas2 = new List<UtilButtonParam>();

            // 判断是否是八卦物品
            if (InterItemDef.ShenBing_IsBaGuaItem(this.selfItemInfo.mPosition))
            {
                // 属性传承
                UtilButtonParam btnData1 = new UtilButtonParam();
                // An item in a ba-gua position gets inherit and refill in the upper grid and
                // unequip in the lower grid. Each callback closes this panel before acting.
                btnData1.ButtonFont = Global.GetTip("ShenBingLianLingPanel_Tip_14");
                btnData1.CallBack = () =>
                {
                    this.ClosePanel();
                    ShenBingLianLingSelectPanelData tmpPanelData = new ShenBingLianLingSelectPanelData();
                    godWeapon_spiritSymbolDB symbolDb = this.GetPanelLogic.GetSymbolDB(this.selfItemInfo.mTypeID);
                    if (symbolDb != null)
                    {
                        // selectPos is the symbol's _array_id and keeps its default when there is
                        // no symbol row. msgId 106 with type 1 marks an attribute-inheritance
                        // request.
                        tmpPanelData.selectPos = symbolDb._array_id;
                    }
                    tmpPanelData.msgId = 106; // 请求灵符合成
                    tmpPanelData.msgId_Type = 1; // 属性传承
                    UIManager.GetInstance().Open("shenbinglingfuselectpanel", tmpPanelData);
                };
                btnDatas1.Add(btnData1);

                // 灵补
                UtilButtonParam btnData2 = new UtilButtonParam();
                btnData2.ButtonFont = Global.GetTip("WingLianLing_Tip_16");
                btnData2.CallBack = () =>
                {
                    this.ClosePanel();
                    UIManager.GetInstance().Open("shenbinglingfurhpanel", this.selfItemInfo);
                };
                btnDatas1.Add(btnData2);

                // 卸下
                UtilButtonParam btnData3 = new UtilButtonParam();
                btnData3.ButtonFont = Global.GetTip("WingLianLing_Tip_19");
                btnData3.CallBack = () =>
                {
                    this.ClosePanel();
                    this.GetPanelLogic.MyDebugLog("卸下灵符");
                    // Request type 2 with target 0 unequips the item at its current position. The
                    // equip button uses type 1 with a target slot.
                    this.GetPanelLogic.RequestSpiritSymbol(2, this.selfItemInfo.mPosition, 0);
                };
                btnDatas2.Add(btnData3);
            }
            else
            {
                // 装备
                UtilButtonParam btnData1 = new UtilButtonParam();
                // An item outside a ba-gua position gets equip and refill in the upper grid and
                // decompose in the lower grid.
                btnData1.ButtonFont = Global.GetTip("WingLianLing_Tip_15");
                btnData1.CallBack = () =>
                {
                    this.ClosePanel();

                    this.GetPanelLogic.MyDebugLog("装备灵符");
                    // 获取装备灵符的位置

                    int wearPos = 0;
                    godWeapon_spiritSymbolDB symbolDb = this.GetPanelLogic.GetSymbolDB(this.selfItemInfo.mTypeID);
                    // 获取对应道具的ExtraData
                    if (symbolDb != null)
                    {
                        // The target slot is the symbol's _array_id, or 0 when there is no symbol
                        // row.
                        wearPos = symbolDb._array_id;
                    }
                    // 判断当前卦象位置是否有装备
                    this.GetPanelLogic.GetBaGuaItemDic().ContainsKey(wearPos);

                    this.GetPanelLogic.MyDebugLog("装备灵符==wearPos-->" + wearPos.ToString());

                    this.GetPanelLogic.RequestSpiritSymbol(1, this.selfItemInfo.mPosition, wearPos);

                };
                btnDatas1.Add(btnData1);

                // 灵补
                UtilButtonParam btnData2 = new UtilButtonParam();
                btnData2.ButtonFont = Global.GetTip("WingLianLing_Tip_16");
                btnData2.CallBack = () =>
                {
                    this.ClosePanel();
                    UIManager.GetInstance().Open("shenbinglingfurhpanel", this.selfItemInfo);
                };
                btnDatas1.Add(btnData2);

                // 分解
                UtilButtonParam btnData3 = new UtilButtonParam();
                btnData3.ButtonFont = Global.GetTip("WingLianLing_Tip_18");
                btnData3.CallBack = () =>
                {
                    this.ClosePanel();
                    this.GetPanelLogic.MyDebugLog("分解灵符");
                    // The decompose panel receives the item's position, not its type id.
                    UIManager.GetInstance().Open("shenbingfenjiepanel", this.selfItemInfo.mPosition);
                };
                btnDatas2.Add(btnData3);
            }

            this.ShowRightButtonInfo(btnDatas1, btnDatas2);
        }
    }

    // 是否有另外的物品界面需要显示
    public bool ShowIsOtherItemData()
    {
        // Unlike GetOtherPanelData, this is re-evaluated on every call. It is true only for an
        // item outside a ba-gua position whose symbol row exists and whose slot is in the ba-gua
        // item data dictionary.
        bool otherIsActive = false;
        if (!InterItemDef.ShenBing_IsBaGuaItem(this.selfItemInfo.mPosition))
        {
            godWeapon_spiritSymbolDB symbolDb = this.GetPanelLogic.GetSymbolDB(this.selfItemInfo.mTypeID);
            if (symbolDb != null && this.GetPanelLogic.GetBaGuaItemDataDic().ContainsKey(symbolDb._array_id))
            {
                otherIsActive = true;
            }
        }
        return otherIsActive;
    }

    // 显示星星
    private void ShowXingXingInfo()
    {
        int totalNum = this.xingX_grid.transform.childCount;
        // The stars follow the displayed item. With a counterpart present, its nStar2 is used.
        ShenBingLianLingItemData starItemData = this.ShowIsOtherItemData() ? this.GetOtherPanelData.itemData : this.selfItemData;
        for (int i = 0; i < totalNum; i++)
        {
            UISprite sprite = this.xingX_grid.transform.GetChild(i).GetComponent<UISprite>();
            // The first nStar2 children get the lit sprite and the rest get the other one. For
            // example, nStar2 = 3 with five children gives three lit stars and two unlit.
            if (i < starItemData.nStar2)
            {
                sprite.spriteName = "img_xing1";
            }
            else
            {
                sprite.spriteName = "img_lianling_xing1";
            }
        }
    }

    // 显示另一个道具的信息
    public void ShowOtherItemInfo(object param = null)
    {
        if (this.ShowIsOtherItemData())
        {
            // Each call instantiates a new tip under otherDescPanel_tf and does not reuse existing
            // children. The tip gets selfPanelData, so it shows the item the panel was opened
            // with.
            GameObject preObj = (GameObject)UnityEngine.Object.Instantiate(this.itemTipPrefab);
            preObj.name = this.itemTipPrefab.name;
            // 将面板的父类进行指定
            preObj.transform.SetParent(this.otherDescPanel_tf, false);
            // 数据的传递
            preObj.transform.GetComponent<ShenBingLLingItemTipView>().InitInfoShow(this.selfPanelData);
        }
    }

    // 关闭界面显示
    private void ClosePanel(object param = null)
    {
        // The panel closes by its registered name, panelName.
        UIManager.GetInstance().Close(panelName);
    }

    // 按钮点击事件--关闭按钮
    public void CloseClick(GameObject go)
    {
        // The sound plays before the close, so it starts while the panel is still open.
        this.PlaySound();
        this.ClosePanel();
    }

    // 按钮点击事件--关闭按钮--空白区域
    public void MaskCloseClick(GameObject go)
    {
        this.ClosePanel();
    }

    // 界面声音播放
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
