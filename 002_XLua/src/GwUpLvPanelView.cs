/*
 * Runs an upgrade panel with a list of entries on the left and details for the selected entry on
 * the right. Awake starts the background texture chain, wires the three buttons and registers two
 * message listeners, which stay registered until OnDestroy. Init sets an optional preselection and
 * builds the left list. The refreshGuaItemShowInfo message redraws the right side: name, attribute
 * bonus, experience bars, upgrade cost and two rows of material items. Clicks go through SengMsg
 * to the shared panel logic. The "WingLL_UpLv_Refresh" reply redraws both sides. Most methods read
 * curSelectItemData, so it must be set before any right-side refresh or click.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LogicLibrary;
using InterMsg;
using AllaNor;
using Wing;
using System.Security.Cryptography;

public class GwUpLvPanelView : CustomBehavior
{
    #region UI组件

    /// <summary>
    /// Parent for the upgrade effect; its own UISprite is passed to the effect loader as the center
    /// sprite.
    /// </summary>
    public Transform effect_tf;
    /// <summary>
    /// 挂伟培养可升级图标
    /// </summary>
    public UISprite upLvBtnRp_spr;
    /// <summary>
    /// 挂的经验条
    /// </summary>
    public UIGrid guaExp_grid;
    /// <summary>
    /// 不满级的升级holder
    /// </summary>
    public GameObject upLvHolder_go;
    /// <summary>
    /// 挂伟名字level
    /// </summary>
    public UILabel guaTitle_lbl;
    /// <summary>
    /// 中间线
    /// </summary>
    public UITexture middleLine_tex;

    /// <summary>
    /// 背景
    /// </summary>
    public UITexture bg_tex;
    /// <summary>
    /// Passed to every left item view and reset after the left grid is laid out.
    /// </summary>
    public UIScrollView guaWeiItem_sv;
    /// <summary>
    /// Children are reused by index, and child i is expected to belong to the i-th id in the table
    /// string.
    /// </summary>
    public UIGrid guaWeiItemL_grid;
    /// <summary>
    /// 挂伟满级图标
    /// </summary>
    public UISprite maxIcon_spr;
    /// <summary>
    /// 一键选择
    /// </summary>
    public GameObject oneKeySelect_go;
    /// <summary>
    /// 升级花费icon
    /// </summary>
	public UISprite costIcon_spr;
	/// <summary>
	/// Fallback for the cost icon, shown only when the sprite atlas has no sprite with that icon
	/// name.
	/// </summary>
	public UITexture costIcon_tex;
    /// <summary>
    /// 升级花费num
    /// </summary>
    public UILabel costNum_lbl;
    /// <summary>
    /// 升级按钮
    /// </summary>
    public GameObject upLv_go;
    /// <summary>
    /// 挂提升的属性
    /// </summary>
    public UILabel nextLv_lbl;
    /// <summary>
    /// 全挂属性加成
    /// </summary>
    public UILabel qgAttrAdd_lbl;
    /// <summary>
    /// Holds one material item per entry of the table's _sun_exp string.
    /// </summary>
    public UIGrid yanFuItem_grid;
    /// <summary>
    /// Holds one material item per entry of the table's _shade_exp string.
    /// </summary>
    public UIGrid yinFuItem_grid;
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public GameObject close_go;
    /// <summary>
    /// 挂伟item预制体
    /// </summary>
    public GameObject guaWeiItem;
    /// <summary>
    /// 升级条expItem预制体
    /// </summary>
    public GameObject guaExpItem;
    /// <summary>
    /// 左边挂类型滚动条
    /// </summary>
    public UIScrollBar scrollBar_left;
    
    #endregion

    #region 参数
    /// <summary>
    /// Resolved lazily by GetPanelLogic; use that method rather than this field.
    /// </summary>
    private WingLianLingPanelLogic panelLogic;
    /// <summary>
    /// Key passed to UIManager when the close button closes the panel.
    /// </summary>
    public const string panelName = "gwuplvpanel";

    /// <summary>
    /// 选中本地挂伟item后背景变化
    /// </summary>
    public const string guaItemBgSelect = "GuaItemBgOnSelect";
    /// <summary>
    /// 刷新引索项的信息
    /// </summary>
    public const string refreshGuaItemShowInfo = "RefreshGuaItemShowInfo";
    /// <summary>
    /// 背景的贴图名
    /// </summary>
    public const string bgTexName = "img_jssx_bjt";
    /// <summary>
    /// 中间的分割线贴图名
    /// </summary>
    public const string middleLineTexName = "img_jssxzx_bjt";

    /// <summary>
    /// 当前选中的item数据
    /// </summary>
    private GwUpPanelItemData curSelectItemData;

    /// <summary>
    /// Holds one loaded effect instance per effect name, so a repeat request shows the cached
    /// object instead of loading again.
    /// </summary>
    private Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();
    #endregion



    #region Init
    /// <summary>
    /// Hides every pooled child, then walks the ';'-separated id list. For each id with data it
    /// reuses the child at the same index or instantiates a new one. Ids that fail to parse or have
    /// no data leave their pooled child hidden.
    /// </summary>
    private void InitLeftPanelInfo()
    {
		int num = guaWeiItemL_grid.transform.childCount;//本地挂伟显示的个数
        List<GameObject> gwItemList = new List<GameObject>();
        //inactive all gwItems
        for (int i = 0; i < num; i++)
        {
            GameObject go = guaWeiItemL_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(go);
            gwItemList.Add(go);
        }

        //由servertable确定挂伟有哪些
        refineSpirit_publicDB refineSpiritDB = GetPanelLogic().GetRefineSpirit_PublicDB(1);
        if (refineSpiritDB != null)
        {
            // For example, "101;102;103" yields three ids, and each keeps its index as its grid
            // position.
            string[] guaItemIdS = refineSpiritDB._guaItemId.Split(';');
            Transform selectTf = null;
            for (int i = 0; i < guaItemIdS.Length; i++)
            {
                int guaItemId;
                if (int.TryParse(guaItemIdS[i], out guaItemId))
                {
                    GwUpPanelItemData gwPItemData = GetPanelLogic().GetGwUpPanelItemData(guaItemId);
                    if (gwPItemData != null)
                    {
                        // Id times 1000 plus level, so id 5 at level 3 gives 5003; the same key
                        // form is used for the level table lookups.
                        int localId = guaItemId * 1000 + gwPItemData.data.nLevel;
                        GameObject go = null;
                        if (i < gwItemList.Count)
                        {
                            go = gwItemList[i];
                            GameObjectExpand.AFShow(go);
                        }
                        else
                        {
                            go = GameObject.Instantiate(guaWeiItem);
                            go.name = guaWeiItem.name;
                            go.transform.SetParent(guaWeiItemL_grid.transform, false);
                        }

                        go.transform.GetComponent<GuaWeiItemView>().InitShow(guaWeiItem_sv, localId, gwPItemData);

                        // Without a preselection from Init, the first entry with data becomes the
                        // selection.
                        if (curSelectItemData == null)
                        {
                            curSelectItemData = gwPItemData;
                            selectTf = go.transform;
                        }
                        else
                        {
                            // With a preselection, the first child whose id matches it becomes the
                            // scroll target; if none matches, selectTf stays null.
                            if (selectTf == null)
                            {
                                if (curSelectItemData.guaItemId == guaItemId)
                                {
                                    selectTf = go.transform;
                                }
                            }
                        }

                    }
                }
            }
            // The layout is repositioned and the view reset first; then the bar value is computed
            // for the selected child's transform.
            guaWeiItemL_grid.Reposition();
            guaWeiItem_sv.ResetPosition();
            scrollBar_left.value = Global.GetScrollBarValue(guaWeiItemL_grid, guaWeiItem_sv, selectTf);

            MsgDispatch.SendMsg(guaItemBgSelect, curSelectItemData);
        }
    }

    /// <summary>
    /// Redraws existing left items in place without creating or hiding any. Child i is looked up
    /// for every parsed index, so the grid must already hold the children built by
    /// InitLeftPanelInfo.
    /// </summary>
    private void RefreshLeftPanel()
    {
		refineSpirit_publicDB refineSpiritDB = GetPanelLogic().GetRefineSpirit_PublicDB(1);
        if (refineSpiritDB != null)
        {
            string[] guaItemIdS = refineSpiritDB._guaItemId.Split(';');
            for (int i = 0; i < guaItemIdS.Length; i++)
            {
                int guaItemId;
                if (int.TryParse(guaItemIdS[i], out guaItemId))
                {
                    GameObject go = guaWeiItemL_grid.transform.GetChild(i).gameObject;
                    if (go != null)
                    {
                        GwUpPanelItemData gwPItemData = GetPanelLogic().GetGwUpPanelItemData(guaItemId);
                        if (gwPItemData != null)
                        {
                            go.transform.GetComponent<GuaWeiItemView>().RefreshShowInfo(gwPItemData);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Refreshes the right panel info.
    /// </summary>
    private void RefreshRightPanelInfo(object param = null)
    {
		// The local shadows the field of the same name; the next line stores it so cost lookups
		// and click handlers use this selection.
		GwUpPanelItemData curSelectItemData = param as GwUpPanelItemData;
        this.curSelectItemData = curSelectItemData;

        // Current-level row, keyed as id*1000+level; the lookup for level+1 below returns null at
        // max level.
        GossipArrayDB gossipArrDB = GetPanelLogic().GetGossipArrayDB(curSelectItemData.guaItemId * 1000 + curSelectItemData.data.nLevel);
        if (gossipArrDB != null)
        {
            GossipArrayDB nextgossipArrDB = GetPanelLogic().GetGossipArrayDB(curSelectItemData.guaItemId * 1000 + curSelectItemData.data.nLevel+1);

            //guaTitle_lbl
            guaTitle_lbl.text = Global.GetTip("WingLianLing_Tip_3", gossipArrDB._name, curSelectItemData.data.nLevel);
            //qgAttrAdd_lbl全挂属性加成
            int qgAttr = 0;
            // If _attributes does not parse, the bonus label keeps whatever text it had.
            if (int.TryParse(gossipArrDB._attributes, out qgAttr))
            {
                qgAttrAdd_lbl.text = Global.GetTip("WingLianLing_Tip_4", GetPanelLogic().AttrValueGetPercent(qgAttr));
            }

            // Cleared first so it stays empty at max level or when the next-level value does not
            // parse.
            nextLv_lbl.text = "";

            //guaExp_grid
            int expitemNum = guaExp_grid.transform.childCount;//live items num
            List<GameObject> expitemList = new List<GameObject>();
            //假设满级了 置为隐藏
            for (int i = 0; i < expitemNum; i++)
            {
                GameObject go = guaExp_grid.transform.GetChild(i).gameObject;
                GameObjectExpand.AFHide(go);
                expitemList.Add(go);
            }

            // Stays true only while every parsed bar is full, meaning its current exp is at least
            // its max.
            bool canShowUpLvBtn = true;

            // The format is "min;max" pairs joined by '|'. For example, "0;100|0;250" with exps
            // 100 and 120 draws two bars; the second is below 250, so the flag turns false.
            string[] level_exps = gossipArrDB._level_exp.Split('|');
            for (int i = 0; i < level_exps.Length; i++)
            {
                string[] level_exp = level_exps[i].Split(';');
                int min;
                int max;
                if (int.TryParse(level_exp[0], out min) && int.TryParse(level_exp[1], out max))
                {
                    GameObject expItem;
                    if (i < expitemList.Count)
                    {
                        expItem = expitemList[i];
                        GameObjectExpand.AFShow(expItem);
                    }
                    else
                    {
                        expItem = GameObject.Instantiate(guaExpItem);
                        expItem.name = guaExpItem.name;
                        expItem.transform.SetParent(guaExp_grid.transform, false);
                    }

                    int curValue = 0;
                    // If expList has fewer entries than the table, the missing bars show 0.
                    if (i < curSelectItemData.data.expList.Count)
                    {
                        curValue = curSelectItemData.data.expList[i].nExp;
                    }
                    if (canShowUpLvBtn)
                    {
                        if (curValue < max)
                        {
                            canShowUpLvBtn = false;
                        }
                    }
                    // expRefreshType is 0 by default and set to 2 by UpLvBackRefresh, so the bar
                    // view is told whether this draw follows an upgrade reply.
                    expItem.transform.GetComponent<GuaExpInfoItemView>().ShowInfo(min, max, curValue, curSelectItemData.expRefreshType);
                }
            }
            guaExp_grid.Reposition();

            // A next-level row means the entry is not at max level.
            if(nextgossipArrDB != null)
            {
                //nextLv_lbl
                int attrInt = 0;
                if(int.TryParse(nextgossipArrDB._attributes,out attrInt))
                {
                    nextLv_lbl.text = Global.GetTip("WingLianLing_Tip_5", GetPanelLogic().AttrValueGetPercent(attrInt));
                }

                //max icon
                GameObjectExpand.AFHide(maxIcon_spr.gameObject);

                // If all bars are full, the upgrade holder and its cost replace the one-key select
                // button; otherwise only one-key select is shown.
                if (canShowUpLvBtn)
                {
                    GameObjectExpand.AFHide(oneKeySelect_go);
                    GameObjectExpand.AFShow(upLvHolder_go);
                    ShowUpLvCostInfo();
                }
                else
                {
                    GameObjectExpand.AFShow(oneKeySelect_go);
                    GameObjectExpand.AFHide(upLvHolder_go);
                }
            }
            else
            {
                // At max level both action areas are hidden and the max icon is shown.
                GameObjectExpand.AFHide(oneKeySelect_go);
                //满级
                GameObjectExpand.AFHide(upLvHolder_go);
                GameObjectExpand.AFShow(maxIcon_spr.gameObject);
            }
        }

        // Material rows are redrawn even when the current-level row is missing.
        ShowItem_YangFu();
        ShowItem_YingFu();
    }
    /// <summary>
    /// 显示升级花费
    /// </summary>
    private void ShowUpLvCostInfo()
    {
		// Reads _level_cost as "iconId;cost". If either part fails to parse, the icon and number
		// keep their old values.
		GossipArrayDB gossipArrDB = GetPanelLogic().GetGossipArrayDB(curSelectItemData.guaItemId * 1000 + curSelectItemData.data.nLevel);
        if (gossipArrDB != null)
        {
            string[] levelCosts = gossipArrDB._level_cost.Split(';');
            int icon;
            int cost;
            if (int.TryParse(levelCosts[0], out icon) && int.TryParse(levelCosts[1], out cost))
            {
                string iconName = icon.ToString();
                // The icon id is used as the sprite name when the atlas contains it; otherwise the
                // texture is loaded from the goods icon path.
                if(costIcon_spr.atlas != null&&costIcon_spr.atlas.GetSprite(iconName) != null)
                {
                    costIcon_spr.spriteName = iconName;
                    GameObjectExpand.AFHide(costIcon_tex.gameObject);
                }
                else
                {
                    UITextureParam param = new UITextureParam(costIcon_tex.gameObject);
                    param.texturePath = AssetsManager.data_GoodIconPath + iconName;
                    param.texture = costIcon_tex;
                    UITextureManager.Instance.LoadTexture(param);

                    GameObjectExpand.AFShow(costIcon_tex.gameObject);
                    // Clearing the sprite name keeps the sprite and the texture from both showing.
                    costIcon_spr.spriteName = "";
                }
                
                costNum_lbl.text = cost.ToString();
            }
            // Hides the upgrade-available icon whenever the cost area is shown.
            GameObjectExpand.AFHide(upLvBtnRp_spr.gameObject);
        }
    }

    /// <summary>
    /// 显示阳符item
    /// </summary>
    private void ShowItem_YangFu()
    {
		// Builds one item per '|'-separated "typeId;exp" entry of _sun_exp. It reuses existing
		// grid children by index and hides any children beyond the entry count.
		refineSpirit_publicDB refineSpiritDB = GetPanelLogic().GetRefineSpirit_PublicDB(1);
        if (refineSpiritDB != null)
        {
            string[] sun_exps = refineSpiritDB._sun_exp.Split('|');

            int itemNum = yanFuItem_grid.transform.childCount;//已有的item个数

            //显示调用表中的阳符数据
            for (int i = 0; i < sun_exps.Length; i++)
            {
                string[] sun_exp = sun_exps[i].Split(';');
                int typeId;
                int exp;
                if (int.TryParse(sun_exp[0], out typeId) && int.TryParse(sun_exp[1], out exp))
                {
					int itemId = typeId;
					InterItemDef.GetItemNum(itemId);

					UtilItemParam param = new UtilItemParam();
					param.mParent = yanFuItem_grid.transform;
					param.mTypeID = itemId;
					param.mAlwaysShowNum = true;
					param.freshNum = true;
					param.ShowNumInBag = true;
					// Reads curSelectItemData when clicked, not when built, so it targets whatever
					// entry is selected then. An owned item sends its type id; an unowned one
					// opens its tips.
					param.BgClick = (view) => {
						if (InterItemDef.GetItemNum(param.mTypeID) > 0)
						{
							SengMsg(201, curSelectItemData.guaItemId, 1, param.mTypeID,false);
						}
						else
						{
							Global.ShowItemTips(param.mTypeID);
						}
					};

                    // Existing children are recreated in place with the new param. Past the
                    // existing count, a build is requested through BUILDPUBLICITEM with the grid
                    // as parent.
                    if (i < itemNum)
                    {
                        GameObject go = yanFuItem_grid.transform.transform.GetChild(i).gameObject;
                        if (go != null)
                        {
                            go.GetComponent<PubItemView>().Create(param);
							if (!go.activeSelf) {
								GameObjectExpand.AFShow (go);
							}
                        }
                    }
                    else
                    {
                        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                    }
                }
            }

            //显示剩余没有显示的item 和item完全隐藏不是一直创建消耗
            if(itemNum> sun_exps.Length)
            {
                // Surplus children are hidden rather than destroyed so later redraws can reuse
                // them.
                for (int i = sun_exps.Length; i < itemNum; i++)
                {
                    GameObject go = yanFuItem_grid.transform.transform.GetChild(i).gameObject;
                    if (go != null)
                    {
                        GameObjectExpand.AFHide(go);
                    }
                }
            }

            yanFuItem_grid.Reposition();
        }
    }

    /// <summary>
    /// 显示阴符item
    /// </summary>
    private void ShowItem_YingFu()
    {
			// Same flow as ShowItem_YangFu, but reads _shade_exp and fills yinFuItem_grid.
			refineSpirit_publicDB refineSpiritDB = GetPanelLogic().GetRefineSpirit_PublicDB(1);
        if (refineSpiritDB != null)
        {
            string[] shade_exps = refineSpiritDB._shade_exp.Split('|');

            int itemNum = yinFuItem_grid.transform.childCount;//已有的item个数

				//显示调用表中的阴符数据
				for (int i = 0; i < shade_exps.Length; i++)
				{
					string[] shade_exp = shade_exps[i].Split(';');
					int typeId;
					int exp;
					if (int.TryParse(shade_exp[0], out typeId) && int.TryParse(shade_exp[1], out exp))
					{
						int itemId = typeId;
						InterItemDef.GetItemNum(itemId);

						UtilItemParam param = new UtilItemParam();
						param.mParent = yinFuItem_grid.transform;
						param.mTypeID = itemId;
						param.mAlwaysShowNum = true;
						param.freshNum = true;
						param.ShowNumInBag = true;
						param.BgClick = (view) => {
							if (InterItemDef.GetItemNum(param.mTypeID) > 0)
							{
								SengMsg(201, curSelectItemData.guaItemId, 1, param.mTypeID, false);
							}
							else
							{
								Global.ShowItemTips(param.mTypeID);
							}
						};


						if (i < itemNum)
						{
							GameObject go = yinFuItem_grid.transform.transform.GetChild(i).gameObject;
							if (go != null)
							{
								go.GetComponent<PubItemView>().Create(param);
								if (!go.activeSelf) {
									GameObjectExpand.AFShow (go);
								}
							}
						}
						else
						{
							MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
						}
					}
				}

            //显示剩余没有显示的item 和item完全隐藏不是一直创建消耗
            if(itemNum> shade_exps.Length)
            {
                for (int i = shade_exps.Length; i < itemNum; i++)
                {
                    GameObject go = yinFuItem_grid.transform.transform.GetChild(i).gameObject;
                    if (go != null)
                    {
                        GameObjectExpand.AFHide(go);
                    }
                }
            }

            yinFuItem_grid.Reposition();
        }
    }

    /// <summary>
    /// 升级回调刷新
    /// </summary>
    /// <param name="param">通过nId判断是否刷新curSelect</param>
    private void UpLvBackRefresh(object param = null)
    {
		// A null reply is ignored, so neither side is redrawn.
		if (param == null)
		{
			return;
		}

		// The left list is always redrawn; the right side is redrawn only when the reply's nId
		// matches the selection.
		S_C_GossipLevel gwUpLvAck = param as S_C_GossipLevel;

		//左边菜单
		RefreshLeftPanel();

		//右边属性
		if (curSelectItemData.data.nId == gwUpLvAck.gossipArray.nId)
		{
			// Fetches fresh data and marks it with expRefreshType 2 before redrawing, so the bars
			// know they follow an upgrade reply.
			GwUpPanelItemData newItemData = GetPanelLogic().GetGwUpPanelItemData(curSelectItemData.data.nId);
			if (newItemData != null)
			{
				newItemData.expRefreshType = 2;
				RefreshRightPanelInfo(newItemData);
			}

		}

		//播放升级效果
		if (gwUpLvAck.nType == 2)
		{
			// The effect plays only for reply type 2 and reuses a cached instance when one exists.
			LoadEffect("xiake_shengji_effect", effect_tf);
		}
	}

    #endregion

    #region UI事件

    /// <summary>
    /// Each assignment replaces any earlier onClick on that object.
    /// </summary>
    private void AddUIListeners()
    {
		UIEventListener.Get(oneKeySelect_go).onClick = OneKeySelectClick;
        UIEventListener.Get(upLv_go).onClick = UpLvClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }
    #endregion

    #region 消息事件
    /// <summary>
    /// Registered in Awake and removed only in RemoveListeners, so replies still update the panel
    /// while it is disabled.
    /// </summary>
    private void AddListeners()
    {
		MsgDispatch.AddListener(refreshGuaItemShowInfo, RefreshRightPanelInfo);
        MsgDispatch.AddListener("WingLL_UpLv_Refresh", UpLvBackRefresh);
    }

    /// <summary>
    /// Must use the same delegates as AddListeners for removal to match.
    /// </summary>
    private void RemoveListeners()
    {
		MsgDispatch.RemoveListener(refreshGuaItemShowInfo, RefreshRightPanelInfo);
        MsgDispatch.RemoveListener("WingLL_UpLv_Refresh", UpLvBackRefresh);
    }

    #endregion

    #region 生命周期相关

    /// <summary>
    /// Runs once per instance, before Init, so listeners are ready before the first selection is
    /// broadcast.
    /// </summary>
    private void Awake()
	{
		LoadTexture();
		AddUIListeners();
		AddListeners();
    }

    /// <summary>
    /// Only hides effects; they stay cached in allEffectObjs for the next upgrade.
    /// </summary>
    private void OnDisable()
    {
		HideAllEffect();
    }

    private void OnDestroy()
    {
		// Pairs with AddListeners in Awake.
		RemoveListeners();
    }

    void Start()
	{
	}

    /// <summary>
    /// A null param keeps the current selection. A param of another type becomes null through the
    /// cast and clears it, so the first valid entry is chosen.
    /// </summary>
    public override void Init(object param)
    {
		if (param != null)
        {
            GwUpPanelItemData myParam = param as GwUpPanelItemData;

            curSelectItemData = myParam;
        }

        InitLeftPanelInfo();
    }
    #endregion

    #region 纹理加载相关
    private void LoadTexture()
	{
		LoadBgTexture();
    }

    /// <summary>
    /// The middle-line load starts in this load's completion callback, so the two textures load one
    /// after the other.
    /// </summary>
    private void LoadBgTexture()
	{
		UITextureParam param = new UITextureParam(bg_tex.gameObject);
        param.texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, bgTexName);
		param.texture = bg_tex;
		param.loadDoneAction = (tex1, texParam2) => {
			LoadMiddleLineTexture();
		};
        UITextureManager.Instance.LoadTexture(param);
    }

    private void LoadMiddleLineTexture()
	{
			UITextureParam param = new UITextureParam(middleLine_tex.gameObject);
			param.texturePath = AssetsManager.data_CommonTexPath + middleLineTexName;
			param.texture = middleLine_tex;
			UITextureManager.Instance.LoadTexture(param);
	}
	#endregion

	#region UI界面开关

	private void ClosePanel()
	{
			UIManager.GetInstance().Close(panelName);
	}
	#endregion

	#region Logic相关

	/// <summary>
	/// Fetches the shared logic from ModelManager on first use and caches it.
	/// </summary>
	private WingLianLingPanelLogic GetPanelLogic()
	{
		if (panelLogic == null) {
			panelLogic = ModelManager.Instance.Get<WingLianLingPanelLogic>();
		}
		return panelLogic;
	}

	/// <summary>
	/// Forwards the argument array unchanged to the panel logic.
	/// </summary>
	private void SengMsg(params object[] param)
	{
			GetPanelLogic().SendMsg(param);
	}
	#endregion

	#region 光效相关
	/// <summary>
	/// A null parent skips everything. If two loads of one name finish before either is cached, the
	/// callback keeps the first and destroys the later one.
	/// </summary>
	private void LoadEffect(string effectName = "", Transform effTran = null)
	{
		if (null != effTran)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
				GameObjectExpand.AFHideShow(allEffectObjs[effectName]);
            }
            else
            {
                UIEffectParam param = new UIEffectParam();
                param.effectName = effectName;
                param.uiCenterSprite = effTran.GetComponent<UISprite>();
                param.parentTf = effTran;
                param.loadDoneAction = delegate (GameObject go)
                {
                    if (!allEffectObjs.ContainsKey(effectName))
                    {
                        allEffectObjs.Add(effectName, go);
                    }
                    else
                    {
                        GameObject.Destroy(go);
                    }
                };
                UIEffectManager.Instance.LoadUIEffect(param);
            }
        }
    }

    private void HideAllEffect()
	{
			// Copies the values into a list first and skips destroyed entries.
			List<GameObject> allEffObjs = new List<GameObject>(this.allEffectObjs.Values);
        for(int i = 0; i < allEffObjs.Count; ++i)
        {
            if(allEffObjs[i] != null)
            {
				GameObjectExpand.AFHide(allEffObjs[i]);
            }
        }
	}
    #endregion

    #region 按钮监听方法
    /// <summary>
    /// Sends the same message as UpLvClick except the third argument, 1 here and 2 there; material
    /// clicks also send 1 but pass a type id and false.
    /// </summary>
    public void OneKeySelectClick(GameObject go)
	{
		PlaySound();
		SengMsg(201,curSelectItemData.guaItemId,1,0,true);
	}

	public void UpLvClick(GameObject go)
	{
		PlaySound();
		SengMsg(201,curSelectItemData.guaItemId,2,0,true);
	}

	public void CloseClick(GameObject go)
	{
		ClosePanel();
    }
	#endregion


	/// <summary>
	/// Both action buttons call this before sending.
	/// </summary>
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
