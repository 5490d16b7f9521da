/*
 * Renders one row of the fate list. The row shows a card_fateDB record's name, quality colour and
 * bonuses, the cards it needs as item icons, and an activate button whose look follows a
 * CardSystem.FateNode. DataConfig takes its parameters from the static
 * CardSystemViewData.paramList by scroll index. The three SetInfo overloads do different amounts
 * of work: the first does a full build from node and record, the second refreshes state and icon
 * greying from a new node, and the third sets only the record. Clicking an icon sends
 * "CardSelectCardItem" with its type id, and clicking activate asks the model to send an
 * activation request for the record's chapter and fate.
 */
using DataLibrary;
using InterMsg;
using UnityEngine;
using AllaNor;

public class CardDetailsItemView : NGUIScrollItemBase
{
	[HideInInspector]
	public CardSystem.FateNode Node;
	[HideInInspector]
	public card_fateDB DB;
	
	public UILabel lock_lbl; //未激活的提示

	public UILabel name_lbl; //宿命的名字
	public UISprite bg_spr; //条目的背景

	public UILabel attri_lbl;//属性
	public GameObject state_go; //开启状态
	public GameObject active_go; //激活按钮
	public UILabel active_lbl; //激活按钮的字

	public GameObject activeRp_go;

	public UIScrollView item_sv;  // 各个阵法宿命列表 控制Panel层级
	public Transform item_tf; //物品显示区域
	
	private void SetDepth()
	{
		// Puts the item scroll view's panel 10 above the panel two levels up so its icons draw
		// over the list. That ancestor must carry a UIPanel.
		item_sv.GetComponent<UIPanel>().depth = transform.parent.parent.GetComponent<UIPanel>().depth + 10;
	}

	//设置属性信息
	private void SetUI()
	{
		// A literal "null" string in either field means absent. _attr is '|'-separated "id;value"
		// pairs, each rendered as name, "+", value, then four spaces. Only the first pair of
		// _level_attr_scale is then appended as a percent. Because of int.Parse, "x;1250" gives
		// 1250 / 100 = 12, shown as "+12%".
		var attrStr = "";
		var attrName = "";
		var valueText = "";
		var percentText = "";
		if (!DB._attr.Equals("null"))
		{
			var attris = DB._attr.Split('|');

			foreach (var attr in attris)
			{
				var attrParam = attr.Split(';');
				// Pieces without a ';' are skipped.
				if (attrParam.Length > 1)
				{
					attrName = Global.GetDBAttriTypeName(int.Parse(attrParam[0]));
					valueText = Global.GetAttributeNum(int.Parse(attrParam[0]), int.Parse(attrParam[1]));
					attrStr += attrName + "+" + valueText + "    ";
				}
			}
		}
		if (!DB._level_attr_scale.Equals("null"))
		{
			var attris2 = DB._level_attr_scale.Split('|');
			var attrParam2 = attris2[0].Split(';');
			attrName = Global.GetCardTypeName(int.Parse(attrParam2[0]));
			percentText = (int.Parse(attrParam2[1]) / 100).ToString();
			attrStr += attrName + "+" + percentText + "%";					
		}
		attri_lbl.text = attrStr;

		// The quality colour comes from the prefix GetEffectLabelColor returns for _quality, not
		// from the label colour.
		name_lbl.color = UnityEngine.Color.white;
		name_lbl.text = EquipUtil.GetEffectLabelColor(DB._quality) + DB._name;
	}

	//创建对应的宿命激活物品
	private void CreateItem()
	{
		//解析原始数据
		var itemIdStrList = DB._active_need_card.Split(';');

		// _active_need_card is a ';'-separated list of card type ids, one icon each. Existing
		// children of item_tf are reused by index, and new ones come from CreatPubItem. With two
		// ids and three children, children 0 and 1 are rebuilt and shown, and child 2 is hidden.
		var listCount = itemIdStrList.Length;

		for (var i = 0; i < listCount; i++)
		{
			UtilItemParam itemParam = new UtilItemParam();
			itemParam.mParent = item_tf;
			itemParam.mTypeID = System.Convert.ToInt32(itemIdStrList[i]);
			//显示名字
			itemParam.ShowItemName = true;
			//判断颜色是否置灰
			itemParam.IsFreshGrey = Node.activeState == 2 ? false : true;

			itemParam.freshNum = true;

			// An icon is greyed only while the fate is not active (state 2) and the bag holds none
			// of that card. Once the fate is active, no icon is greyed.
			itemParam.IsSetGrey = Node.activeState != 2 && !(InterItemDef.GetItemNumInBag(itemParam.mTypeID) > 0);

			//添加点击监听          
			itemParam.BgClick = (view) =>
			{
				// itemParam is a new object each iteration, so each click handler reports its own
				// icon's type id.
				MsgDispatch.SendMsg("CardSelectCardItem", itemParam.mTypeID);
				PlaySound();
			};

			itemParam.mZipNum = 1;
			itemParam.freshNum = true;
			//创建
			if (i < item_tf.childCount)
			{
				var item = item_tf.GetChild(i).GetComponent<PubItemView>();
				item.Create(itemParam);
				item.gameObject.AFShow();
			}
			else
			{
				Global.uiMsgReceive.CreatPubItem(itemParam);
			}

			item_tf.GetComponent<UIGrid>().Reposition();
		}
		for (int i = listCount; i < item_tf.childCount; i++)
		{
			item_tf.GetChild(i).gameObject.AFHide();
		}
	}

	//刷新显示
	private void RefreshItem()
	{
		//获取所有子集
		for (int i = 0; i < item_tf.childCount; i++)
		{
			//拿出来刷新
			var itemView = item_tf.GetChild(i).GetComponent<PubItemView>();

			// Keeps each child's stored parameters and recomputes only the two grey flags. A node
			// change re-greys icons without rebuilding them.
			var itemParam = itemView.itemParam;

			itemParam.IsFreshGrey = Node.activeState == 2 ? false : true;
			itemParam.IsSetGrey = Node.activeState != 2 && !(InterItemDef.GetItemNumInBag(itemParam.mTypeID) > 0);


			itemView.Create(itemParam);
		}
	}

	//创建指定的
	private void CreateItem(Transform parent, int itemId, float scale = 1f, bool showBg = true)
	{
		UtilItemParam itemParam = new UtilItemParam();
		itemParam.mParent = parent;
		itemParam.mTypeID = itemId;
		itemParam.ShowItemName = true;
		//判断颜色是否置灰
		itemParam.IsFreshGrey = Node.activeState == 2 ? false : true;
		itemParam.freshNum = true;
		itemParam.IsSetGrey = Node.activeState != 2 && !(InterItemDef.GetItemNumInBag(itemParam.mTypeID) > 0);
		itemParam.BgClick = (view) =>
		{
			MsgDispatch.SendMsg("CardSelectCardItem", itemParam.mTypeID);
			PlaySound();
		};

		itemParam.ShowQualityBg = showBg;

		if (scale != 1f)
		{
			itemParam.mLocalScale = new Vector3(scale, scale);
		}

		itemParam.mZipNum = 1;
		itemParam.freshNum = true;

		Global.uiMsgReceive.CreatPubItem(itemParam);
	}

	//设置显示状态
	private void CheckState()
	{
		// Picks a look from Node. A missing node or fateId 0 gives the locked look and may show an
		// unlock hint. activeState 0 gives a greyed activate button, and 1 an enabled one. Any
		// other state is treated as active, showing the state badge with green bonus text.
		lock_lbl.text = "";
		//未激活
		if ((null == Node) || (0 == Node.fateId))
		{
			Global.SetGreyRecursively(bg_spr.gameObject, true);
			state_go.AFHide();
			active_go.AFHide();

			
			var preFateName = "";
			var chapterName = "";
			// Shows which earlier bond unlocks this one. If dbPre is null the names are left empty.
			if (DB._unlock_need_fate_id > 0)
			{
				var dbPre = JsonDB.Get_card_fateDB(DB._unlock_need_fate_id);
				if (null != dbPre)
				{
					preFateName = dbPre._name;
					chapterName = JsonDB.Get_card_baseDB(dbPre._chapter_id)._name;
				}
				lock_lbl.text = Global.GetTip("FADE_LOCKTEXT", null != dbPre ? Global.NumberToCharacter[dbPre._chapter_id] : "", chapterName, preFateName);
			}
			else
			{
				lock_lbl.text = "";
			}
			// Returning here skips the final call that clears the background grey, so locked rows
			// stay grey.
			return;
		}

		//激活按钮置灰
		if (Node.activeState == 0)
		{
			Global.SetGrey(active_go.GetComponent<UISprite>(), active_lbl, true);
			state_go.AFHide();
			active_go.AFShow();
			active_lbl.text = Global.GetTip("F_S_P_2");
			attri_lbl.color = AFUtil.BuildColor(146, 122, 113, 255);

			//如果有依赖关系 提示内容
			var preFateName = "";
			var chapterName = "";
			if (DB._unlock_need_fate_id > 0)
			{
				// preFateActive 0 means the prerequisite fate is not active yet. The row then
				// hides both buttons and shows the unlock hint.
				if (Node.preFateActive == 0)
				{
					var dbPre = JsonDB.Get_card_fateDB(DB._unlock_need_fate_id);
					if (null != dbPre)
					{
						preFateName = dbPre._name;
						chapterName = JsonDB.Get_card_baseDB(dbPre._chapter_id)._name;
					}
					lock_lbl.text = Global.GetTip("FADE_LOCKTEXT", null != dbPre ? Global.NumberToCharacter[dbPre._chapter_id] : "", chapterName, preFateName);


					Global.SetGreyRecursively(bg_spr.gameObject, true);
					state_go.AFHide();
					active_go.AFHide();
				}
				else
				{
					lock_lbl.text = "";
				}
			}
			else
			{
				lock_lbl.text = "";
			}
		}
		//激活按钮没置灰
		else if (Node.activeState == 1)
		{
			Global.SetGrey(active_go.GetComponent<UISprite>(), active_lbl, false);
			state_go.AFHide();
			active_go.AFShow();
			active_lbl.text = Global.GetTip("BTN_TYPE_5");
			attri_lbl.color = AFUtil.BuildColor(146, 122, 113, 255);
		}
		else //激活状态
		{
			Global.SetGrey(active_go.GetComponent<UISprite>(), active_lbl, false);
			state_go.AFShow();
			active_go.AFHide();
			attri_lbl.color = AFUtil.BuildColor(69, 188, 85, 255);
		}
		// Every path that reaches this line ends with the background un-greyed.
		Global.SetGreyRecursively(bg_spr.gameObject, false);

	}

	private void Awake()
	{
		AddUIListeners();
	}

	private void Start()
	{
		SetDepth();
	}

	//UI事件
	private void AddUIListeners()
	{
		UIEventListener.Get(active_go).onClick = ActiveClick;
	}

	//自定义事件
	private void AddListeners()
	{

	}

	private void RemoveListeners()
	{

	}

	public override void DataConfig(int index)
	{
		base.DataConfig(index);
		// The GameObject is renamed to its index.
		name = index.ToString();
		
		var param = DataLibrary.CardSystemViewData.paramList[index];
		SetInfo(param);
	}

	//调整界面信息
	public void SetInfo(UtilCardFateParam param)
	{
		Node = param.Node;
		DB = param.DB;
		CheckState();
		CreateItem();
		SetUI();
	}

	//调整界面信息
	public void SetInfo(CardSystem.FateNode node)
	{
		// DB and the icon list are kept. CheckState still reads DB, so a record must have been set
		// earlier.
		Node = node;
		CheckState();
		RefreshItem();
	}

	public void SetInfo(card_fateDB DB)
	{
		this.DB = DB;
		// CreateItem reads Node.activeState before CheckState runs, so Node must already be set
		// when this overload is used.
		CreateItem();
		CheckState();
		SetUI();
	}

	public void ActiveClick(GameObject go)
	{
		PlaySound();
		// Locked rows show an alert instead of sending an activation request.
		if ((Node == null) || (Node.fateId == 0))
		{
			Global.Alert(Global.GetTip("TIP_SHEHUNPANEL_UNLOCKTIP"), false);
			return;
		}
		ModelManager.Instance.Get<CardSystemViewData>().Send_FateActiveBtn(DB._chapter_id, DB._fate_id);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
