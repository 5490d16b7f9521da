/*
 * Fills an equipment tooltip panel from an item's table row and, when one is available, a live
 * item instance, then stacks its attribute sections top to bottom. InitItemData is the entry
 * point. It sets the name, job and level lines, the bind flag, combat power, star row, icon, sell
 * price and action buttons, then calls the Show*Attr methods in a fixed order. Each of those
 * returns the height it used, so the next section is placed below the running total. Every section
 * reuses pooled row views, creating rows from prefabs only when it needs more and hiding the
 * extras. God-power items also get a suit summary, read from a lookup built in Awake.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DG.Tweening;
using UnityEngine;
using XLua;
using String = System.String;
using UnityEngine.UI;
using AllaNor;
using DataLibrary;
using GodPowerEquip;
using EquipSystem;

/// <summary>
/// Most fields are scene references bound in the inspector; the private lists below are row pools
/// that grow once and are shown or hidden on each refresh.
/// </summary>
public class RoleEquipTipsView : MonoBehaviour
	{
		//关闭
		public GameObject close_go;

		public GameObject mybg_go;

		public GameObject godPowersuitAttr_go;
		public UILabel godPowersuitTitle_lbl;
		public UIGrid godPowersuitAttr_grid;
		public GameObject otherBg_go;
		public GameObject starNum_go;
		public UILabel star_lbl;

		public UILabel resolveInfo_lbl;
		public UILabel resolve_lbl;
		public UITexture priceIcon_tex;
		public UISprite priceIcon_spr;
		public UILabel godPowerValue_lbl;

		public GameObject signatureAttr_go;
		public UILabel signatureName_lbl;
		public UIGrid signatureAttr_grid;

		//披风洗练
		public GameObject washAttr_go;
		public UILabel washTitle_lbl;
		public UIGrid washAttr_grid;

		public GameObject noStarTips_go;

		//事件
		public Transform destroyBtn_tf;
		public UIGrid eventBtn_grid;

		//物品部件
		public Transform item_tf;
		public GameObject secFlag_go;
		public UIGrid star_grid;
		//物品名
		public UILabel itemName_lbl;
		//装备单位
		public UILabel condition_lbl;
		//最低等级
		public UILabel needLv_lbl;
		//绑定
		public GameObject bind_go;
		//战斗力
		public UILabel power_lbl;
		//售价
		public UILabel sellPrice_lbl;
		public UISprite sellIcon_spr;

		//属性列表
		public UIScrollView attrPanel_sv;
		//基础属性
		public GameObject basicAttr_go;
		public UILabel basicTitle_lbl;
		public UIGrid basicAttr_grid;
		//追加属性
		public GameObject specialAttr_go;
		public UILabel specialTitle_lbl;
		public UIGrid specialAttr_grid;
		//套装
		public GameObject suitAttr_go;
		public UILabel suitName_lbl;
		public UIGrid suitAttr_grid;
		//神器宝石
		public GameObject gemAttr_go;
		public UILabel gemTitle_lbl;
		public UIGrid gemAttr_grid;
		//物品描述
		public UILabel itemDesc_lbl;

		//单条属性预制体
		public GameObject RoleEquipTipsAttr_pref;
		//装备宝石
		public GameObject RoleEquipTipsGemAttr_pref;
		//事件按钮预制体
		public GameObject ItemTipsEventBtn_pref;

		public UILabel godPowerTitle_lbl;
		public UILabel godPowerSuitName_lbl;
		public GameObject godPowerSuit_go;

		/// <summary>
		/// Position of the item last passed to InitItemData; ShowEventBtnItems reads it to find
		/// red-point flags, so it must be assigned before that call.
		/// </summary>
		private int mPos;
		
		/// <summary>
		/// Icon widget created on the first refresh and re-initialised in place on later ones, so
		/// repeated tooltips do not stack extra icons under item_tf.
		/// </summary>
		private PubItemView itemInitData;
        private List<ItemTipsGotoBtnView> gotoBtnList = new List<ItemTipsGotoBtnView>();
        private List<ItemTipsEventBtnView> eventBtnList = new List<ItemTipsEventBtnView>();
        private ItemTipsEventBtnView destroyBtn;
        private List<RoleEquipTipsAttrView> basicAttrViewList = new List<RoleEquipTipsAttrView>();
        private List<RoleEquipTipsAttrView> specialAttrViewList = new List<RoleEquipTipsAttrView>();
        private List<RoleEquipTipsAttrView> signatureAttrViewList = new List<RoleEquipTipsAttrView>();
        private List<RoleEquipTipsAttrView> suitAttrViewList = new List<RoleEquipTipsAttrView>();
        private List<RoleEquipTipsAttrView> washAttrViewList = new List<RoleEquipTipsAttrView>();
        private List<RoleEquipTipsGemAttrView> gemAttrViewList = new List<RoleEquipTipsGemAttrView>();
        private List<UISprite> starList = new List<UISprite>();
        /// <summary>
        /// Fixed height added on top of the rows of every visible section (title space); the
        /// god-power suit block uses attrOffset + 40, i.e. 80.
        /// </summary>
        private int attrOffset = 40;
		/// <summary>
		/// Only assigned when the upgrade data holds an entry for mPos, so otherwise it keeps the
		/// dictionary stored by an earlier call.
		/// </summary>
		private Dictionary<int, bool> systemRpDic;

		/// <summary>
		/// Suit rows keyed as "systemId_grade_isSpecialPart"; SetGodPowerEquipSuitAttr rebuilds the
		/// same shape of key, ending in _0 or _1, to find a row.
		/// </summary>
		private Dictionary<string, GodPowerEquipSuitDB> godPowerEquipSuitDBDic =
			new Dictionary<string, GodPowerEquipSuitDB>();

		void Awake()
		{
			// Listeners and the suit lookup are set up once per instance, before any InitItemData
			// call can read them.
			AddUIListeners();
			AddListeners();
			LoadGodPowerEquipSuitDB();
            // Stars are collected in child order of star_grid, which is the order SetHardenLevel
            // receives them in.
            foreach (Transform item in star_grid.transform)
            {
	            starList.Add(item.GetComponent<UISprite>());
            }
		}
		void OnDestroy()
		{
			RemoveListeners();
		}

		void AddUIListeners()
		{
			UIEventListener.Get(close_go).onClick = CloseClick;
		}
		void AddListeners()
		{

		}
		void RemoveListeners()
		{

		}

		private void LoadGodPowerEquipSuitDB()
		{
			// If two table rows produce the same key, the later one in enumeration order
			// overwrites the earlier.
			foreach (var item in JsonDB.GodPowerEquipSuitDBDict.Values)
			{
				string str = StringHelper.BuildString(item._systemId, "_", item._grade, "_", item._isSpecialPart);
				godPowerEquipSuitDBDic[str] = item;
			}
		}

        /// <summary>
        /// Public entry point; a null argument or an unknown item id leaves the panel as the
        /// previous call left it, since every update sits inside these checks.
        /// </summary>
        public void InitItemData(UtilRoleEquipTipsData tips_data)
        {
			if (tips_data == null)
				return;
			LoggerHelper.Debug("装备提示弹窗==111");
			itemdefDB item_db = JsonDB.Get_itemdefDB(tips_data.itemId);
			if (item_db != null)
            {
                // Name colour follows the item quality from the table, before any level or
                // strengthen suffix is appended further down.
                itemName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(item_db._quality, false, true);
                itemName_lbl.text = item_db._name;

                // Horse equipment takes a fixed condition tip, a _need_job of 0 takes a second
                // tip, and any other job id is looked up by name in the global config below.
                if (InterMsg.InterItemDef.IsHorseEquip(item_db._item_id))
                {
	                condition_lbl.text = StringHelper.BuildString($"{ColorFormatHelper.GetDefaultColorHex()}{Global.GetTip("D_C_L_10775")}");
                }
                else if (item_db._need_job == 0)
                {
	                condition_lbl.text = Global.GetTip("P&R_E_T&6", Global.GetTip("P&R_E_T&7"));
                }
                else
                {
	                // Config is '|'-separated entries of "id;name"; e.g. "1;A|2;B" with _need_job
	                // 2 sets the tip with "B". If no entry matches, the label keeps its earlier
	                // text.
	                string value = Global.GetGlobalConfig("Job_Name");

	                if (!string.IsNullOrEmpty(value))
	                {
		                string[] props = value.Split('|');
		                foreach (var item in props)
		                {
			                string[] pro = item.Split(';');
			                if (pro.Length > 1 && item_db._need_job == pro[0].AFToInt())
			                {
				                condition_lbl.text = Global.GetTip("P&R_E_T&6", pro[1]);
				                break;
			                }
		                }
	                }
                }

                // Reset to 4 on every refresh because SetGodPowerEquipSuitAttr raises it to 8;
                // without this a normal item shown after a god-power one would keep the wider
                // spacing.
                itemDesc_lbl.spacingY = 4;
                if (InterMsg.InterItemDef.IsGodPowerEquip(item_db._item_id))
                {
	                itemDesc_lbl.gameObject.AFShow();
	                // Instance source order: an explicitly passed interItem first, then the main
	                // character's item at tips_data.pos, otherwise none and the suit shows only
	                // this part.
	                if (tips_data.interItem != null)
	                {
		                SetGodPowerEquipSuitAttr(item_db, tips_data.interItem);
	                }
	                else if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(tips_data.pos))
	                {
		                SetGodPowerEquipSuitAttr(item_db, Global.mInterClient.mMainCharacter.mItems[tips_data.pos] as InterMsg.InterItem);
	                }
	                else
	                {
		                SetGodPowerEquipSuitAttr(item_db, null);
	                }
                }
                else if (!string.IsNullOrEmpty(item_db._desp))
                {
	                itemDesc_lbl.gameObject.AFShow();
	                itemDesc_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetDefaultColorHex(), item_db._desp);
                }
                else
                    itemDesc_lbl.gameObject.AFHide();

				// The required level is coloured by whether the main character's level already
				// reaches it; a level of 0 or less clears the line.
				if (item_db._need_level > 0)
                {
                    needLv_lbl.text = string.Concat(ColorFormatHelper.GetDefaultColorHex(),
                        Global.GetTip("P&N_I_T&2",
                            string.Concat(
                                ColorFormatHelper.GetEnoughColorHex(
                                    Global.mInterClient.mMainCharacter.mLevel >= item_db._need_level, true),
                                Global.GetTotalLevelString(item_db._need_level))));
                }
                else
                {
                    needLv_lbl.text = "";
                }

				// Stored before ShowEventBtnItems further down, which reads it.
				mPos = tips_data.pos;
				InterMsg.InterItem it = null;
				// With an instance, bind flag, stars and combat power come from the instance; the
				// else branch falls back to table data only.
				if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(tips_data.pos) || tips_data.interItem != null)
				{
					int hardLv = 0;
					if (tips_data.interItem != null)
					{
						it = tips_data.interItem;
					}
					else
					{
						// The inventory lookup is only reached when interItem is null, which here
						// means the key check above succeeded.
						it = Global.mInterClient.mMainCharacter.mItems[tips_data.pos] as 
							InterMsg.InterItem;
					}
					bind_go.SetActive(InterMsg.InterItemDef.CheckItemFlag(
                        it.mItemFlags,
                        InterMsg.InterItemDef.ItemFlag.Bind));

					// God-power items show no harden stars and no "no star" hint; they show their
					// configured power value instead.
					if (InterMsg.InterItemDef.IsGodPowerEquip(tips_data.itemId))
					{
						noStarTips_go.AFHide();
						InterMsg.InterItemDef.SetHardenLevel(starList, 0);
						GodPowerEquipConfigDB db = JsonDB.Get_GodPowerEquipConfigDB(item_db._item_id);
						if (db != null)
						{
							godPowerValue_lbl.text = StringHelper.BuildString(
								ColorFormatHelper.GetDefaultColorHex(), Global.GetTip("P&R_E_T&10"), 
								ColorFormatHelper.GetEnoughColorHex(true, true), db._godPowerVal);
						}
					}
					else
					{
						godPowerValue_lbl.text = "";
						// Element 0 of the harden result is the star level; element 1 is progress,
						// used only by ShowBasicAttr. When otherIg is set, the other-player lookup
						// replaces it.
						hardLv = EquipUtil.GetEquipHardenLvAndProgress(it.mPosition)[0];
						//说明是查看别人的装备等级
						if (tips_data.otherIg != null)
						{
							hardLv = EquipUtil.GetOtherPlayerEquipHardenLvAndProgress(it.mPosition)[0];
							
							LoggerHelper.Debug("查看玩家装备等级-->" + hardLv);
						}
						InterMsg.InterItemDef.SetHardenLevel(starList, hardLv);
						// The hint is visible only when the resolved star level is 0.
						noStarTips_go.SetActive(hardLv == 0);
					}
                    // The server-sent combat value wins whenever it is positive; otherwise the
                    // locally stored value is shown.
                    long _gear = it.mComat_effectiveness;
                    if (it.serverEquipCE > 0)
                        _gear = it.serverEquipCE;
                    power_lbl.text = Global.GetTip("P&R_E_T&1", _gear);

                    // Capes with a level above 0 get "(LVn)" appended; god-power items instead get
                    // " +n" from the first strengthen entry whose position matches this item's
                    // position.
                    if (InterMsg.InterItemDef.IsCapeEquip(tips_data.itemId)
                        && it.mCapeDataParam.level > 0)
                    {
	                    itemName_lbl.text = StringHelper.BuildString(itemName_lbl.text, "(LV", it.mCapeDataParam.level, ")");
                    }
                    else if (InterMsg.InterItemDef.IsGodPowerEquip(tips_data.itemId))
                    {
	                    var godPowerEquipPanelLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
	                    if (godPowerEquipPanelLogic != null && godPowerEquipPanelLogic.godPowerEquipData != null)
	                    {
		                    for (int i = 0; i < godPowerEquipPanelLogic.godPowerEquipData.Strengthenlist.Count; i++)
		                    {
			                    var node = godPowerEquipPanelLogic.godPowerEquipData.Strengthenlist[i];
			                    if (node.nPos == it.mPosition)
			                    {
				                    itemName_lbl.text = StringHelper.BuildString(itemName_lbl.text, " +", node.nLevel);
				                    break;
			                    }
		                    }
	                    }
                    }
                }
                else
                {
                    // Without an instance there is no bind state; combat power comes from the
                    // table, or is computed from the basic attributes when the table value is not
                    // positive.
                    bind_go.AFHide();
                    if (item_db._combat_effectiveness > 0)
                    {
                        power_lbl.text = Global.GetTip("P&R_E_T&1", item_db._combat_effectiveness);
                    }
                    else
                    {
                        Dictionary<int, long> netAttr = Global.GetBasicAttribute(item_db._item_id, false);
                        power_lbl.text = Global.GetTip("P&R_E_T&1", Global.ComputeFightByAttri(netAttr));
                    }

					if (InterMsg.InterItemDef.IsGodPowerEquip(tips_data.itemId))
					{
						noStarTips_go.AFHide();
						InterMsg.InterItemDef.SetHardenLevel(starList, 0);
						GodPowerEquipConfigDB db = JsonDB.Get_GodPowerEquipConfigDB(item_db._item_id);
						if (db != null)
						{
							godPowerValue_lbl.text = StringHelper.BuildString(
								ColorFormatHelper.GetDefaultColorHex(), Global.GetTip("P&R_E_T&10"), 
								ColorFormatHelper.GetEnoughColorHex(true, true), db._godPowerVal
							);
						}
					}
					else
					{
						// Non-god-power items without an instance always show the "no star" hint
						// with all stars cleared.
						noStarTips_go.AFShow();
						InterMsg.InterItemDef.SetHardenLevel(starList, 0);
					}
                }

                //物品部件
                UtilItemParam item_param = new UtilItemParam();
                item_param.otherIg = tips_data.otherIg;
                item_param.mTypeID = tips_data.itemId;
                item_param.mParent = item_tf;
                item_param.CanClick = false;
                item_param.showUpgradeLevel = false;
                item_param.mItem = it;
                if (itemInitData != null)
                {
                    itemInitData.Create(item_param);
                }
                else
                {
                    itemInitData = Global.uiMsgReceive.CreatPubItem(item_param);
                }
				// Scroll position is reset so a new tooltip starts at the top of the attribute
				// list.
				attrPanel_sv.ResetPosition();

				ShowSellPrice(item_db);

				ShowEventBtnItems(tips_data.btnList);
				// Running offset, growing negative: each Show*Attr returns its height and the next
				// section moves to the new total. E.g. basic returns 40 + 3×30 = 130, so the
				// special section sits at y = -130.
				int offset = 0;
				offset -= ShowBasicAttr(item_db, tips_data.pos, it);
				specialAttr_go.transform.AFSetY(offset);
				offset -= ShowSpecialAttr(it, item_db._item_id);
				washAttr_go.transform.AFSetY(offset);
				offset -= ShowWashAttr(it);
				signatureAttr_go.transform.AFSetY(offset);
				offset -= ShowSignatureAttr(item_db, tips_data.pos);
				suitAttr_go.transform.AFSetY(offset);
				offset -= ShowSuitAttr(item_db, tips_data.pos);
				gemAttr_go.transform.AFSetY(offset);
				offset -= ShowGemAttr(item_db, tips_data.pos);
				// The god-power suit block has no measured height; it reserves a fixed attrOffset
				// + 40 before the description is placed beneath it.
				if (item_db == null || !InterMsg.InterItemDef.IsGodPowerEquip(item_db._item_id))
				{
					godPowerSuit_go.AFHide();
				}
				else
				{
					godPowerSuit_go.AFShow();
					godPowerSuit_go.transform.AFSetY(offset);
					offset -= attrOffset + 40;
				}
				itemDesc_lbl.transform.AFSetY(offset);
			}
		}

		/// <summary>
		/// Writes the god-power suit title, part names and suit attributes into the description
		/// label; non-god-power items return without touching anything.
		/// </summary>
		private void SetGodPowerEquipSuitAttr(itemdefDB itemDB, InterMsg.InterItem it)
		{
			if (itemDB == null || !InterMsg.InterItemDef.IsGodPowerEquip(itemDB._item_id))
				return;
			
			StringBuilder strBuilder = new StringBuilder();
			
			string key = "";
			GodPowerEquipSuitDB suitDB = null;
			// Last two digits of _sub_type select the part: 1–8 use the eight-part suit (key
			// suffix _0), higher values use the two-part special suit (suffix _1).
			int pos = itemDB._sub_type % 100;
			
			if (pos <= 8)
			{
				// Key trace: _sub_type 7903 gives pos 3 and system 79 - 75 = 4, so with _phase 2
				// the key is "4_2_0".
				key = StringHelper.BuildString(itemDB._sub_type / 100 - 75, "_", itemDB._phase, "_0");
				// A missing suit row logs an error and returns, leaving title, names and
				// description as they were.
				if (!godPowerEquipSuitDBDic.ContainsKey(key))
				{
					LoggerHelper.Error("找不到对应的套装表数据：" + key);
					return;
				}
				suitDB = godPowerEquipSuitDBDic[key];

				int[] orderArr = new int[8];
				int actNum = 0;
				// Only for positions strictly between 18000 and 20000 are the other slots checked;
				// otherwise just this item's own slot is marked and actNum stays 0.
				if (it != null && it.mPosition > 18000 && it.mPosition < 20000)
				{
					for (int i = 0; i < orderArr.Length; i++)
					{
						// Slot i maps to sub-type (prefix×100 + i + 1), e.g. 7901..7908 for prefix
						// 79, which is converted to an inventory position to find what is worn
						// there.
						int partPos = InterMsg.InterItemDef.GetGodPowerEquipPos(itemDB._sub_type / 100 * 100 + i + 1);
						if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(partPos))
						{
							var database = JsonDB.Get_itemdefDB((Global.mInterClient.mMainCharacter.mItems[partPos] as InterMsg.InterItem).mTypeID);
							// A worn part counts toward the suit only if its phase is at least
							// this item's phase, so lower-phase parts leave their slot unlit.
							if (database != null && database._phase >= itemDB._phase)
							{
								orderArr[i] = database._phase;
								actNum++;
							}
						}
					}
				}
				else if (pos - 1 < orderArr.Length)
				{
					orderArr[pos - 1] = itemDB._phase;
				}
				
				var nameArr = suitDB._suitMemberName.Split(';');
				string actColor = ColorFormatHelper.GetEnoughColorHex(true, true);
				string inActColor = "[705446]";
				var tiltleStr = new StringBuilder();
				// The title uses the active colour only when every slot counts, e.g. "(8/8)";
				// "(5/8)" uses the inactive colour.
				tiltleStr.Append(actNum >= orderArr.Length ? actColor : inActColor);
				tiltleStr.Append(suitDB._suitName);
				tiltleStr.Append("(");
				tiltleStr.Append(actNum);
				tiltleStr.Append("/");
				tiltleStr.Append(orderArr.Length);
				tiltleStr.Append(")[-]");
				godPowerTitle_lbl.text = tiltleStr.ToString();
				
				var suitNameStr = new StringBuilder();
				for (int i = 0; i < nameArr.Length; i++)
				{
					// Names are padded except the 4th and 8th, and a line break follows the 4th,
					// giving two rows of four.
					var headTemp = StringHelper.BuildString(nameArr[i], i != 3 && i != 7 ? "    " : "");
					// A slot name is highlighted when its orderArr entry is positive; names beyond
					// the slot count are always grey.
					if (i < orderArr.Length && orderArr[i] > 0)
					{
						suitNameStr.Append("[A34D2F]");
						suitNameStr.Append(headTemp);
						suitNameStr.Append("[-]");
					}
					else
					{
						suitNameStr.Append("[666666]");
						suitNameStr.Append(headTemp);
						suitNameStr.Append("[-]");
					}
					
					if(i == 3)
						suitNameStr.Append("\n");
				}
				
				godPowerSuitName_lbl.text = suitNameStr.ToString();
			}
			else
			{
				// Same key pattern with suffix _1: _sub_type 7909 gives pos 9 and key
				// "4_<phase>_1".
				key = StringHelper.BuildString(itemDB._sub_type / 100 - 75, "_", itemDB._phase, "_1");
				if (!godPowerEquipSuitDBDic.ContainsKey(key))
				{
					LoggerHelper.Error("找不到对应的套装表数据：" + key);
					return;
				}
				suitDB = godPowerEquipSuitDBDic[key];
				
				int[] orderArr = new int[2];
				int actNum = 0;
				if (it != null && it.mPosition > 18000 && it.mPosition < 20000)
				{
					for (int i = 0; i < orderArr.Length; i++)
					{
						// Special slots are parts 9 and 10: sub-type prefix×100 + i + 9.
						int partPos = InterMsg.InterItemDef.GetGodPowerEquipPos(itemDB._sub_type / 100 * 100 + i + 9);
						if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(partPos))
						{
							var database = JsonDB.Get_itemdefDB((Global.mInterClient.mMainCharacter.mItems[partPos] as InterMsg.InterItem).mTypeID);
							if (database != null && database._phase >= itemDB._phase)
							{
								orderArr[i] = database._phase;
								actNum++;
							}
						}
					}
				}
				else if (pos - 9 < orderArr.Length)
				{
					// Without a worn instance, only this item's own slot (part 9 → index 0, part
					// 10 → index 1) is marked.
					orderArr[pos - 9] = itemDB._phase;
				}
				
				var nameArr = suitDB._suitMemberName.Split(';');
				string actColor = ColorFormatHelper.GetEnoughColorHex(true, true);
				string inActColor = "[8A8A8A]";
				var tiltleStr = new StringBuilder();
				tiltleStr.Append(actNum >= orderArr.Length ? actColor : inActColor);
				tiltleStr.Append(suitDB._suitName);
				tiltleStr.Append("(");
				tiltleStr.Append(actNum);
				tiltleStr.Append("/");
				tiltleStr.Append(orderArr.Length);
				tiltleStr.Append(")[-]");
				godPowerTitle_lbl.text = tiltleStr.ToString();
				
				var suitNameStr = new StringBuilder();
				for (int i = 0; i < nameArr.Length; i++)
				{
					var headTemp = StringHelper.BuildString(nameArr[i], "      ");
					if (i < orderArr.Length && orderArr[i] > 0)
					{
						suitNameStr.Append("[A34D2F]");
						suitNameStr.Append(headTemp);
						suitNameStr.Append("[-]");
					}
					else
					{
						suitNameStr.Append("[666666]");
						suitNameStr.Append(headTemp);
						suitNameStr.Append("[-]");
					}
				}
				
				godPowerSuitName_lbl.text = suitNameStr.ToString();
			}
			
			// The fixed attributes are copied into a new list, so the sort does not reorder the
			// array held by the suit table row.
			List<DBVectorL2> _attrList = new List<DBVectorL2>(suitDB._fixedAttr);		
			_attrList.Sort(Global.SorAttriList);
			for (int i = 0; i < _attrList.Count; i++)
			{
				// Each attribute starts on a new line as "name  value", in the order given by
				// Global.SorAttriList.
				strBuilder.Append("\n");
				var keyStr = Global.GetAttributeNameWithSpace(_attrList[i]._key, true,
					Global.mInterClient.mMainCharacter.mGhostJob, true);
				var valueStr = Global.GetAttributeNum(
					_attrList[i]._key, _attrList[i]._value, true, 2);
					
				strBuilder.Append(keyStr);
				strBuilder.Append("  ");
				strBuilder.Append(valueStr);
			}
			
			strBuilder.Append("\n");
			// The base-attribute scale text is appended only when the scale is positive.
			if (suitDB._addBaseAttrScale > 0)
			{
				strBuilder.Append(ColorFormatHelper.GetAttrValueColorHex());
				strBuilder.Append(suitDB._addBaseAttrScaleDesc);
				strBuilder.Append("[-]\n");
			}
			// Wider spacing for the suit list; InitItemData resets it to 4 on the next refresh.
			itemDesc_lbl.spacingY = 8;
			itemDesc_lbl.text = strBuilder.ToString();
		}

		/// <summary>
		/// Shows the first resource reward from the decomposition string as a sell price, or
		/// nothing.
		/// </summary>
		private void ShowSellPrice(itemdefDB item_db)
		{
			// Hidden first, so an empty or "-1" string, or one without a resource entry, leaves no
			// price visible.
			sellPrice_lbl.gameObject.AFHide();
			if (!string.IsNullOrEmpty(item_db._decompose) && !item_db._decompose.Equals("-1"))
			{
				//1;100:2;2|4;1
				string[] strs = item_db._decompose.Split(':');
				for (int i = 0; i < strs.Length; i++)
				{
					if (strs[i].Contains(";"))
					{
						string[] pro = strs[i].Split(';');
						if (InterMsg.InterItemDef.IsResourcesItem(pro[0].AFToInt()))
						{
							sellPrice_lbl.gameObject.AFShow();
							sellIcon_spr.spriteName = pro[0];
							sellPrice_lbl.text = Global.GetTip("P&N_I_T&5", pro[1]);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Lays out action buttons: the one whose label matches a specific tip goes to its own
		/// slot, and the rest fill the pooled grid in order.
		/// </summary>
		private void ShowEventBtnItems(List<UtilButtonParam> btn_list)
		{
			// The destroy button is hidden up front and only shown again if this button list
			// contains it.
			if (destroyBtn != null)
				destroyBtn.gameObject.AFHide();
			
			if(ModelManager.Instance.Get<EquipUpgradeViewData>().equipRpDic.ContainsKey(mPos))
				systemRpDic = ModelManager.Instance.Get<EquipUpgradeViewData>().equipRpDic[mPos];
			int j = 0;
			if (btn_list != null && btn_list.Count > 0)
			{
				for (int i = 0; i < btn_list.Count; i++)
				{
					// The destroy button is matched by its displayed text, not by an id, so it
					// depends on the same tip string being used by the caller.
					if (btn_list[i].ButtonFont.Equals(Global.GetTip("p_10187")))
					{
						if (destroyBtn == null)
							destroyBtn = Global.AddWidget<ItemTipsEventBtnView>(destroyBtn_tf, ItemTipsEventBtn_pref);
						else
							destroyBtn.gameObject.AFShow();
						
						destroyBtn.InitData(btn_list[i]);
					}
					else
					{
						// j counts only grid buttons, so the destroy button never takes a pool
						// slot; new views are created only when j passes the pool size.
						if (j >= eventBtnList.Count)
						{
							ItemTipsEventBtnView blur = Global.AddWidget<ItemTipsEventBtnView>(eventBtn_grid.transform, ItemTipsEventBtn_pref);
							eventBtnList.Add(blur);
						}
						else
						{
							eventBtnList[j].gameObject.AFShow();
						}
						eventBtnList[j].InitData(btn_list[i]);
						// The red point is cleared first because pool views are reused; it is set
						// only for buttons with a positive system id found in systemRpDic.
						eventBtnList[j].SetRp(false);
						if (btn_list[i].btnSystemId > 0)
						{
							bool rp = false;
							if (systemRpDic != null && systemRpDic.ContainsKey(btn_list[i].btnSystemId))
							{
								rp = systemRpDic[btn_list[i].btnSystemId];
								eventBtnList[j].SetRp(rp);
							}
						}
						// Repositioned after each button so the grid layout includes the view just
						// shown.
						eventBtn_grid.Reposition();
						j++;	
					}
				}
				// Pool views beyond the ones used this time are hidden; an empty or null list
				// hides them all.
				for (int i = j; i < eventBtnList.Count; i++)
				{
					eventBtnList[i].gameObject.AFHide();
				}
			}
			else
			{
				for (int i = 0; i < eventBtnList.Count; i++)
				{
					eventBtnList[i].gameObject.AFHide();
				}
			}
		}

		/// <summary>
		/// Fills the basic attribute rows and returns their height. equip_attr_dict holds this
		/// item's values, equiped_attr_dict holds the item worn in the same slot for comparison,
		/// and upAttrScale holds a harden bonus rate.
		/// </summary>
		private int ShowBasicAttr(itemdefDB item_db, int pos, InterMsg.InterItem itOther = null)
		{
			basicAttr_go.AFShow();
			//装备持有属性
			Dictionary<int, long> equip_attr_dict = new Dictionary<int, long>();
			//已装备的属性
			Dictionary<int, long> equiped_attr_dict = new Dictionary<int, long>();
			int upAttrScale = 0;

			// Cape attributes come from the cape level table for the instance's level; a passed
			// itOther overrides the inventory item at pos.
			if (InterMsg.InterItemDef.IsCapeEquip(item_db._item_id))
			{
				//本身装备持有属性
				if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos) || itOther != null)
				{
					InterMsg.InterItem it = null;
					if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
					{
						it = Global.mInterClient.mMainCharacter.mItems[pos] as InterMsg.InterItem;
					}

					if (itOther != null)
					{
						it = itOther;
					}

					// A cape instance at level 0 contributes no basic attributes here.
					if (it.mCapeDataParam.level > 0)
					{
						EquipCapeUpLevelDB capeDB = JsonDB.Get_EquipCapeUpLevelDB(
                            InterMsg.InterItemDef.GetCapeUpLevelDBId(it.mTypeID, it.mCapeDataParam.level));
                        if (capeDB != null)
						{
							for (int i = 0; i < capeDB._attr.Length; i++)
							{
								if (!equip_attr_dict.ContainsKey(capeDB._attr[i]._key))
								{
									equip_attr_dict.Add(capeDB._attr[i]._key, capeDB._attr[i]._value);
								}
							}
						}
					}
				}
				else
				{
					LoggerHelper.Debug("物品提示==强制显示披风基础属性==1级");
					// Without an instance, the base attributes are combined with the level-1 cape
					// row; keys already present from the base keep their base values.
					equip_attr_dict = Global.GetBasicAttribute(item_db._item_id, false);
					EquipCapeUpLevelDB capeDB = JsonDB.Get_EquipCapeUpLevelDB(
                        InterMsg.InterItemDef.GetCapeUpLevelDBId(item_db._item_id, 1));
                    if (capeDB != null)
					{
						for (int i = 0; i < capeDB._attr.Length; i++)
						{
							if (!equip_attr_dict.ContainsKey(capeDB._attr[i]._key))
							{
								equip_attr_dict.Add(capeDB._attr[i]._key, capeDB._attr[i]._value);
							}
						}
					}
				}
				// For a non-negative pos, the worn item in this item's equip slot is looked up so
				// its values can be subtracted for comparison.
				if (pos >= 0)
				{
                    //通过itp获取装备位置
                    int item_pos = InterMsg.InterItemDef.GetEquipPosition(item_db._item_id);
					if (InterMsg.InterItemDef.IsGodPowerEquip(item_db._item_id))
					{//神力装备
                        // God-power items use their own sub-type to slot mapping instead of the
                        // generic equip position.
                        item_pos = InterMsg.InterItemDef.GetGodPowerEquipPos(item_db._sub_type);
					}
					//当前人物背包已经装备在该部位的装备属性
					if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(item_pos))
					{
						InterMsg.InterItem it = Global.mInterClient.mMainCharacter.mItems[item_pos] as InterMsg.InterItem;
						if (it.mCapeDataParam.level > 0)
						{
                            EquipCapeUpLevelDB capeDB = JsonDB.Get_EquipCapeUpLevelDB(
                                InterMsg.InterItemDef.GetCapeUpLevelDBId(it.mTypeID, it.mCapeDataParam.level));
                            if (capeDB != null)
							{
								for (int i = 0; i < capeDB._attr.Length; i++)
								{
									if (!equiped_attr_dict.ContainsKey(capeDB._attr[i]._key))
									{
										equiped_attr_dict.Add(capeDB._attr[i]._key, capeDB._attr[i]._value);
									}
								}
							}
						}
					}
				}
			}
			else
			{
				//本身装备持有属性
				equip_attr_dict = Global.GetBasicAttribute(item_db._item_id, false);
                if (pos >= 0)
                {
                    //通过itp获取装备位置
                    int item_pos = InterMsg.InterItemDef.GetEquipPosition(item_db._item_id);
					if (InterMsg.InterItemDef.IsGodPowerEquip(item_db._item_id))
					{//神力装备
                        item_pos = InterMsg.InterItemDef.GetGodPowerEquipPos(item_db._sub_type);
					}
					//当前人物背包已经装备在该部位的装备属性
					if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(item_pos))
					{
						itemdefDB myEquipDB = JsonDB.Get_itemdefDB((Global.mInterClient.mMainCharacter.mItems[item_pos] as InterMsg.InterItem).mTypeID);
						if (myEquipDB != null)
						{
							equiped_attr_dict = Global.GetBasicAttribute(myEquipDB._item_id, false);
						}
					}
                }
                else if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
                {
                    InterMsg.InterItem it = Global.mInterClient.mMainCharacter.mItems[pos] as InterMsg.InterItem;
                    //这一段是获取强化加成属性比率
                    int hardLv = EquipUtil.GetEquipHardenLvAndProgress(it.mPosition)[0];
                    int hardProgress = EquipUtil.GetEquipHardenLvAndProgress(it.mPosition)[1];
                    foreach (var item in JsonDB.EquipHardenDBDict.Values)
                    {
                        if (item._hardenLevel == hardLv && item._progress == hardProgress)
                        {
                            upAttrScale = item._upEqpBaseAttrRate;
                            break;
                        }
                    }
                }
            }
            int offset = 0;

			// Speed and attack are shown together in one row when both exist, so this row is built
			// first and both keys are removed before the general loop.
			if (equip_attr_dict.ContainsKey((int)PROPERTY.SPEED))
			{
				if (offset >= basicAttrViewList.Count)
				{
					RoleEquipTipsAttrView blur = Global.AddWidget<RoleEquipTipsAttrView>(basicAttr_grid.transform, RoleEquipTipsAttr_pref);
					basicAttrViewList.Add(blur);
				}
				else
				{
					basicAttrViewList[offset].gameObject.AFShow();
				}
				basicAttr_grid.Reposition();

				long compareValue = 0;
				long addValue = 0;
                // The comparison is made only when pos is not an equipped position; the worn
                // item's attack and speed are removed so they are not compared again.
                if (!InterMsg.InterItemDef.IsItemEquiped(pos))
				{
					if (equiped_attr_dict.ContainsKey((int)PROPERTY.ATTACK) && equip_attr_dict.ContainsKey((int)PROPERTY.ATTACK))
					{
						compareValue = equip_attr_dict[(int)PROPERTY.ATTACK] -
							equiped_attr_dict[(int)PROPERTY.ATTACK];

						equiped_attr_dict.Remove((int)PROPERTY.ATTACK);

						if (equiped_attr_dict.ContainsKey((int)PROPERTY.SPEED))
						{
							equiped_attr_dict.Remove((int)PROPERTY.SPEED);
						}
					}
                }
                else if (upAttrScale > 0)
                {
                    if (equip_attr_dict.ContainsKey((int)PROPERTY.ATTACK))
                    {
                        // Rate is in ten-thousandths: attack 1000 with rate 500 gives 1000 × 500 ×
                        // 0.0001 = 50.
                        addValue = (int)(equip_attr_dict[(int)PROPERTY.ATTACK] * upAttrScale * 0.0001f);
                    }
                }
				else if (InterMsg.InterItemDef.IsGodPowerEquip(item_db._item_id) && pos >= 18000 && pos < 20000)
				{
					foreach (var item in GetGodPowerEquipStrAttr(pos))
					{
						if (item.Key == (int)PROPERTY.ATTACK)
						{
							addValue = item.Value;
							break;
						}
					}
				}
				
				string value = StringHelper.BuildString(
					ColorFormatHelper.GetAttrTypeColorHex(),
					Global.GetAttributeName((int)PROPERTY.SPEED, false, item_db._need_job), 
					"[-]    ", ColorFormatHelper.GetAttrValueColorHex(),
					equip_attr_dict[(int)PROPERTY.SPEED]);

				if (equip_attr_dict.ContainsKey((int)PROPERTY.ATTACK))
				{
					value = StringHelper.GetAttackValue(equip_attr_dict[(int)PROPERTY.SPEED],
						equip_attr_dict[(int)PROPERTY.ATTACK]);
					equip_attr_dict.Remove((int)PROPERTY.ATTACK);
				}

				// The bonus is appended as text only for negative positions, since this row is
				// passed to InitSpecialData as prebuilt text.
				if (pos < 0 && addValue > 0)
				{
					value += StringHelper.BuildString($"     [078707](+{addValue})[-]");
				}
				
				basicAttrViewList[offset].InitSpecialData(value, compareValue);
				equip_attr_dict.Remove((int)PROPERTY.SPEED);
				offset++;
			}

			foreach (KeyValuePair<int, long> item in equip_attr_dict)
			{
				if (offset >= basicAttrViewList.Count)
				{
					RoleEquipTipsAttrView blur = Global.AddWidget<RoleEquipTipsAttrView>(basicAttr_grid.transform, RoleEquipTipsAttr_pref);
					basicAttrViewList.Add(blur);
				}
				else
				{
					basicAttrViewList[offset].gameObject.AFShow();
				}
				basicAttr_grid.Reposition();
				long compareValue = 0;
				long addedValue = 0;
				// Each remaining attribute is compared with the worn item's value of the same key
				// (e.g. 120 against 100 gives +20) or given a harden or strengthen bonus, using
				// the same precedence as the merged row above.
				if (!InterMsg.InterItemDef.IsItemEquiped(pos))
				{
					if (equiped_attr_dict.ContainsKey(item.Key))
					{
						compareValue = item.Value - equiped_attr_dict[item.Key];
						equiped_attr_dict.Remove(item.Key);
					}
				}
                else if (upAttrScale > 0)
                {
                    // Same ten-thousandths rate as the merged row: value 400 with rate 250 gives
                    // 10.
                    addedValue = (int)(equip_attr_dict[item.Key] * upAttrScale * 0.0001f);
                }
				else if (InterMsg.InterItemDef.IsGodPowerEquip(item_db._item_id) && pos >= 18000 && pos < 20000)
				{
					foreach (var strItem in GetGodPowerEquipStrAttr(pos))
					{
						if (strItem.Key == item.Key)
						{
							addedValue = strItem.Value;
							break;
						}
					}
				}
				
				basicAttrViewList[offset].InitData(item.Key, item.Value, compareValue, addedValue, item_db._need_job);
				offset++;
			}
			// Rows left over from a longer earlier tooltip are hidden.
			for (int i = offset; i < basicAttrViewList.Count; i++)
			{
				basicAttrViewList[i].gameObject.AFHide();
			}

			// Height is attrOffset plus one cell per row, e.g. 40 + 4 × 28 = 152; with no rows the
			// section is hidden and takes no space.
			if (offset > 0)
				return attrOffset + (int)(offset * basicAttr_grid.cellHeight);

			basicAttr_go.AFHide();
			return 0;
		}

		/// <summary>
		/// Returns the strengthen attributes of the god-power item at pos; empty when no item is
		/// there or the panel logic or its data is missing.
		/// </summary>
		private Dictionary<int, long> GetGodPowerEquipStrAttr(int pos)
		{
			Dictionary<int, long> attributeDict = new Dictionary<int, long>();
			if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
			{
				InterMsg.InterItem it = Global.mInterClient.mMainCharacter.mItems[pos] as InterMsg.InterItem;

				var godPowerEquipPanelLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
				if (godPowerEquipPanelLogic != null && godPowerEquipPanelLogic.godPowerEquipData != null)
				{
					int lv = 0;
					// System id comes from the same sub-type arithmetic as the suit key, e.g. 7903
					// gives 4.
					int systemId = it._DB._sub_type / 100 - 75;
					for (int i = 0; i < godPowerEquipPanelLogic.godPowerEquipData.Strengthenlist.Count; i++)
					{
						var node = godPowerEquipPanelLogic.godPowerEquipData.Strengthenlist[i];
						if (node.nSystemId == systemId && node.nPos == it.mPosition)
						{
							// Strengthen level defaults to 0 when no entry matches both system and
							// position, so the level-0 row is looked up.
							lv = node.nLevel;
							break;
						}
					}
					
					int partPos =  it._DB._sub_type % 100;
					var db = GetGodPowerStrDB(systemId, partPos, lv);
					if (db != null)
					{
						for (int i = 0; i < db._fixAttr.Length; i++)
						{
							// Later duplicate keys overwrite earlier ones.
							attributeDict[db._fixAttr[i]._key] = db._fixAttr[i]._value;
						}
					}
				}
			}

			return attributeDict;
		}

		/// <summary>
		/// Linear scan of the strengthen table; returns the first row matching all three values, or
		/// null.
		/// </summary>
		private GodPowerEquipStrengthenDB GetGodPowerStrDB(int system_id, int part_pos, int str_lv)
		{
			foreach (var item in JsonDB.GodPowerEquipStrengthenDBDict.Values)
			{
				if (item._nSystemId == system_id && item._dressPos == part_pos && item._level == str_lv)
				{
					return item;
				}
			}

			return null;
		}
		
		/// <summary>
		/// Fills the extra attribute rows, from four-system lists, cape culture levels or the
		/// instance's extra dictionary, and returns their height.
		/// </summary>
		private int ShowSpecialAttr(InterMsg.InterItem it, int id  = 0)
		{
			specialAttr_go.AFHide();
			int offset = 0;

			Dictionary<int, long> netAttrDict = new Dictionary<int, long>();
			// A cape shown without an instance gets a temporary instance with four culture slots
			// at level 1, so the default culture attributes are listed.
			if (it == null && InterMsg.InterItemDef.IsCapeEquip(id))
			{
				it = new InterMsg.InterItem();
				it.mTypeID = id;
				it.mCapeDataParam = new UtilCapeDataParam();
				it.mCapeDataParam.capeAttrPosLevel = new List<int>();
				it.mCapeDataParam.capeAttrPosLevel.Add(1);
				it.mCapeDataParam.capeAttrPosLevel.Add(1);
				it.mCapeDataParam.capeAttrPosLevel.Add(1);
				it.mCapeDataParam.capeAttrPosLevel.Add(1);
			}
			
			if (it != null)
			{
				var item_db = JsonDB.Get_itemdefDB(it.mTypeID);
				if (item_db != null)
				{
					if (InterMsg.InterItemDef.IsFourSystemEquip(it.mTypeID) && it.mFourSystemEquipAttributeKeyList != null)
					{
						// Keys and values are paired by index; keys without a matching value are
						// ignored, and the first occurrence of a key wins.
						for (int i = 0; i < it.mFourSystemEquipAttributeKeyList.Count; i++)
						{
							if (i < it.mFourSystemEquipAttributeValueList.Count)
							{
								if (!netAttrDict.ContainsKey(it.mFourSystemEquipAttributeKeyList[i]))
								{
									netAttrDict.Add(it.mFourSystemEquipAttributeKeyList[i], it.mFourSystemEquipAttributeValueList[i]);
								}
							}
						}
					}

					if (InterMsg.InterItemDef.IsCapeEquip(it.mTypeID))
					{
						if (it.mCapeDataParam != null && it.mCapeDataParam.capeAttrPosLevel.Count > 0)
						{
							for (int i = 0; i < it.mCapeDataParam.capeAttrPosLevel.Count; i++)
							{
								int level = it.mCapeDataParam.capeAttrPosLevel[i];
								if (level > 0)
								{
									// Slot i uses culture table id (i + 1, level); _attr_1 is read
									// as "key;value" and entries with fewer parts are skipped.
									var capeDB = JsonDB.Get_EquipCapeCultureDB(InterMsg.InterItemDef.GetCapeCulturelDBId(i + 1, level));
									if (capeDB != null && capeDB._attr_1.Length > 0)
									{
										string[] attrArr = capeDB._attr_1.Split(';');
										if (attrArr.Length > 1)
										{
											int key = attrArr[0].AFToInt();
											int value = attrArr[1].AFToInt();
											if (!netAttrDict.ContainsKey(key))
											{
												netAttrDict.Add(key, value);
											}
										}
									}
								}
							}
						}
					}
					else
					{
					    // For non-capes with extra attributes, the dictionary is replaced by the
					    // instance's own, dropping anything collected above.
					    if (it.mEquipExtraAttrDic.Count > 0)
                        {
                            netAttrDict = it.mEquipExtraAttrDic;
                        }
					}
					
					if (netAttrDict.Count == 0)
					{
						specialAttr_go.AFHide();
					}
					else
					{
						specialAttr_go.AFShow();
						foreach (var item in netAttrDict)
						{
							// Speed never gets its own row; when the instance's extra attributes
							// hold speed, the attack row shows it through GetAttackValue.
							if (item.Key != (int)PROPERTY.SPEED)
							{
								if (offset >= specialAttrViewList.Count)
								{
									RoleEquipTipsAttrView blur = Global.AddWidget<RoleEquipTipsAttrView>(specialAttr_grid.transform, RoleEquipTipsAttr_pref);
									specialAttrViewList.Add(blur);
								}
								else
								{
									specialAttrViewList[offset].gameObject.AFShow();
								}
								specialAttr_grid.Reposition();
								if (item.Key == (int)PROPERTY.ATTACK && it.mEquipExtraAttrDic.ContainsKey((int)PROPERTY.SPEED))
								{
									specialAttrViewList[offset].InitSpecialData(
										StringHelper.GetAttackValue(
											it.mEquipExtraAttrDic[(int)PROPERTY.SPEED], 
											it.mEquipExtraAttrDic[(int)PROPERTY.ATTACK]), 0);	
								}
								else
								{
									specialAttrViewList[offset].InitData(item.Key, item.Value, 0, 0, item_db._need_job);
								}
								offset++;
							}
						}
					}
				}
			}
			for (int i = offset; i < specialAttrViewList.Count; i++)
			{
				specialAttrViewList[i].gameObject.AFHide();
			}
            
            // Same height rule as the basic section: attrOffset plus one cell per row, or 0 when
            // nothing is shown.
            if (offset > 0)
                return attrOffset + (int)(offset * specialAttr_grid.cellHeight);
			return 0;
		}

		//披风洗练
		private int ShowWashAttr(InterMsg.InterItem it)
		{
			// Only cape instances with a positive wash power show this section.
			if (it != null && InterMsg.InterItemDef.IsCapeEquip(it.mTypeID))
			{
				if (it.mCapeDataParam != null && it.mCapeDataParam.washPower > 0)
				{
					washAttr_go.AFShow();
					int offset = 0;

					for (int i = 0; i < it.mCapeDataParam.washDataList.Count; i++)
					{
						var washData = it.mCapeDataParam.washDataList[i];
						if (offset >= washAttrViewList.Count)
						{
							RoleEquipTipsAttrView blur = Global.AddWidget<RoleEquipTipsAttrView>(washAttr_grid.transform, RoleEquipTipsAttr_pref);
							washAttrViewList.Add(blur);
						}
						else
						{
							washAttrViewList[offset].gameObject.AFShow();
						}
						washAttr_grid.Reposition();
						
                        // Each wash entry's colour comes from the quality mapped from its star
                        // count, and the star count is also printed after the value.
                        int quality = EquipUtil.GetCapeAttrQualityByStar(washData.washStar);
						string str = StringHelper.BuildString(
							ColorFormatHelper.GetHexColorByQuality(quality, false, true), 
							Global.GetAttributeName(washData.attrKey, false, 0, false, false), "    ",
							Global.GetAttributeNum(washData.attrKey, washData.attrValue, false, 2), " ", 
							Global.GetTip("UIM_R_10506", washData.washStar));
						washAttrViewList[offset].InitSpecialData(str, 0);

						offset++;
					}

					for (int i = offset; i < washAttrViewList.Count; i++)
					{
						washAttrViewList[i].gameObject.AFHide();
					}

					// Height is attrOffset plus one cell per wash entry.
					return (int)(attrOffset + (offset * washAttr_grid.cellHeight));
				}
				else
				{
					washAttr_go.AFHide();
				}
			}
			else
			{
				washAttr_go.AFHide();
			}
			
			return 0;
		}
		
		private int ShowSignatureAttr(itemdefDB item_db, int pos)
		{
			var equipUpgradeViewData = ModelManager.Instance.Get<EquipUpgradeViewData>();
			// The signature entry is keyed by the item's position; with no entry, the section is
			// hidden and takes no space.
			if (equipUpgradeViewData.signatureNodeDic.ContainsKey(pos))
			{
				signatureAttr_go.AFShow();

				var it = equipUpgradeViewData.signatureNodeDic[pos];
				var soulDB = JsonDB.Get_EquipSignatureDB(it.nSoulId);
				
				var hunItemDB = JsonDB.Get_itemdefDB(it.nSoulId);
				// Name and colour come from the item definition of the soul id; if that is
				// missing, the label keeps its earlier text.
				if (hunItemDB != null)
				{
					signatureName_lbl.text = hunItemDB._name;
					signatureName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(hunItemDB._quality, false, false);
				}

				int offset = 0;
				if (soulDB != null)
				{
					Dictionary<int, long> dict = new Dictionary<int, long>();
					for (int i = 0; i < soulDB._attr.Length; i++)
					{
						// Duplicate keys in the signature row keep their first value.
						if (!dict.ContainsKey(soulDB._attr[i]._key))
						{
							dict.Add(soulDB._attr[i]._key, soulDB._attr[i]._value);
						}
					}

					foreach (var item in dict)
					{
						// Speed is skipped when attack exists because the attack row shows both
						// through GetAttackValue.
						if (item.Key == (int)PROPERTY.SPEED &&
						    dict.ContainsKey((int) PROPERTY.ATTACK))
						{
							continue;
						}
						
						if (offset >= signatureAttrViewList.Count)
						{
							RoleEquipTipsAttrView blur = Global.AddWidget<RoleEquipTipsAttrView>(signatureAttr_grid.transform, RoleEquipTipsAttr_pref);
							signatureAttrViewList.Add(blur);
						}
						else
						{
							signatureAttrViewList[offset].gameObject.AFShow();
						}
						signatureAttr_grid.Reposition();
						
						if (item.Key == (int)PROPERTY.ATTACK && dict.ContainsKey((int)PROPERTY.SPEED))
						{
							signatureAttrViewList[offset].InitSpecialData(
								StringHelper.GetAttackValue(dict[(int)PROPERTY.SPEED], item.Value), 0);	
						}
						else
						{
							signatureAttrViewList[offset].InitData(item.Key, item.Value, 0, 0, 0);
						}
						offset++;
					}

					for (int i = offset; i < signatureAttrViewList.Count; i++)
					{
						signatureAttrViewList[i].gameObject.AFHide();
					}
				}

				// A missing signature row or one with no attributes hides the section.
				if (offset == 0)
				{
					signatureAttr_go.AFHide();
					return 0;
				}
				
				return attrOffset + (int)(offset * signatureAttr_grid.cellHeight);
			}
			
			signatureAttr_go.AFHide();
			return 0;
		}

		/// <summary>
		/// Shows the suit bonuses of the signature at pos: a count of owned signatures sharing its
		/// suit, and one row per bonus tier.
		/// </summary>
		private int ShowSuitAttr(itemdefDB item_db, int pos)
		{
			var equipUpgradeViewData = ModelManager.Instance.Get<EquipUpgradeViewData>();
			if (equipUpgradeViewData.signatureNodeDic.ContainsKey(pos))
			{
				suitAttr_go.AFShow();

				var it = equipUpgradeViewData.signatureNodeDic[pos];
				var soulDB = JsonDB.Get_EquipSignatureDB(it.nSoulId);
				var hunItemDB = JsonDB.Get_itemdefDB(it.nSoulId);
				if (hunItemDB != null)
				{
					// This also rewrites the signature name label set by ShowSignatureAttr, with
					// the same value.
					signatureName_lbl.text = hunItemDB._name;
					signatureName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(hunItemDB._quality, false, false);
					suitName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(hunItemDB._quality, false, false);
				}
				
				if (soulDB != null)
				{
					int actNum = 0;
					// actNum counts every signature node whose row shares this suit id, not only
					// nodes for this item.
					foreach (var item in equipUpgradeViewData.signatureNodeDic.Values)
					{
						var _db = JsonDB.Get_EquipSignatureDB(item.nSoulId);
						if (_db._suitId == soulDB._suitId)
							actNum++;
					}

					string suitName = "";
					int totalNum = 0;
					var dict = new List<EquipSignatureSuitDB>();
					// The total is the largest tier count in the suit; the name comes from the
					// first matching table entry in enumeration order.
					foreach (var item in JsonDB.EquipSignatureSuitDBDict.Values)
					{
						if (item._suitId == soulDB._suitId)
						{
							dict.Add(item);
							if(totalNum < item._num)
								totalNum = item._num;
							if (string.IsNullOrEmpty(suitName))
								suitName = item._suitName;
						}
					}

					suitName_lbl.text = StringHelper.BuildString(suitName, "(", actNum, "/", totalNum, ")");
					
					// Tiers sorted by required count, so rows run from smallest to largest
					// requirement.
					dict.Sort((left, right) =>
					{
						return left._num.CompareTo(right._num);
					});
					
					for (int i = 0; i < dict.Count; i++)
					{
						if (i >= suitAttrViewList.Count)
						{
							RoleEquipTipsAttrView blur = Global.AddWidget<RoleEquipTipsAttrView>(suitAttr_grid.transform, RoleEquipTipsAttr_pref);
							suitAttrViewList.Add(blur);
						}
						else
						{
							suitAttrViewList[i].gameObject.AFShow();
						}
						suitAttr_grid.Reposition();
						
						// A tier is highlighted once actNum reaches its count: with 3 owned and
						// tiers 2, 4, 6, only the first row is highlighted and the title reads
						// "(3/6)".
						string str = StringHelper.BuildString(
							(actNum >= dict[i]._num ? "[078707]" : ColorFormatHelper.GetAttrTypeColorHex()),
							Global.GetTip("P&E_S_P&9", dict[i]._num), "[-]");
						// A tier whose first two attributes are speed then attack shows both as
						// one combined value; otherwise only its first attribute is shown.
						if (dict[i]._attr.Length > 1 && dict[i]._attr[0]._key == (int) PROPERTY.SPEED &&
						    dict[i]._attr[1]._key == (int) PROPERTY.ATTACK)
						{
							str = StringHelper.BuildString(str, " ", 
								StringHelper.GetAttackValue(dict[i]._attr[0]._value, dict[i]._attr[1]._value));
							suitAttrViewList[i].InitSpecialData(str, 0);	
						}
						else
						{
							str = StringHelper.BuildString(str, " ", 
								Global.GetAttributeName(dict[i]._attr[0]._key, true, 0, false, false), 
								"    ", Global.GetAttributeNum(dict[i]._attr[0]._key, dict[i]._attr[0]._value, true, 2));
							suitAttrViewList[i].InitSpecialData(str, 0);	
						}
					}
					
					for (int i = dict.Count; i < suitAttrViewList.Count; i++)
					{
						suitAttrViewList[i].gameObject.AFHide();
					}


					// Height covers one row per tier; a suit with no tier rows hides the section.
					if (dict.Count > 0)
					{
						return attrOffset + (int)(dict.Count * suitAttr_grid.cellHeight);
					}

					suitAttr_go.AFHide();
					return 0;
				}
				
				suitAttr_go.AFHide();
				return 0;
			}
			
			suitAttr_go.AFHide();
			return 0;
		}
		
		//神器宝石
		private int ShowGemAttr(itemdefDB item_db, int pos)
		{
			InterMsg.EquipGemInfo equipGemInfo = null;
			if (Global.mInterClient.mMainCharacter.mEquipGemInfoDic.TryGetValue(pos, out equipGemInfo))
			{
				if (equipGemInfo.mGemItemIdList.Count > 0)
				{
					int j = 0;
					gemAttr_go.AFShow();

					for (int i = 0; i < equipGemInfo.mGemItemIdList.Count; i++)
					{
						// Ids of 0 are skipped, so a list with a zero between two ids gives two
						// rows, and j counts only the filled ones.
						if (equipGemInfo.mGemItemIdList[i] != 0)
						{
							if (j >= gemAttrViewList.Count)
							{
								RoleEquipTipsGemAttrView blur = Global.AddWidget<RoleEquipTipsGemAttrView>(gemAttr_grid.transform, RoleEquipTipsGemAttr_pref);
								gemAttrViewList.Add(blur);
							}
							else
							{
								gemAttrViewList[j].gameObject.AFShow();
							}
							gemAttrViewList[j].InitGemId(equipGemInfo.mGemItemIdList[i]);
							gemAttr_grid.Reposition();
							j++;	
						}
						
					}
					
					for (int i = j; i < gemAttrViewList.Count; i++)
					{
						gemAttrViewList[i].gameObject.AFHide();
					}
					
					// A socket list holding only zeros hides the section, the same as having no
					// gem info.
					if (j == 0)
					{
						gemAttr_go.AFHide();
						return 0;
					}
                    return attrOffset + (int)(j * gemAttr_grid.cellHeight);
				}
			
				gemAttr_go.AFHide();
				return 0;
			}
			
			gemAttr_go.AFHide();
			return 0;
		}
		
		public void ShowCenterLine(bool isUse)
		{
			// Exactly one of the two backgrounds is shown, chosen by isUse.
			otherBg_go.SetActive(!isUse);
			mybg_go.SetActive(isUse);

			if (isUse)
			{
				// isUse true shifts the button grid to x 273 and uses one fixed condition colour;
				// false uses x 250 and the other colour.
				eventBtn_grid.transform.AFSetX(273);
				condition_lbl.color = AFUtil.BuildColor(97, 68, 53, 255);
			}
			else
			{
				eventBtn_grid.transform.AFSetX(250);
				condition_lbl.color = AFUtil.BuildColor(241, 240, 214, 255);
			}
		}

		/// <summary>
        /// 关闭按钮
        /// </summary>
        public void CloseClick(GameObject go)
        {
            // The view does not hide itself here; it only dispatches the close message for
            // whichever listener handles it.
            MsgDispatch.SendMsg("ItemTipsViewData_CloseTips");
        }

        public void PlaySound()
        {
            // Plays the shared open/close sound; nothing in this class calls it.
            Global.OpenCloseSound();
        }
    }
