using System;
using System.Collections.Generic;
using Country;
using DataLibrary;
using UnityEngine;
using AllaNor;
using XLua;
#if !UNITY_SERVER || UNITY_EDITOR

[Hotfix]
public class BlockbusterPanelView : CustomBehavior
{
	#region 重磅界面
	//奖励
	[AutoFind("Window/panel_xiaoxi/item_sv", AutoFindAttribute.Type.UIScrollView, "")]
	public UIScrollView fightAwardItem_sv;

	[AutoFind("Window/panel_xiaoxi/item_sv/item_table", AutoFindAttribute.Type.Transform, "")]
	public Transform fightAwardItem_tf;

	//仙盟相关
	[AutoFind("Window/panel_xiaoxi/Item50", AutoFindAttribute.Type.GameObject, "")]
	public GameObject haveWar_go;

	[AutoFind("Window/panel_xiaoxi/none", AutoFindAttribute.Type.UITexture, "")]
	public UITexture right_tex;

	//阵营战相关

	[AutoFind("Window/panel_xiaoxi/goSignUp", AutoFindAttribute.Type.GameObject, "")]
	public GameObject goSignUp_go;
	//界面上三个按钮
	[AutoFind("Background/btn_tag_table", AutoFindAttribute.Type.UIGrid, "")]
	public UIGrid leftMenuBtn_grid;

	[AutoFind("Background/btn_tag_table/btn_tag1", AutoFindAttribute.Type.GameObject, "")]
	public GameObject guildMenu_go;
	[AutoFind("Background/btn_tag_table/btn_tag1/switch_tag_lbl", AutoFindAttribute.Type.UILabel, "")]
	public UILabel guildMenuBtn_lbl;
	[AutoFind("Background/btn_tag_table/btn_tag1/switch_icon_img", AutoFindAttribute.Type.GameObject, "")]
	public GameObject guildMenuBtnRp_go;
	[AutoFind("Background/btn_tag_table/btn_tag2", AutoFindAttribute.Type.GameObject, "")]
	public GameObject countryMenu_go;
	[AutoFind("Background/btn_tag_table/btn_tag2/switch_tag_lbl", AutoFindAttribute.Type.UILabel, "")]
	public UILabel countryMenuBtn_lbl;
	[AutoFind("Background/btn_tag_table/btn_tag2/switch_icon_img", AutoFindAttribute.Type.GameObject, "")]
	public GameObject countryMenuBtnRp_go;

	[AutoFind("Background/icon_back_tex", AutoFindAttribute.Type.UITexture, "")]
	public UITexture desp_tex;

	//界面上“关闭”按钮
	[AutoFind("Background/close_btmg", AutoFindAttribute.Type.GameObject, "")]
	public GameObject close_go;

	//界面上“前往”按钮
	[AutoFind("Window/panel_xiaoxi/go", AutoFindAttribute.Type.GameObject, "")]
	public GameObject go_go;
	[AutoFind("Window/panel_xiaoxi/go/img_hp", AutoFindAttribute.Type.GameObject, "")]
	public GameObject redPoint_go;

    [AutoFind("Window/panel_xiaoxi/none", AutoFindAttribute.Type.UILabel, "")]
	public UILabel none_lbl;

	//界面上“左右侧战盟信息的图标以及名称”的lab
	[AutoFind("Window/panel_xiaoxi/rState_icon", AutoFindAttribute.Type.GameObject, "")]
	public GameObject rState_go;

	[AutoFind("Window/panel_xiaoxi/lName_lbl", AutoFindAttribute.Type.UILabel, "")]
	public UILabel lName_lbl;

	[AutoFind("Window/panel_xiaoxi/lState_icon", AutoFindAttribute.Type.UISprite, "")]
	public UISprite l_spr;

	[AutoFind("Window/panel_xiaoxi/lState_icon/l_lbl", AutoFindAttribute.Type.UILabel, "")]
	public UILabel l_lbl;

	[AutoFind("Window/panel_xiaoxi/rName_lbl", AutoFindAttribute.Type.UILabel, "")]
	public UILabel rName_lbl;

	[AutoFind("Window/panel_xiaoxi/rState_icon", AutoFindAttribute.Type.UISprite, "")]
	public UISprite r_spr;

	[AutoFind("Window/panel_xiaoxi/rState_icon/r_lbl", AutoFindAttribute.Type.UILabel, "")]
	public UILabel r_lbl;

	//界面上“时间”的lab
	[AutoFind("Window/panel_xiaoxi/time_lbl", AutoFindAttribute.Type.UILabel, "")]
	public UILabel time_lbl;

	[AutoFind("Window/panel_xiaoxi/lState_icon", AutoFindAttribute.Type.GameObject, "")]
	public GameObject lState_go;

	[AutoFind("Window/panel_xiaoxi/desp_lbl", AutoFindAttribute.Type.UILabel, "")]
	public UILabel desp_lbl;

	//奖励
	[AutoFind("Window/panel_xiaoxi/desp/train_img_1/item_sv", AutoFindAttribute.Type.UIScrollView, "")]
	public UIScrollView item_sv;

	[AutoFind("Window/panel_xiaoxi/desp/train_img_1/item_sv/item_table", AutoFindAttribute.Type.Transform, "")]
	public Transform item_tf;
	#endregion

	#region 内部成员

	public Color selectColor;       //选中颜色

	public Color selectOutLineColor;//选中描边颜色

	public Color unSelectColor;     //非选中颜色

	public Color unSelectOutLineColor; //非选中描边颜色

	public const string selectBtnSpriteName = "img_swyq_xz1";

	public const string unSelectBtnSpriteName = "img_swyq_wxz1";

	public const string guildDespTexName = "img_hdyg_xcy20";
	public const string guildTexName = "img_hdyg_xct18";
	public const string guildStateIconName = "img_dt_bgicon_2";

	public const string countryDespTexName = "img_hdyg_xcy1";
	public const string countryTexName= "img_hdyg_xct1";
	public const string countryStateIconName= "img_dt_bgicon";

	private int curSelectMenuBtnType = 0;      //2:阵营战；1：领地战

	private int nCanGetTimes_Guild;	   //仙盟战可领取次数

	private int nCanGetTimes_Country;	   //阵营战可领取次数
	#endregion

	#region 外部成员
	public int GetCurSelectMenuBtnType
	{
		get { return curSelectMenuBtnType; }
		set
		{
			curSelectMenuBtnType = value;
			SetMenuBtnUI();
			if (curSelectMenuBtnType == 1)
			{
				LoggerHelper.Debug("重磅界面==请求仙盟战重磅界面数据");
				ModelManager.Instance.Get<NationSystemPanelViewData>().Send_GuildWarBlockbusterInfo();
			}
			else
			{
				ModelManager.Instance.Get<NationSystemPanelViewData>().Send_CampWarBlockbusterInfo();
			}
		}
	}

	public int GetnCanGetTimes_Guild
	{
		get { return nCanGetTimes_Guild; }
		set
		{
			nCanGetTimes_Guild = value;
		}
	}

	public int GetnCanGetTimes_Country
	{
		get { return nCanGetTimes_Country; }
		set
		{
			nCanGetTimes_Country = value;
		}
	}

	# endregion

	#region 方法

	private string curDescTexName = "";

	public string GetCurDescTexName
	{
		get { return curDescTexName; }
		set { curDescTexName = value; }
	}
	public override void Init(object param)
	{
		InitMenuBtnShow();
	}

	#region 按钮点击反馈事件
	private void InitMenuBtnShow()
	{
		RefreshRedPoint();

		//旁边页签的显示
		//阵营战开放
		var dwUID = (int)SystemOpenDef.eSysOpenType.eSysOpen_CampWarBlockbuster;
		if (SystemOpenUtil.CheckUIDOpen(dwUID.ToString()))
		{
			countryMenu_go.SetActive(true);
		}
		else
		{
			countryMenu_go.SetActive(false);
		}
		//领地战开放
		dwUID = (int)SystemOpenDef.eSysOpenType.eSysOpen_DomainWarBlockbuster;
		if (SystemOpenUtil.CheckUIDOpen(dwUID.ToString()))
		{
			guildMenu_go.SetActive(true);
		}
		else
		{
			guildMenu_go.SetActive(false);
		}
		leftMenuBtn_grid.repositionNow = true;
		if (guildMenu_go.activeSelf)
		{
			GetCurSelectMenuBtnType = 1;
		}
		else
		{
			GetCurSelectMenuBtnType = 2;
		}
	}

	//公共重磅预告信息
	private void Update_BlockbusterInfo(object param)
	{
		var showNone = false;

		if (param != null)
		{
			var data = param as s_c_heavyweight_panel;

			if (data.announce != null && data.announce.attackCountryId > 0)
			{
				showNone = true;
				lName_lbl.text = GetNationName(data.announce.attackCountryId);
				rName_lbl.text = GetNationName(data.announce.defenseCountryId);
				if (data.announce.attackCountryId == Global.mInterClient.mMainCharacter.mNation)
				{
					rState_go.SetActive(false);
					lState_go.SetActive(true);
				}
				else
				{
					rState_go.SetActive(true);
					lState_go.SetActive(false);
				}

				string[] time_str = ModelManager.Instance.Get<NationSystemPanelViewData>().GetMiscDB()._war_time.Split('-');
				var activityDate = TimeFormatHelper.GetDateTimeFrom1970Ticks(data.announce.warTime);
				time_lbl.text = StringHelper.BuildString(activityDate.ToString("yyyy年MM月dd日"), time_str[0]);
			}
		}
		desp_lbl.text = Global.GetTip("P&B_P&4");
		none_lbl.text = Global.GetTip("P&B_P&2");
		this.none_lbl.gameObject.SetActive(!showNone);
		this.haveWar_go.SetActive(showNone);
		this.l_spr.gameObject.SetActive(showNone);
		this.r_spr.gameObject.SetActive(showNone);
	}

	#endregion

	#region 请求重磅预告信息
	private void Nation_CampWarBlockbuster(object param)
	{
		var showNone = false;
		if (param != null)
		{
			var data = param as s_c_campWar_heavyweight_panel;
			if (data != null)
			{
				//先保存可领取次数
				GetnCanGetTimes_Country = data.nCanGetTimes;
				//只处理阵营战信息
				if (GetCurSelectMenuBtnType == 2)
				{
					//显示详细信息
					if (data.nCanGetTimes > 0)
					{
						redPoint_go.SetActive(true);
					}
					else
					{
						redPoint_go.SetActive(false);
					}

					if (data.nCanGetTimes > 0)
					{
						countryMenu_go.SetActive(true);
					}

					if (data.announce != null && GetCurSelectMenuBtnType == 2)
					{
						if (data.announce.attackCountryId > 0)
						{
							showNone = true;
							lName_lbl.text = GetNationName(data.announce.attackCountryId);
							rName_lbl.text = GetNationName(data.announce.defenseCountryId);

							if (data.announce.attackCountryId == Global.mInterClient.mMainCharacter.mNation)
							{
								rState_go.SetActive(false);
								lState_go.SetActive(true);
							}
							else
							{
								rState_go.SetActive(true);
								lState_go.SetActive(false);
							}

							string[] time_str = ModelManager.Instance.Get<NationSystemPanelViewData>().GetMiscDB()._war_time.Split('-');
							var timeDay = TimeFormatHelper.GetDateTimeFrom1970Ticks(data.announce.startTime);
							time_lbl.text = StringHelper.BuildString(timeDay.ToString("yyyy年MM月dd日"), time_str[0]);
						}
					}
				}
			}
            else
            {
				LoggerHelper.Debug("重磅界面==阵营战==info 为空");
			}
		}
		
		if (GetCurSelectMenuBtnType == 2)
		{
			desp_lbl.text = Global.GetTip("P&B_P&4");
			none_lbl.text = Global.GetTip("P&B_P&2");

			this.none_lbl.gameObject.SetActive(!showNone);
			this.haveWar_go.SetActive(showNone);
			this.l_spr.gameObject.SetActive(showNone);
			this.r_spr.gameObject.SetActive(showNone);
		}
	}

	private void Nation_GuildWarBlockbuster(object param)
	{
		var showNone = false;
		if (param != null)
		{
			lName_lbl.text = "";
			rName_lbl.text = "";
			var data = param as s_c_guildDomainWar_heavyweight_panel;
			if (data != null)
			{
				rState_go.SetActive(false);
				lState_go.SetActive(false);
				//先保存可领取次数
				GetnCanGetTimes_Guild = data.nCanGetTimes;
				LoggerHelper.Debug("重磅界面==领地战==guildList.Count-->" + data.guildList.Count);
				if (data.guildList.Count > 0 && GetCurSelectMenuBtnType == 1)
				{
					if (data.guildList[0].sWarringGuild.Count > 0)
					{
						showNone = true;
						for (int i = 0; i < data.guildList[0].sWarringGuild.Count; i++)
						{
							LoggerHelper.Debug("重磅界面==领地战==sGuildName-->" + data.guildList[0].sWarringGuild[i].sGuildName);
							if (i == 0)
							{
								lName_lbl.text = StringHelper.GetShortName(data.guildList[0].sWarringGuild[i].sGuildName);
								if (data.guildList[0].sWarringGuild[i].sGuildName == Global.mInterClient.mMainCharacter.mGuildName)
								{
									rState_go.SetActive(false);
									lState_go.SetActive(true);
								}
							}
							else
							{
								rName_lbl.text = StringHelper.GetShortName(data.guildList[0].sWarringGuild[i].sGuildName);
								if (data.guildList[0].sWarringGuild[i].sGuildName == Global.mInterClient.mMainCharacter.mGuildName)
								{
									rState_go.SetActive(true);
									lState_go.SetActive(false);
								}
							}
							if(string.IsNullOrEmpty(data.guildList[0].sWarringGuild[i].sGuildName))
                            {
								showNone = false;
                            }
						}
						
						if (showNone)
						{
							//报名时间预告
							var time_str = JsonDB.Get_bigdealDB((int)BlockbusterType.GuildWarBlockbuster)._open_time;
							var time = TimeFormatHelper.GetDateTimeFrom1970Ticks(data.guildList[0].warTime);
							time_lbl.text = StringHelper.BuildString(time.ToString("yyyy年MM月dd日"), time_str);
						}
					}
				}

				if (GetCurSelectMenuBtnType == 1)
				{
					//显示详细信息
					if (data.nCanGetTimes > 0)
					{
						redPoint_go.SetActive(true);
					}
					else
					{
						redPoint_go.SetActive(false);
					}

					this.none_lbl.gameObject.SetActive(!showNone);
					this.haveWar_go.SetActive(showNone);
					this.l_spr.gameObject.SetActive(false);
					this.r_spr.gameObject.SetActive(false);
				}
			}
			else
			{
				LoggerHelper.Debug("重磅界面==领地战==info 为空");
			}
		}
	}

	//第一个选项界面配置
	private void CreateAward()
	{
		DBVector3[] dbv = ModelManager.Instance.Get<NationSystemPanelViewData>().GetMiscDB()._camp_war_heavyweight_awards;

		List<GameObject> itemList = new List<GameObject>();
		for (int j = 0, max = item_tf.transform.childCount; j < max; j++)
		{
			GameObject go = item_tf.transform.GetChild(j).gameObject;
			go.SetActive(false);
			itemList.Add(go);
		}

		for (int i = 0; i < dbv.Length; i++)
		{
			var typeid = dbv[i]._value_x;
			var count = dbv[i]._value_y;
			UtilItemParam param = new UtilItemParam();
			param.mLocalScale = UnityEngine.Vector3.one * 0.8f;
			param.mParent = item_tf;
			param.mTypeID = typeid;
			param.mZipNum = count;
			if (i < itemList.Count)
			{
				itemList[i].SetActive(true);
				itemList[i].transform.GetComponent<PubItemView>().Create(param);
			}
			else
			{
				Global.uiMsgReceive.CreatPubItem(param);
			}
		}
		item_tf.GetComponent<UIGrid>().Reposition();
		item_sv.ResetPosition();

		CreatFightAward();
	}

	//奖励
	private void CreatFightAward()
	{
		List<GameObject> itemList = new List<GameObject>();
		for (int j = 0, max = fightAwardItem_tf.transform.childCount; j < max; j++)
		{
			GameObject go = fightAwardItem_tf.transform.GetChild(j).gameObject;
			go.SetActive(false);
			itemList.Add(go);
		}

		var db = JsonDB.Get_CampWarPublicCfgDB(1);
		if (db != null)
		{
			var vec3 = Global.ParseAwardMsg(db._campWar_win_show);
			for (int i = 0; i < vec3.Count; i++)
			{
				var typeid = vec3[i].typeId;
				var count = vec3[i].num;
				UtilItemParam param = new UtilItemParam();
				param.mParent = fightAwardItem_tf;
				param.mLocalScale = UnityEngine.Vector3.one * 0.8f;
				param.mTypeID = typeid;
				param.mZipNum = count;
				if (i == 0)
				{
					param.otherTipState1 = true;
				}
				if (i < itemList.Count)
				{
					itemList[i].SetActive(true);
					itemList[i].transform.GetComponent<PubItemView>().Create(param);
				}
				else
				{
					Global.uiMsgReceive.CreatPubItem(param);
				}
			}
			fightAwardItem_tf.GetComponent<UIGrid>().Reposition();
			fightAwardItem_sv.ResetPosition();
		}
	}

	private string GetNationName(int key)
	{
		var db = JsonDB.Get_country_baseDB(key);
		if (db != null)
		{
			return db._name;
		}
		else
		{
			return "";
		}
	}

	//更新可领取次数，来刷新界面红点提示状态
	private void Result_BlockbusterGet(object param)
	{
		if (param != null)
		{
			var data = param as s_c_get_heavyweight_result;
			if (data.nCanGetTimes == 0)
			{
				GameObjectExpand.AFHide(DownControllerView.Instance.BlockbusterButton);
				DownControllerView.Instance.rightDown_grid.Reposition();
				DownControllerView.Instance.rightDwon2_grid.Reposition();
			}

			if (data.nCanGetTimes > 0)
			{
				redPoint_go.SetActive(true);
			}
			else
			{
				redPoint_go.SetActive(false);
			}
		}
	}

	//阵营战重磅领奖可领取次数更新
	private void Nation_CampWarBlockbusterGetSucc(object param)
	{
		if (param != null)
		{
			var data = param as s_c_get_campWar_heavyweight_result;
			GetnCanGetTimes_Country = data.nCanGetTimes;
			UpdateBlockbusterButtonShow();
			if (data.nCanGetTimes > 0)
			{
				redPoint_go.SetActive(true);
			}
			else
			{
				redPoint_go.SetActive(false);
			}
		}
	}

	//领地战重磅领奖可领取次数更新
	private void Nation_GuildWarBlockbusterGetSucc(object param)
	{
		if (param != null)
		{
			var data = param as s_c_get_guildDomainWar_heavyweight_result;
			GetnCanGetTimes_Guild = data.nCanGetTimes;
			UpdateBlockbusterButtonShow();
			if (data.nCanGetTimes > 0)
			{
				redPoint_go.SetActive(true);
			}
			else
			{
				redPoint_go.SetActive(false);
			}
		}
	}

	/// <summary>
	/// 重磅预告 阵营战 以及领地战的红点刷新处理
	/// </summary>
	/// <param name="param"></param> 
	private void RefreshRedPoint(object param=null)
	{
		countryMenuBtnRp_go.SetActive(RedPointTipsData.HasRedPoint((int)RedPointSystemType.Blockbuster));
		guildMenuBtnRp_go.SetActive(RedPointTipsData.HasRedPoint((int)RedPointSystemType.Blockbuster_2));
	}

	//界面ui设置显示样式
	private void SetMenuBtnUI()
	{
		if (GetCurSelectMenuBtnType == 1)
		{
			//左边菜单按钮
			this.guildMenu_go.transform.GetComponent<UISprite>().width = 110;
			this.guildMenu_go.transform.GetComponent<UISprite>().spriteName = selectBtnSpriteName;
			this.guildMenuBtn_lbl.color = selectColor; //选中文本颜色
			this.guildMenuBtn_lbl.effectColor = selectOutLineColor;
			this.guildMenuBtn_lbl.fontSize = 26;
			TransformExpand.AFSetX(this.guildMenuBtn_lbl.transform, -52);

			this.countryMenu_go.transform.GetComponent<UISprite>().width = 95 ;
			this.countryMenu_go.transform.GetComponent<UISprite>().spriteName = unSelectBtnSpriteName;
			this.countryMenuBtn_lbl.color = unSelectColor; //未选中文本颜色
			this.countryMenuBtn_lbl.effectColor = unSelectOutLineColor;
			this.countryMenuBtn_lbl.fontSize = 24;
			TransformExpand.AFSetX(this.countryMenuBtn_lbl.transform, -44);

			desp_lbl.text = Global.GetTip("P&B_P&12");
			none_lbl.text = Global.GetTip("P&B_P&11");

			this.rState_go.transform.GetComponent<UISprite>().spriteName = guildStateIconName;
			this.lState_go.transform.GetComponent<UISprite>().spriteName = guildStateIconName;
			//图片
			RefreshDespTex(this.desp_tex, guildDespTexName);
			RefreshDespTex(this.right_tex, guildTexName);
			CreateGuildAward();
		}
		else
		{
			desp_lbl.text = Global.GetTip("P&B_P&4");
			none_lbl.text = Global.GetTip("P&B_P&2");

			//左边菜单按钮
			this.rState_go.transform.GetComponent<UISprite>().spriteName = countryStateIconName;
			this.lState_go.transform.GetComponent<UISprite>().spriteName = countryStateIconName;

			this.guildMenu_go.transform.GetComponent<UISprite>().width = 95;
			this.guildMenu_go.transform.GetComponent<UISprite>().spriteName = unSelectBtnSpriteName;
			this.guildMenuBtn_lbl.color = unSelectColor; //未选中文本颜色
			this.guildMenuBtn_lbl.effectColor = unSelectOutLineColor;
			this.guildMenuBtn_lbl.fontSize = 24;
			TransformExpand.AFSetX(this.guildMenuBtn_lbl.transform, -44);


			this.countryMenu_go.transform.GetComponent<UISprite>().width = 110;
			this.countryMenu_go.transform.GetComponent<UISprite>().spriteName = selectBtnSpriteName;
			this.countryMenuBtn_lbl.color = selectColor;//选中文本颜色
			this.countryMenuBtn_lbl.effectColor = selectOutLineColor;
			this.countryMenuBtn_lbl.fontSize = 26;
			TransformExpand.AFSetX(this.countryMenuBtn_lbl.transform, -52);
			//图片
			RefreshDespTex(this.desp_tex, countryDespTexName);
			RefreshDespTex(this.right_tex, countryTexName);
			CreateAward();
		}
	}

	// 当领取了领地战 or 阵营战的重磅领取奖励后，判断是否关闭入口按钮
	private void UpdateBlockbusterButtonShow()
    {
		var dwUID = (int)SystemOpenDef.eSysOpenType.eSysOpen_CampWarBlockbuster;
		if (!SystemOpenUtil.CheckUIDOpen(dwUID.ToString()))
		{
			dwUID = (int)SystemOpenDef.eSysOpenType.eSysOpen_DomainWarBlockbuster;
			if (!SystemOpenUtil.CheckUIDOpen(dwUID.ToString()))
			{
				GameObjectExpand.AFHide(DownControllerView.Instance.BlockbusterButton);
				DownControllerView.Instance.rightDown_grid.Reposition();
				DownControllerView.Instance.rightDwon2_grid.Reposition();
			}
		}
	}

	//UI扩展一个根据需求设置并且重设贴图大小的接口
	private void RefreshDespTex(UITexture showTex, string showTexName = "")
	{
		UITextureParam uiTextrueParam = new UITextureParam(showTex.gameObject);
		uiTextrueParam.texturePath = AssetsManager.data_CommonTexPath + showTexName;
		uiTextrueParam.texture = showTex;
		UITextureManager.Instance.LoadTexture(uiTextrueParam, true);
		showTex.gameObject.name = showTexName;
		showTex.MakePixelPerfect();
	}

	//构造仙盟战入口界面奖励内容
	private void CreateGuildAward()
	{
		List<GameObject> itemList = new List<GameObject>();
		for (int j = 0, max = item_tf.transform.childCount; j < max; j++)
		{
			GameObject go = item_tf.transform.GetChild(j).gameObject;
			go.SetActive(false);
			itemList.Add(go);
		}

		var awardArr = JsonDB.Get_GuildDomainWarPublicCfgDB(1)._heavyweight_awards.Split('|');
		//解析奖励数组 仙盟战
		for (int i = 0; i < awardArr.Length; i++)
		{
			if (!string.IsNullOrEmpty(awardArr[i]))
			{
				string[] str = awardArr[i].Split(';');
				int typeid = AFUtil.ParseInt(str[0]);
				int count = AFUtil.ParseInt(str[1]);
				UtilItemParam param = new UtilItemParam();
				param.mLocalScale = UnityEngine.Vector3.one * 0.8f;
				param.mParent = item_tf;
				param.mTypeID = typeid;
				param.mZipNum = count;
				if (i < itemList.Count)
				{
					itemList[i].SetActive(true);
					itemList[i].transform.GetComponent<PubItemView>().Create(param);
				}
				else
				{
					Global.uiMsgReceive.CreatPubItem(param);
				}
			}
		}
		item_tf.GetComponent<UIGrid>().Reposition();
		item_sv.ResetPosition();

		CreateGuildFightAward();
	}

	//仙盟战入口界面获得奖励
	private void CreateGuildFightAward()
	{
		List<GameObject> itemList = new List<GameObject>();
		for (int j = 0, max = fightAwardItem_tf.transform.childCount; j < max; j++)
		{
			GameObject go = fightAwardItem_tf.transform.GetChild(j).gameObject;
			go.SetActive(false);
			itemList.Add(go);
		}

		var db = JsonDB.Get_bigdealDB((int)BlockbusterType.GuildWarBlockbuster);
		if (db != null)
		{
			var awardArr = db._reward.Split('|');
			//解析奖励数组 仙盟战
			for (int i = 0; i < awardArr.Length; i++)
			{
				if (!string.IsNullOrEmpty(awardArr[i]))
				{
					string[] str = awardArr[i].Split(';');
					int typeid = AFUtil.ParseInt(str[0]);
					int count = AFUtil.ParseInt(str[1]);
					UtilItemParam param = new UtilItemParam();
					param.mLocalScale = UnityEngine.Vector3.one * 0.8f;
					param.mParent = fightAwardItem_tf;
					param.mTypeID = typeid;
					param.mZipNum = count;
					if (i < itemList.Count)
					{
						itemList[i].SetActive(true);
						itemList[i].transform.GetComponent<PubItemView>().Create(param);
					}
					else
					{
						Global.uiMsgReceive.CreatPubItem(param);
					}
				}
			}
			fightAwardItem_tf.GetComponent<UIGrid>().Reposition();
			fightAwardItem_sv.ResetPosition();
		}
	}

	private void SetLeftMenuBtnRpShow_Guild(bool showState = false)
	{
	}

	private void SetLeftMenuBtnRpShow_Country(bool showState = false)
	{
	}
	#endregion

	#region 事件处理
	private void AddUIListeners()
	{
		UIEventListener.Get(this.go_go).onClick = this.GoClick;
		UIEventListener.Get(this.close_go).onClick = this.CloseClick;
		UIEventListener.Get(this.goSignUp_go).onClick = GoSignUpClick;
		UIEventListener.Get(this.guildMenu_go).onClick = GuildMenuClick;
		UIEventListener.Get(this.countryMenu_go).onClick = CountryMenuClick;
	}

	private void AddListeners()
	{
		//公共重磅预告信息
		MsgDispatch.AddListener(GameMessageDefine.Nation_Blockbuster, Update_BlockbusterInfo);
		//更新重磅可领取次数
		MsgDispatch.AddListener(GameMessageDefine.Nation_BlockbusterGetSucc, Result_BlockbusterGet);
		//阵营战 请求刷新界面 同时兼容更新领奖领取次数
		MsgDispatch.AddListener(GameMessageDefine.Nation_CampWarBlockbuster, Nation_CampWarBlockbuster);
		//领地战
		MsgDispatch.AddListener(GameMessageDefine.Nation_GuildWarBlockbuster, Nation_GuildWarBlockbuster);
		//阵营战 领取了奖励
		MsgDispatch.AddListener(GameMessageDefine.Nation_CampWarBlockbusterGetSucc, Nation_CampWarBlockbusterGetSucc);
		//领地战 领取了奖励
		MsgDispatch.AddListener(GameMessageDefine.Nation_GuildWarBlockbusterGetSucc, Nation_GuildWarBlockbusterGetSucc);
		MsgDispatch.AddListener(GameMessageDefine.RefreshRedPointData, RefreshRedPoint);
	}

    private void RemoveListeners()
	{
		//公共重磅预告信息
		MsgDispatch.RemoveListener(GameMessageDefine.Nation_Blockbuster, Update_BlockbusterInfo);
		//更新重磅可领取次数
		MsgDispatch.RemoveListener(GameMessageDefine.Nation_BlockbusterGetSucc, Result_BlockbusterGet);
		//阵营战 请求刷新界面 同时兼容更新领奖领取次数
		MsgDispatch.RemoveListener(GameMessageDefine.Nation_CampWarBlockbuster, Nation_CampWarBlockbuster);
		//领地战
		MsgDispatch.RemoveListener(GameMessageDefine.Nation_GuildWarBlockbuster, Nation_GuildWarBlockbuster);

		MsgDispatch.RemoveListener(GameMessageDefine.Nation_CampWarBlockbusterGetSucc, Nation_CampWarBlockbusterGetSucc);

		MsgDispatch.RemoveListener(GameMessageDefine.Nation_GuildWarBlockbusterGetSucc, Nation_GuildWarBlockbusterGetSucc);

		MsgDispatch.RemoveListener(GameMessageDefine.RefreshRedPointData, RefreshRedPoint);
	}
	#endregion
	#endregion

	#region UI事件
	private void Awake()
	{
		CreateAward();
		AddUIListeners();
		AddListeners();
	}

	void OnDestroy()
	{
		RemoveListeners();
	}
	#endregion

	#region 功能逻辑
	private void GoSignUpClickEvent()
	{
		UIManager.GetInstance().Close("blockbusterpanel");
		//帮派战场
		if (GetCurSelectMenuBtnType == 1)
		{

			int id = (int)SystemOpenDef.eSysOpenType.eSysOpen_GuildWar;
			SystemOpenUtil.OpenPanel(id);
		}
		//跨服阵营战
		else
		{
			int id = (int)SystemOpenDef.eSysOpenType.eSysOpen_CampWar;
			SystemOpenUtil.OpenPanel(id);
		}
	}
    #endregion

    #region 按钮点击反馈事件

    public void GoSignUpClick(GameObject go)
	{
		PlaySound();
		GoSignUpClickEvent();
	}

	public void GuildMenuClick(GameObject go)
	{
		PlaySound();
		if (GetCurSelectMenuBtnType != 1)
		{
			GetCurSelectMenuBtnType = 1;
		}
	}

	public void CountryMenuClick(GameObject go)
	{
		PlaySound();
		if (GetCurSelectMenuBtnType != 2)
		{
			GetCurSelectMenuBtnType = 2;
		}
	}

	public void CloseClick(GameObject go)
	{
		UIManager.GetInstance().Close("blockbusterpanel");
		PlaySound();
	}

	/// <summary>
	/// 领取并前往奖励
	/// </summary>
	/// <param name="go"></param>
	public void GoClick(GameObject go)
	{
		PlaySound();
		if (GetCurSelectMenuBtnType == 1)
		{
			//仙盟战_领取并前往
			LoggerHelper.Debug("重磅预告==请求领取领地战奖励");
			ModelManager.Instance.Get<NationSystemPanelViewData>().Send_GetGuildWarBlockbusterAward();
		}
		else
		{
			//阵营战_领取并前往
			ModelManager.Instance.Get<NationSystemPanelViewData>().Send_GetCampWarBlockbusterAward();
		}
	}
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
	#endregion
}
#endif
