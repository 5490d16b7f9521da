using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DG.Tweening;
using AllaNor;
using Random = UnityEngine.Random;

namespace LogicLibrary
{
    /// <summary>
    /// 按钮功能
    /// </summary>
	public class IconsManagerLogic
	{
		/// <summary>
		/// True while buttons are in their shown state; BackLogin sets it, WaitRefershShow sets it
		/// after a show or hide tween. When true, RefershShow defers Reposition to the end of the
		/// frame; when false, Reposition pushes movable buttons 2000 units right.
		/// </summary>
		private bool isShowing;
		/// <summary>
		/// Sub-entry icon instances keyed by icon id, created from SubIconPrefab by InitSubIcon and
		/// reused; an icon the server no longer lists is hidden but stays here.
		/// </summary>
		Dictionary<int,GameObject> SubIconObjs =new Dictionary<int, GameObject>();
		/// <summary>
		/// Every button passed through InitButtonLogic, mapped to its UID, line, rest position and
		/// tween coroutine; re-initialising the same button overwrites its entry.
		/// </summary>
		Dictionary<IconButtonData,UtilButtonParam> buttonDic =new Dictionary<IconButtonData, UtilButtonParam>();
		/// <summary>
		/// The view component; only the first Awake message sets it.
		/// </summary>
		private IconsManagerData Data;
		//下移位置
		private Vector3 subHidePos = new Vector3(99999, 0, 0);
		//下移后的展示位置
		private Vector3 subShwoPos = new Vector3(-290, -100, -600);
		/// <summary>
		/// BackLogin hides every value held here.
		/// </summary>
		private Dictionary<int,PreviewEventIcon> PreviewDic = new Dictionary<int, PreviewEventIcon>();
		//移动时间
		private float tweenTime=0.4f;
		//最后出现的小按钮
		private IconButtonData lastIcon;

		//按钮行计数
		private Dictionary<int, int> LineFrameDic = new Dictionary<int, int>();

		//需要记录红点的按钮
		public static Dictionary<int, bool> pickUpRedPointDic = new Dictionary<int, bool>();
		/// <summary>
		/// Holds the same ids as pickUpRedPointDic keys, in insertion order, so BackLogin can write
		/// flags into the dictionary while looping over this list instead of over the dictionary
		/// itself. Both collections are static and outlive the view.
		/// </summary>
		public static List<int> pickUpRedPointIDList = new List<int>();

		//大新活动按钮保存的容器
		public static Dictionary<int, IconButtonData> bigNewItemDic = new Dictionary<int, IconButtonData>();
		
		//是否正在移动按钮
		private bool iconMoving=false;
		/// <summary>
		/// Handle of the WaitRefershShow coroutine; it is stopped before a new one starts, so only
		/// one is pending.
		/// </summary>
		Coroutine wfs;
		/// <summary>
		/// Handle of the deferred WaitReposition coroutine, replaced on each request so several
		/// refreshes in one frame lead to one Reposition.
		/// </summary>
		Coroutine wrt;
		/// <summary>
		/// Handle of the outside-click watcher; one handle is shared by all three sub panels, so
		/// opening one panel stops the watcher of another.
		/// </summary>
		Coroutine cc;
		/// <summary>
		/// Registers every handler; LogicOnDestroy removes the same set. BackLogin is bound to five
		/// different messages.
		/// </summary>
		public IconsManagerLogic()
		{
			// Handlers that read Data depend on the Awake message having arrived first; several of
			// them catch and ignore the resulting exception.
			MsgDispatch.AddListener("IconsManagerData_Awake", Awake);
			MsgDispatch.AddListener("IconsManagerData_ShowHuoDongSub", ShowHuoDongSub);
			MsgDispatch.AddListener("IconsManager_ShowStateChange", ShowStateChange);
			MsgDispatch.AddListener("IconsManager_SubisClicked", SubisClicked);
			MsgDispatch.AddListener(LocalMsgType.LEVELUP, RefershShow); 
			MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, BackLogin);
			MsgDispatch.AddListener(LocalMsgType.BACKSELECTCHAR, BackLogin);
			MsgDispatch.AddListener(LocalMsgType.ResetGameData, BackLogin);
			MsgDispatch.AddListener(LocalMsgType.FRESH_SUB_ICON, FRESH_SUB_ICON);
			MsgDispatch.AddListener(1000001, DisConnect);
			MsgDispatch.AddListener(17, BackLogin);
            MsgDispatch.AddListener(222, cNotifyWindowIcon);
			MsgDispatch.AddListener(206, processSevenDayWindown);//处理首冲7天窗口是否隐藏的回调
			MsgDispatch.AddListener(219, CommonLuaMsg);//lua模块通信接口
			MsgDispatch.AddListener(1073, cNotifyMapLeave);
			MsgDispatch.AddListener("IconsManager_RefreshRedPoint", RefreshRedPoint);//处理小红点
			MsgDispatch.AddListener(LocalMsgType.UPDATABIGNEW, OnBigNewChangeState);
			MsgDispatch.AddListener(LocalMsgType.CLOSEBIGNEW, OnCloseBigNewEvent);
			MsgDispatch.AddListener("IconsManager_ShowBossIcon", ShowBossIcon);
            MsgDispatch.AddListener("IconsManager_SettingDownGridPos", SettingDownGridPos_ShouChongTip);
            MsgDispatch.AddListener("IconsManager_SettingShouChongBtnDataPos", SettingButtonDic_ShouChongBtnPosData);
        }
        
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="param"></param>
        void Awake(object param)
		{
			// A later Awake message with a different view does not replace the first one, but the
			// delegates below are reassigned to the kept view each time.
			if (Data == null)
			{
				Data = (IconsManagerData) param;
			}
			Data.LogicStart = LogicStart;
			Data.LogicOnEnable = OnLogicEnable;
			Data.LogicOnDestroy = LogicOnDestroy;
			Data.LogicOpenShouChong = OpenShouChong;
			Data.LogicCloseShouChong = CloseShouChong;
			// AwakeLua places ActivityGrid before any button is parented to it.
			AwakeLua();
			// Replays events the server reported before this view existed.
			RefreshBigNewEvent();
		}

		private void OnLogicEnable(object param)
		{
			// Disabling the view stops its coroutines, which can leave ifRefeshing stuck true if
			// StartRefresh_Add was cut short; clearing it here lets red-point refreshes run again.
			ifRefeshing = false;
			RefershShow(param);
		}
		/// <summary>
		/// 刷新服务器返回的最近一个活动
		/// </summary>
		private void RefreshBigNewEvent()
		{
			// A snapshot list is needed because OnBigNewChangeState removes each id from
			// BigNewEventDic, and removing entries while enumerating its Values would throw.
			var list = Global.mInterClient.BigNewEventDic.Values.ToList();
			for (var i = 0; i < list.Count; i++)
			{
				OnBigNewChangeState(list[i]);
			}
		}

		void AwakeLua()
		{
			// Places ActivityGrid one row step below DownGrid, using the Up-to-Down spacing: with
			// UpGrid at y 0 and DownGrid at y -90, y is -90 + (-90 - 0) = -180.
			float y = (Data.DownGrid.transform.localPosition.y +
			           (Data.DownGrid.transform.localPosition.y - Data.UpGrid.transform.localPosition.y));
			Data.ActivityGrid.transform.localPosition = new Vector3(Data.ActivityGrid.transform.localPosition.x,
				y, Data.ActivityGrid.transform.localPosition.z);
		}

		/// <summary>
		/// 释放时
		/// </summary>
		/// <param name="param"></param>
        void LogicOnDestroy(object param)
        {
            MsgDispatch.RemoveListener("IconsManagerData_Awake", Awake);
            MsgDispatch.RemoveListener("IconsManagerData_ShowHuoDongSub", ShowHuoDongSub);
            MsgDispatch.RemoveListener("IconsManager_ShowStateChange", ShowStateChange);
            MsgDispatch.RemoveListener("IconsManager_SubisClicked", SubisClicked);
            MsgDispatch.RemoveListener(LocalMsgType.LEVELUP, RefershShow);
            MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN, BackLogin);
            MsgDispatch.RemoveListener(LocalMsgType.BACKSELECTCHAR, BackLogin);
            MsgDispatch.RemoveListener(LocalMsgType.ResetGameData, BackLogin);
            MsgDispatch.RemoveListener(LocalMsgType.FRESH_SUB_ICON, FRESH_SUB_ICON);
            MsgDispatch.RemoveListener(1000001, DisConnect);
            MsgDispatch.RemoveListener(17, BackLogin);
            MsgDispatch.RemoveListener(222, cNotifyWindowIcon);
            MsgDispatch.RemoveListener(206, processSevenDayWindown);//处理首冲7天窗口是否隐藏的回调
            MsgDispatch.RemoveListener(219, CommonLuaMsg);//lua模块通信接口
            MsgDispatch.RemoveListener(1073, cNotifyMapLeave);
            MsgDispatch.RemoveListener("IconsManager_RefreshRedPoint", RefreshRedPoint);
            MsgDispatch.RemoveListener(LocalMsgType.UPDATABIGNEW, OnBigNewChangeState);
            MsgDispatch.RemoveListener(LocalMsgType.CLOSEBIGNEW, OnCloseBigNewEvent);
            MsgDispatch.RemoveListener("IconsManager_ShowBossIcon", ShowBossIcon);
            MsgDispatch.RemoveListener("IconsManager_SettingDownGridPos", SettingDownGridPos_ShouChongTip);
            MsgDispatch.RemoveListener("IconsManager_SettingShouChongBtnDataPos", SettingButtonDic_ShouChongBtnPosData);
        }

        /// <summary>
        /// 开始初始化按钮逻辑
        /// </summary>
        /// <param name="param"></param>
        void LogicStart(object param)
		{
			// IconGrid is moved under the left-top controller view before any button is parented
			// to it by row 5.
			Data.IconGrid.transform.SetParent(LeftTopControllerView.Instance.transform);	//放到静态图标节点下
			// The line argument here is replaced inside InitButtonLogic: by the config's
			// _need_move when a config row exists, otherwise by that method's fallbacks.
			InitButtonLogic(Data.btnAchieveTarget, 1060, 0); //成就目标
			InitButtonLogic(Data.btnRank, 1059, 0); //排行榜
			InitButtonLogic(Data.btnAuctionBuy, 1160, 0); //限时抢购
			InitButtonLogic(Data.btnBoss, 1236, 0); //世界BOSS
			InitButtonLogic(Data.btnShangCheng, 1227, 0); //商城

			InitButtonLogic(Data.btnFanLi, 10001, 2); //返利

			InitButtonLogic(Data.btnShouChong, 10003, 3); //首冲

            // The activity button's id comes from the client at start-up, cast to int.
            InitButtonLogic(Data.btnHuoDong, (int)Global.mInterClient.HDUID, 2); //活动

            InitButtonLogic(Data.btnFuLi, 1031, 2); //福利 活动一览
			InitButtonLogic(Data.btnJingJi, 1203, 0); //竞技


            InitButtonLogic(Data.btnWonderfulActivity, 1331, 2);  //精彩活动
            InitButtonLogic(Data.btnComeBack, 1333, 2);  //回归有礼
            InitButtonLogic(Data.btnCustomBuiltWelfare, 2222, 2);  //自制福利
           
            InitButtonLogic(Data.btnSeventHappy, 133102, 2); //七日嗨

            InitButtonLogic(Data.btnMeiri, 1072, 0); //每日 任务 副本次数显示
			InitButtonLogic(Data.btnFuBen, 1131, 1); //活动副本
			InitButtonLogic(Data.btnDanBi, 10007, 0); //单笔充值卡
			InitButtonLogic(Data.btnDuiHuan, 1033, 2); //兑换码
			InitButtonLogic(Data.btnZhuanPan, 10010, 3); //幸运转盘
			InitButtonLogic(Data.btnMeiRiChongZhi, 10000, 3); //每日充值


			//活动
			InitButtonLogic(Data.FlyUpRoadBtn, 2221, 3); //飞升之路
			InitButtonLogic(Data.TreasureHuntBtn, 2224, 3); //寻宝
			InitButtonLogic(Data.DawanjiaBtn, 222204, 3);//大玩家瓜分

			//合服按钮
			InitButtonLogic(Data.btnMerge1,(int)(Global.mInterClient.MergeUid1), 1);//合服活动1
			InitButtonLogic(Data.btnMerge2,(int)(Global.mInterClient.MergeUid2), 1);//合服活动2

			// Runtime clones are created before the sub icons so ChangeSubIconActive sees the
			// final grid contents.
			XluaInitButtonLogic();

			//初始化二级入口
			InitSubIcon();
			//隐藏弹层
			HideSubIcon(999);
			//设置二级入口按钮是否显示
			ChangeSubIconActive();
			// Sets isShowing true and lays out every grid, so buttons start in their shown
			// position.
			BackLogin();
		}

		/// <summary>
		/// 获得需要Lua占表的按钮
		/// </summary>
		private void XluaInitButtonLogic()
		{
			// Clones btnMerge1 under btnFuLi's parent, loads texture 10067 into the clone's icon,
			// then registers it; InitButtonLogic reparents it by its config row.
			var nullBtn = Global.AddWidget<IconButtonData>(Data.btnFuLi.transform.parent, Data.btnMerge1.gameObject);
			var tex = nullBtn.mICON.transform.GetComponent<UITexture>();
			var texParam = new UITextureParam(nullBtn.mICON) { texturePath = AssetsManager.data_GoodIconPath + 10067, texture = tex, isMakePixelPerfect = true };
			UITextureManager.Instance.LoadTexture(texParam, true);
			InitButtonLogic(nullBtn, 10067);

			// A second clone, of btnFuLi: its own "icon" child is hidden and a fresh child with a
			// new UITexture showing texture 1108 is added instead, then the clone is registered as
			// 1008600.
			var obj = Global.AddWidget<IconButtonData>(Data.btnFuLi.transform.parent, Data.btnFuLi.gameObject);
			var oldIcon = obj.transform.Find("icon");
			if (oldIcon != null) oldIcon.gameObject.AFHide();
			// The object initializer parents the new object to the clone before AFReset is applied
			// to its transform.
			var texGo = new GameObject {transform = {parent = obj.transform}};
			texGo.transform.AFReset();
			var newTex = texGo.AddComponent<UITexture>();
			texParam = new UITextureParam(texGo) { texturePath= AssetsManager.data_GoodIconPath+1108,texture=newTex,isMakePixelPerfect=true};
			UITextureManager.Instance.LoadTexture(texParam,true);
			InitButtonLogic(obj, 1008600, 1);
		}

		/// <summary>
		/// 处理通信接口的消息
		/// </summary>
		/// <param name="param"></param>
		void CommonLuaMsg(object param)
		{
			try
			{
				// Expects a dictionary with "windowid", "talkid" and "msg" keys; a missing key or
				// wrong type ends in the catch, which logs the message.
				var dict = (Dictionary<object,object>) param;
				var windowId = (int) dict["windowid"];
				var talkId = (int) dict["talkid"];
				var msg = (Stream) dict["msg"];
				// Only window 67, talk 3 is handled; when the pushed panel's nId is 10003 (the
				// first-recharge button id), all minimap icons are shown and one second later
				// NeedShow turns true, which opens the tip window.
				if (windowId == 67 && talkId == 3)
				{
					var msgRet = Global.ProtoDeserialize<PushPanelNamespace.PushPanel>(msg);
					if (msgRet.nId == 10003)
					{
						MsgDispatch.SendMsg("littleMap_ShowHideAllIcon",true,true);
						Data.StartCoroutine(WaitNeedShow());
					}
				}
			}
			catch (Exception ex)
			{
				LoggerHelper.Error(ex.Message);
			}
		}
		
		/// <summary>
		/// 断开链接时，离开地图时，清理首冲礼包提示
		/// </summary>
		/// <param name="param"></param>
		private void cNotifyMapLeave(object param)
		{
			// Turning NeedShow false hides the tip window through PlayAnim if it was shown.
			NeedShow = false;
		}


		private void processSevenDayWindown(object param)
		{
			try{
				// A param that is not a boxed int is ignored by the empty catch.
				var wid = (int)param;
				// Only window 10102 triggers the reset, and never while in a cross server.
				if (wid == 10102 && !Global.IsInCrossServer())
				{
					BackLogin();
				}
			}catch{
			}
		}
		
		void DisConnect(object param)
		{
			// A zero param is ignored; any other value resets the icons.
			if ((int)param != 0)
			{
				BackLogin();
			}
		}
		
		/// <summary>
		/// 入口图标存档
		/// 服务器发的回归方法
		/// </summary>
		/// <param name="param"></param>
        void BackLogin(object param = null)
        {
            try
            {
                // In a cross server nothing is reset, not even the red-point flags.
                if (Global.IsInCrossServer())
                {
                    return;
                }
                //处理活动预览窗口
                foreach (var item in PreviewDic.Values)
                {
                    item.gameObject.AFHide();
                }
                // Resets each recorded red-point flag to false; TryGetValue skips an id that is in
                // the list but not in the dictionary.
                for (var i = 0; i < pickUpRedPointIDList.Count; i++)
                {
                    var hide = false;
                    if (pickUpRedPointDic.TryGetValue(pickUpRedPointIDList[i], out hide))
                        pickUpRedPointDic[pickUpRedPointIDList[i]] = false;
                }

                // isShowing must be true before Reposition, otherwise Reposition would push
                // movable buttons to their hidden x + 2000.
                isShowing = true;
                Reposition();
                NeedShow = false;
            }
            catch
            {
                // ignored
            }
        }

        //窗口形式发生变动
        void cNotifyWindowIcon(object param)
		{
			// The param is ignored; only the layout is refreshed.
			RefershShow();
		}

		//刷新二级入口
		void FRESH_SUB_ICON(object param)
		{
			// Order matters: InitSubIcon shows or hides icons, ChangeSubIconActive then decides
			// the parent buttons from the active counts, and RefershShow lays everything out.
			InitSubIcon();
			ChangeSubIconActive();
			RefershShow();
		}

		//初始化二级入口按钮
		void InitSubIcon()
		{
			//先把没有的隐藏
			foreach (int key in SubIconObjs.Keys)
			{
				// An id missing from both mSubIcons and iconEnterIdDic is hidden; its object stays
				// in SubIconObjs for reuse.
				if (!Global.mInterClient.mSubIcons.ContainsKey(key) &&
				    !(Global.mInterClient.iconEnterIdDic.ContainsKey(key)))
				{
					SubIconObjs[key].AFHide();
				}
			}

            //对小按钮进行处理
            foreach (int key in Global.mInterClient.mSubIcons.Keys)
            {
                GameObject iconObj;
                // An entry whose object was destroyed compares equal to null in Unity, so a new
                // instance replaces it.
                if (SubIconObjs.ContainsKey(key) && SubIconObjs[key] != null)
                {
                    iconObj = SubIconObjs[key];
                }
                else
                {
                    // The instance has no parent yet; InitButtonLogic parents it through
                    // RefreshBtn.
                    iconObj = (GameObject)MonoBehaviour.Instantiate(Data.SubIconPrefab);
                    SubIconObjs[key] = iconObj;
                }

                iconObj.AFShow();    // 显示
                int line = 0;   // 按钮行数
                if (Global.mInterClient.mSubIcons[key].nPos != 0)
                {
                    if (key == 10007)
                    {
                        // 特殊按钮不参与移动
                        line = 0;
                    }
                    else
                    {
                        line = 3; //活动入口按钮
                    }
                }
                else
                {
                    line = 0;   // 非活动按钮
                }

                int argTime = 0;
                // Without a specified countdown the button gets 0.
                if (Global.mInterClient.mSubIcons[key].nCountDownSpecified)
                    argTime = (int)Global.mInterClient.mSubIcons[key].nCountDown;
                InitButtonLogic(iconObj.GetComponent<IconButtonData>(), key, line, argTime);  //最后一个参数添加倒计时机制
            }


			//对图片小按钮进行处理
			foreach (int key in Global.mInterClient.iconEnterIdDic.Keys)
			{
				// The icon shows when at least one id in its inner dictionary is open per
				// SystemOpenUtil; the loop stops at the first open one.
				var showFlag = false;
				foreach (var subkey in Global.mInterClient.iconEnterIdDic[key].Keys)
				{
					if (SystemOpenUtil.CheckUIDOpen(subkey.ToString()))
					{
						showFlag = true;
						break;
					}
				}

				GameObject iconObj = null;
				// An existing instance is reused even to hide it, while a new instance is only
				// created when it must show, so closed icons never create objects.
				if (SubIconObjs.ContainsKey(key) && SubIconObjs[key] != null)
				{
					iconObj = SubIconObjs[key];
				}
				else if (showFlag)
				{
					iconObj = (GameObject) MonoBehaviour.Instantiate(Data.SubIconPrefab);
					SubIconObjs[key] = iconObj;
				}

				if (iconObj != null)
				{
					if (showFlag)
					{
						iconObj.AFShow(); //显示
						InitButtonLogic(iconObj.GetComponent<IconButtonData>(), key); //最后一个参数添加倒计时机制(图片小按钮就不需要这种功能了)
					}
					else
					{
						iconObj.AFHide(); //隐藏
					}
				}
			}
		}

		//对按钮进行初始化 显示及位置设为原点
		void InitButtonLogic(IconButtonData btnData, int id, int line = 0,int limittime = 0)
		{
			main_btn_configDB db = JsonDB.Get_main_btn_configDB(id);
			if (db != null)
			{
				// The name becomes GetSortName(db._pos) followed by the id; unconfigured ids get
				// "9999_" plus the id instead.
				btnData.gameObject.name = (Global.GetSortName(db._pos)) + id;

				// The passed line is overwritten by the config's _need_move, so the config decides
				// whether the button slides.
				line = db._need_move;
				RefreshBtn(db._row, btnData.transform);

				// Each id enters the red-point records once, however many times its button is
				// initialised.
				if (CheckNeedRecordRedPoint(db) && !pickUpRedPointDic.ContainsKey(id))
				{
					pickUpRedPointDic.Add(id, false);
					pickUpRedPointIDList.Add(id);
				}
			}
			//最新活动特殊处理
			else if (id == 995)
			{
				RefreshBtn(995, btnData.transform);
				line = 0;
			}
			else if (id == 1236)   //世界BOSS
			{
				line = 0;
			}
			else
			{
				LoggerHelper.Debug("找不到按钮配置：id = " + id);
				btnData.gameObject.name = "9999_" + id; //默认优先级9999
				line = 1;
				RefreshBtn(-1, btnData.transform);
			}

			// limittime is the countdown in seconds, 0 when there is none.
			btnData.Init(id, limittime);
			var btnParam = new UtilButtonParam();
			btnParam.UID = id;
			btnParam.mLine = line;
            // The first-recharge button is moved before mPos is read, so its recorded rest
            // position is this fixed spot, not its grid position.
            if (id == 10003)
            {
                DearWith_ShouChongBtnPos(btnData);  //按钮处理和数据记录处理
            }
            btnParam.mPos = btnData.transform.localPosition;
			// The indexer alone would cover both branches; either way the entry holds the new
			// parameters.
			if (buttonDic.ContainsKey(btnData))
			{
				buttonDic[btnData] = btnParam;
			}
			else
			{
				buttonDic.Add(btnData, btnParam);
			}

			if (id == 10003)
			{
                LoggerHelper.Debug("InitPos " + btnData.name + " " + btnParam.mPos + "==id-->" + id);
            }
			LoggerHelper.Debug("InitButton " + btnData.name + " " + btnParam.mPos + "==id-->" + id);
        }

        /// <summary>
        /// 处理首充按钮是否需要隐藏降落升格的问题
        /// </summary>
        private void DearWith_ShouChongBtnPos(IconButtonData btnData)
        {
            LoggerHelper.Debug("主界面首充按钮==处理首充按钮位置");
            // This fixed local position becomes the button's rest position; DownGrid's x is then
            // chosen from whether the button is active.
            btnData.transform.localPosition = new Vector3(320, -1996, 0);
            SettingDownGridPos_ShouChongTip(false);
        }

        //用于隐藏激活的按钮
        void HideButtonLogic(IconButtonData btnData, int id=0, bool showIs=false)
		{
			// The default id 0 only acts if config has a row for 0; without config the button is
			// left as it is. showIs defaults to false, so RefreshBtn does not touch activity or
			// scale.
			main_btn_configDB db = JsonDB.Get_main_btn_configDB(id);

			if (db != null)
			{
				btnData.gameObject.AFHide();
				RefreshBtn(db._row, btnData.transform, showIs);
			}

		}

		//刷新根节点
		void RefreshBtn(int row, Transform btn, bool showIs = true)
		{
			LoggerHelper.Debug("主界面按钮排序==更新按钮位置");
			// Row to parent: 0 FixGrid, 1 UpGrid, 2 DownGrid, 3 ActivityGrid, 4 SubGrid, 5
			// IconGrid, 6 MergeGrid1, 7 MergeGrid2, 995 BigNewGrid, anything else
			// Data.unconfigure.
			switch (row)
			{
				case 0:
					btn.parent = Data.FixGrid.transform;
					Data.FixGrid.Reposition();
					break;
				case 1:
					btn.parent = Data.UpGrid.transform;
					Data.UpGrid.Reposition();
					break;
				case 2:
					btn.parent = Data.DownGrid.transform;
					Data.DownGrid.Reposition();
					break;
				case 3:
					btn.parent = Data.ActivityGrid.transform;
					Data.ActivityGrid.Reposition();
					break;
				case 4:
					btn.parent = Data.SubGrid.transform;
					Data.SubGrid.Reposition();
					break;
                case 5:
                    btn.parent = Data.IconGrid.transform;
                    Data.IconGrid.Reposition();
                    break;
                // Rows 6 and 7 parent to a merge grid but call IconGrid.Reposition; the merge
                // grids are laid out by Reposition and ShowHuoDongSub.
                case 6:
                    btn.parent = Data.MergeGrid1.transform;
                    Data.IconGrid.Reposition();
                    break;
                case 7:
                    btn.parent = Data.MergeGrid2.transform;
                    Data.IconGrid.Reposition();
                    break;
                case 995:
					btn.parent = Data.BigNewGrid.transform;
					Data.BigNewGrid.Reposition();
					break;
				default:
					// Unconfigured buttons are parented without any grid layout.
					btn.parent = Data.unconfigure;
					break;
			}

			// With showIs true the button goes through AFHideShow and its scale is set to one
			// after reparenting.
			if (showIs)
			{
				btn.gameObject.AFHideShow();
				btn.localScale = Vector3.one;
			}
		}

		//地图切换引起的功能按钮切换 默认显示动画 动画时间tweenTime
		void ShowStateChange(object param)
		{
			try
			{
                // DownGrid's x is chosen from the first-recharge button's state before any slide
                // starts.
                SettingDownGridPosOther();
                HideSubIcon(999);
				var show = (bool) param;
				// lastframe stays 0, so lastIcon ends as the last qualifying button visited in
				// buttonDic.
				int lastframe = 0;
				//清空行状态  
				LineFrameDic.Clear();
				foreach (var button in buttonDic)
				{
					//排除隐藏快捷图标
					if (button.Value.mLine != 0 && button.Key.gameObject.activeSelf)
					{
						// frame is the button's index within its line and delays its start by
						// frame / 120 seconds: the third button of a line gets frame 2, about
						// 0.017 seconds.
						int frame = GetFrame(button.Value.mLine);
						if (lastframe == 0 || lastframe < frame)
						{
							lastIcon = button.Key;
						}
                        if (button.Value.UID == 10003)
                        {
                            LoggerHelper.Debug("InitPos==show-->" + show + "==" + button.Value.mPos + "==id-->" + button.Value.UID);
                        }
                        // Hidden target is the rest position moved 2000 units right; OutBack
                        // overshoots on the way in, InBack pulls back before leaving.
                        var pos = show ? button.Value.mPos : button.Value.mPos + new Vector3(2000, 0, 0);
						var easeType = show ? DG.Tweening.Ease.OutBack : DG.Tweening.Ease.InBack;
						// Coroutines need an active view; when it is inactive no tween runs and
						// the button keeps its position.
						if (Data.gameObject.activeInHierarchy)
						{
							// Stopping the previous coroutine cancels only a slide still waiting
							// on its delay; a DOTween tween already started keeps running.
							if (button.Value.twCor != null)
								Data.StopCoroutine(button.Value.twCor);
							button.Value.twCor = Data.StartCoroutine(iTweenMove(button.Key, frame, pos, easeType, show));
						}
					}
				}

				// Any state change closes the first-recharge tip.
				NeedShow = false;
			}
			catch
			{
				
			}
		}

        //地图切换引起的功能按钮切换 默认显示动画 动画时间tweenTime
        IEnumerator iTweenMove(IconButtonData icon, int frame, Vector3 toPos, DG.Tweening.Ease easeType, bool show)
        {
            yield return new WaitForSeconds(frame / 120f);
            try
            {
                // TweenStop on the button runs when the slide completes.
                icon.transform.DOLocalMove(toPos, tweenTime).SetEase(easeType).OnComplete(icon.TweenStop);
                // Only the last button schedules the follow-up, so isShowing changes once per
                // state change.
                if (icon == lastIcon && Data.gameObject.activeInHierarchy)
				{
					if (wfs != null)
						Data.StopCoroutine(wfs);
					wfs = Data.StartCoroutine(WaitRefershShow(show));
				}
            }
            catch
            {
	            // ignored
            }
        }

        IEnumerator WaitRefershShow(bool show)
        {
            // Waits the slide time plus 0.1, 0.5 seconds with the default tweenTime. With show
            // true, RefershShow then sees isShowing true and defers Reposition to the end of the
            // frame.
            yield return new WaitForSeconds(tweenTime + 0.1f);
            isShowing = show;
            if (show)
            {
                RefershShow();
            }
        }

        /// <summary>
        /// 将快捷方式入口图标分布在一行内
        /// </summary>
        /// <param name="line">行数</param>
        /// <returns></returns>
        int GetFrame(int line)
        {
            // Returns 0 on the first call for a line, then 1, 2 and so on until LineFrameDic is
            // cleared.
            if (LineFrameDic.ContainsKey(line))
            {
                LineFrameDic[line]++;
            }
            else
            {
                LineFrameDic.Add(line, 0);
            }

            return LineFrameDic[line];
        }

		/// <summary>
		/// 当前是否有非活动按钮被移动 
		/// </summary>
		void InitPos()
		{
			try
			{
				// Iterates a snapshot of buttonDic; mPos is changed through the reference held in
				// each value.
				var sc = new List<KeyValuePair<IconButtonData, UtilButtonParam>>(buttonDic);
				for (int i = 0; i < sc.Count; i++)
				{
					var button = sc[i];
					// Records every button's current local position as its rest position, except
					// the first-recharge button while parked at x >= 2000, which keeps its earlier
					// mPos.
					if (IsOtherBtn(button))
					{
						button.Value.mPos = button.Key.transform.localPosition;
                    }

                    if (button.Value.UID == 10003)
                    {
						LoggerHelper.Debug("InitPos " + button.Key.name + " " + button.Value.mPos + "==" +button.Key.transform.localPosition.x);
                    }
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 重排位置
		/// </summary>
		/// <param name="param"></param>
		void RefershShow(object param=null)
		{
            try
			{
				// When shown, layout waits for the end of the frame; when hidden it runs now.
				if (isShowing)
				{
					StartWaitRepositionCoroutine();
				}
				else
				{
					Reposition();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 排列时间间隔
		/// </summary>
		void StartWaitRepositionCoroutine()
		{
			try{
				// With the view inactive no coroutine starts and nothing is laid out.
				if (Data.gameObject.activeInHierarchy)
				{
					if (wrt != null)
						Data.StopCoroutine(wrt);
					wrt = Data.StartCoroutine(WaitReposition());
				}
			}catch{
			}
		}
		IEnumerator WaitReposition()
		{   
			// Reposition runs after the other updates of this frame.
			yield return new WaitForEndOfFrame();
			Reposition();
		}
		
		void Reposition()
		{
			try
			{
				// FixGrid and IconGrid are not laid out here.
				Data.UpGrid.Reposition();
				Data.DownGrid.Reposition();
				Data.ActivityGrid.Reposition();
				Data.BigNewGrid.Reposition();
				Data.SubGrid.Reposition();
                // 合服活动 布局
                Data.MergeGrid1.Reposition();
                Data.MergeGrid2.Reposition();

                // InitPos must run after the grid layout and before the shift below, so rest
                // positions are the laid-out ones and not the hidden ones.
                InitPos();
				if (!isShowing)
				{
					foreach (var button in buttonDic)
					{
						// When hidden, active movable buttons are pushed right: x -78 becomes
						// 1922. The x <= 0 test skips buttons already pushed and any laid out at
						// positive x.
						if (button.Value.mLine != 0 && button.Key.gameObject.activeSelf &&
						    button.Key.transform.localPosition.x <=0 )
						{
							button.Key.transform.localPosition += new Vector3(2000,0,0);
						}
					}
					
				}
				// All three panel backgrounds are resized, then every panel is closed.
				SetSubKuangSize(0);
				SetSubKuangSize(1);
				SetSubKuangSize(2);
				
				HideSubIcon(999);

				// Keeps the open tip anchored to the first-recharge button: its world position
				// converted into the view's local space, offset by (28, -280).
				if (Data.firstRechargeWindow.activeSelf)
				{
					Data.firstRechargeWindow.transform.localPosition = Data.transform.InverseTransformPoint(Data.btnShouChong.transform.position) + new Vector3(28f, -280f);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 弹出二级入口
		/// </summary>
		void ShowHuoDongSub(object param)
		{
			try
			{
				// Param 0 uses SubGrid and btnHuoDong and needs at least two children; 1 and 2 use
				// the merge grids and need at least one. childCount includes inactive children.
				var wget = Data.SubGrid;
				GameObject btn = Data.btnHuoDong.gameObject;
				int count = 1;

				var id = (int)param;
				if (id == 1)
				{
					wget = Data.MergeGrid1;
					btn = Data.btnMerge1.gameObject;
					count = 0;
				}
				if(id == 2)
				{
					wget = Data.MergeGrid2;
					btn = Data.btnMerge2.gameObject;
					count = 0;
				}

				if (wget.transform.childCount > count)
				{
					// The panel toggles. When it opens it is first put at subHidePos and
					// SetSubKuangSize then moves it to subShwoPos beside its button; when it
					// closes it is set to subShwoPos while inactive.
					Data.SubObj[id].SetActive(!Data.SubObj[id].activeSelf);
					Data.SubObj[id].transform.localPosition = Data.SubObj[id].activeSelf ? subHidePos : subShwoPos;
					if (Data.SubObj[id].activeSelf)
					{
						wget.Reposition();
						SetSubKuangSize(id);
						if (Data.gameObject.activeInHierarchy)
						{
							if (cc != null)
								Data.StopCoroutine(cc);
							// Starts the watcher that closes the panel on a click outside it.
							cc = Data.StartCoroutine(CheckClick(id, btn));
						}
					}
				}
				else
				{
					// Too few children: the panel is closed.
					HideSubIcon(id);
				}
			}
			catch
			{
			}
		}

		void SubisClicked(object param)
		{
			try
			{
				int id = (int) param;
				// Only for sub icons with nPos 0: the activity button's open effect is shown while
				// any sub icon under SubGrid still shows its own open effect, and hidden
				// otherwise.
				if (Global.mInterClient.mSubIcons.ContainsKey(id) && Global.mInterClient.mSubIcons[id].nPos == 0)
				{
					//二级入口中是否还有开启特效
					var hasEffect = false;
					foreach (var subIcon in SubIconObjs.Values)
					{
						var subData = subIcon.GetComponent<IconButtonData>();
						if (subData && subData.objOpenEffect && subData.objOpenEffect.activeSelf &&
						    subIcon.transform.parent == Data.SubGrid.transform)
						{
							hasEffect = true;
							break;
						}
					}

					var huoDongData = Data.btnHuoDong.GetComponent<IconButtonData>();
					if (huoDongData && huoDongData.objOpenEffect)
					{
						if (hasEffect)
						{
							huoDongData.objOpenEffect.AFShow();
						}
						else
						{
							huoDongData.objOpenEffect.AFHide();
						}
					}
				}

#region 首冲照片
				// Clicking the first-recharge id closes the tip.
				if (id == 10003)
				{
					NeedShow = false;
				}
#endregion
			}
			catch
			{
			}
		}
        
        /// <summary>
        /// 二级入口设置 展示及箭头
        /// </summary>
        /// <param name="type"></param>
        void SetSubKuangSize(int type)
		{
			// Sizes a panel background from the active children of its grid, four per row, then
			// moves the panel beside its button.
			try
			{
				int count = 0;
				UIGrid grid = Data.SubGrid;
				Transform tra = Data.btnHuoDong.transform;
				// The background position is reset to (322, 59) on every call.
				Data.SubKuang[type].transform.AFSetXY(322, 59);
				if (type == 1)
				{
					grid = Data.MergeGrid1;
					tra = Data.btnMerge1.transform;
				}
				if (type == 2)
				{
					grid = Data.MergeGrid2;
					tra = Data.btnMerge2.transform;
				}

				foreach (Transform child in grid.transform)
				{
					if (child.gameObject.activeSelf)
					{
						count++;
					}
				}
				// Under four icons: one row, width count * 78 + 44, so 3 icons give 278 and 0 give
				// 44. Otherwise width 382 and rows rounded up: 5 icons give 2 rows, height 2 * 90
				// + 12 = 192; 8 icons also give 2 rows.
				if (count < 4)
				{
					Data.SubKuang[type].width = count * 78 + 44;
					Data.SubKuang[type].height = 96;
				}
				else
				{
					Data.SubKuang[type].width = 382;
					int line = count / 4 + 1;
					if (count % 4 == 0)
					{
						line--;
					}
					Data.SubKuang[type].height = line * 90 + 12;
				}

				// The collider follows the new widget size; its center z is then set to 1.
				NGUITools.UpdateWidgetCollider(Data.SubKuang[type].gameObject);
				var col = Data.SubKuang[type].GetComponent<BoxCollider>();
				if (col != null)
				{
					col.center = new Vector3(col.center.x, col.center.y, 1f);
				}
				// Parenting to the button places the panel at subShwoPos relative to it;
				// reparenting through the parent property keeps the world position, so the panel
				// stays there under the view's parent.
				Data.SubObj[type].transform.parent = tra;
				Data.SubObj[type].transform.localScale = Vector3.one;
				Data.SubObj[type].transform.localPosition = subShwoPos;
				Data.SubObj[type].transform.parent = Data.transform.parent;
			}
			catch
			{
			}
		}
        
        /// <summary>
        /// 检查二级入口背景是否需要消失
        /// </summary>
        /// <param name="type"></param>
        /// <param name="button"></param>
        IEnumerator CheckClick(int type, GameObject button)
		{
			// Runs once per frame until the panel is closed by any path.
			while (Data.SubObj[type].activeSelf)
			{
				yield return 1;
				// A left mouse release or the end of a single touch counts as a click.
				if ((Input.GetMouseButtonUp(0) ||
				     Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended))
				{
					Ray ray;
					if (Input.GetMouseButtonUp(0))
					{
						ray = UICamera.currentCamera.ScreenPointToRay(Input.mousePosition);
					}
					else
					{
						ray = UICamera.currentCamera.ScreenPointToRay(Input.GetTouch(0).position);	
					}

					RaycastHit hit;
					bool clickOut = false;
					// Raycast against the NGUI layer only. A hit on anything but the panel
					// background or its own button, or no hit at all, counts as an outside click;
					// clicks on the button are left to ShowHuoDongSub's toggle.
					if (Physics.Raycast(ray, out hit, 100000000,
						1 << LayerMask.NameToLayer("NGUI")))
					{
						if (hit.collider.gameObject != Data.SubKuang[type].gameObject &&
						    hit.collider.gameObject != button)
						{
							clickOut = true;
						}
					}
					else
					{
						clickOut = true;
					}
					if (clickOut)
					{
						// The panel closes one frame later, and the loop then ends because the
						// panel is inactive.
						yield return 1;
						HideSubIcon(type);
					}
				}
			}
		}

		//隐藏二级入口
		void HideSubIcon(int type)
		{
			try
			{
				// An index inside SubObj closes that panel; any larger value, such as 999, closes
				// every panel. A negative index throws and is logged.
				if (type < Data.SubObj.Count)
				{
					Data.SubObj[type].AFHide();
					Data.SubObj[type].transform.localPosition = subHidePos;
				}
				else
				{
					for (int tp = 0; tp < Data.SubObj.Count; tp++)
					{
						Data.SubObj[tp].AFHide();
						Data.SubObj[tp].transform.localPosition = subHidePos;
					}
				}
			}
			catch (Exception e)
			{
				LoggerHelper.Error("!!!! e.Message = " + e.Message);
			}
		}
		
		//显示小菜单下的二级入口按钮
		void ChangeSubIconActive()
		{
			// Counts active children of each grid; a grid's parent button shows only when it has
			// at least one active child, and SubGrid itself hides with btnHuoDong.
			int count = 0;
			int count1 = 0;
			int count2 = 0;
			foreach (Transform child in Data.SubGrid.transform)
			{
				if (child.gameObject.activeSelf)
				{
					count++;
				}
			}
			foreach (Transform child in Data.MergeGrid1.transform)
			{
				if (child.gameObject.activeSelf)
				{
					count1++;
				}
			}
			foreach (Transform child in Data.MergeGrid2.transform)
			{
				if (child.gameObject.activeSelf)
				{
					count2++;
				}
			}
			Data.btnHuoDong.gameObject.SetActive(count > 0);
			Data.SubGrid.gameObject.SetActive(count > 0);

			Data.btnMerge1.gameObject.SetActive(count1 > 0);
			Data.btnMerge2.gameObject.SetActive(count2 > 0);
		}
		/// <summary>
		/// 记录的按钮
		/// </summary>
		private bool NeedShow
		{
			// The setter calls PlayAnim only on a real change, so repeated false assignments do
			// nothing.
			get { return _needShow; }
			set
			{
				if (_needShow != value)
				{
					_needShow = value;
					PlayAnim();
				}
			}
		}
		/// <summary>
		/// Backing field of NeedShow; write it only through the property so the tip window follows
		/// it.
		/// </summary>
		private bool _needShow;

		//等待是否需要显示首充窗口
		IEnumerator WaitNeedShow()
		{
			// The tip opens one second after the push message.
			yield return new WaitForSeconds(1f);
			NeedShow = true;
		}

		/// <summary>
		/// 首冲界面打开 点击首充按钮
		/// </summary>
		/// <param name="param"></param>
		void OpenShouChong(object param)
		{
			// The tip closes before panel 1108 opens with argument 2.
			NeedShow = false;
			SystemOpenUtil.OpenPanel(1108, 2);
		}

		/// <summary>
		/// 首冲界面关闭
		/// </summary>
		/// <param name="param"></param>
		void CloseShouChong(object param)
		{
            NeedShow = false;
		}

		/// <summary>
		/// 弹出和缩回
		/// </summary>
		void PlayAnim()
		{
			// On show, ShouChongTipData.InitObj runs before the window is anchored below the
			// first-recharge button.
			if (NeedShow)
			{
				Data.firstRechargeWindow.AFShow();
				Data.firstRechargeWindow.GetComponent<ShouChongTipData>().InitObj();
				Data.firstRechargeWindow.transform.localPosition = Data.transform.InverseTransformPoint(Data.btnShouChong.transform.position) + new Vector3(28, -280);
			}
			else
			{
				Data.firstRechargeWindow.AFHide();
			}
		}
		
		
		
		/// <summary>
		/// 小红点显示
		/// </summary>
		/// <param name="param">true时直接显示红点</param>
		void RefreshRedPoint(object param)
		{
			// While a refresh is pending, later calls are dropped with their state, so the first
			// state within the one-second wait decides.
			if (ifRefeshing) return;
			if (refreshRPCor != null)
			{
				Data.StopCoroutine(refreshRPCor);
			}
			var state = (bool) param;
			// If the view is inactive, no coroutine starts and ifRefeshing stays false.
			if (Data.gameObject.activeInHierarchy)
			{
				ifRefeshing = true;
				refreshRPCor = Data.StartCoroutine(StartRefresh_Add(state));
			}
		}
		/// <summary>
		/// Handle of the pending red-point coroutine.
		/// </summary>
		private Coroutine refreshRPCor;
		
		IEnumerator StartRefresh_Add(bool state)
		{
			// One-second wait from a cached WaitForSeconds.
			yield return WaitForSecondsCache.WaitForSeconds_1;
			RefreshRedPoint_Add(state);
			ifRefeshing = false;
		}

		/// <summary>
		/// True from the start of StartRefresh_Add until it finishes; OnLogicEnable also clears it.
		/// </summary>
		private bool ifRefeshing = false;

		/// <summary>
		/// 计算LeftButton小红点状态
		/// </summary>
		private void RefreshRedPoint_Add(bool state)
		{
			// State true shows the red point at once; otherwise it shows when any recorded flag is
			// true and hides when none is, including when no flags are recorded.
			if (state)
			{
				Data.pickUpRedPoint.AFShow();
				return;
			}
			foreach (var keys in pickUpRedPointDic.Values)
			{
				if (keys)
				{
					Data.pickUpRedPoint.AFShow();
					return;
				}
			}
			Data.pickUpRedPoint.AFHide();
		}

		/// <summary>
		/// 检测此配置是否需要记录红点
		/// </summary>
		/// <param name="db"></param>
		/// <returns></returns>
		private bool CheckNeedRecordRedPoint(main_btn_configDB db)
		{
			// Only rows 1, 2, 3, 4, 6 and 7 with _need_move 1 are recorded; rows 0 and 5 and any
			// other row never are.
			bool result = false;
			if (db._row == 1 || db._row == 2 || db._row == 3 || db._row == 4 || db._row == 6 || db._row == 7)
			{
				if (db._need_move == 1)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}


		/// <summary>
		/// 处理活动图标的消息
		/// </summary>
		private void OnBigNewChangeState(object param)
		{
			//加载新的活动
			var dict = (Dictionary<string, object>) param;
			// Keys "eventID" and "countdownSec" must hold boxed ints. The id is then removed from
			// BigNewEventDic, so a later RefreshBigNewEvent does not replay it.
			var actId = (int) dict["eventID"];
			var second = (int) dict["countdownSec"];
			if (Global.mInterClient.BigNewEventDic.ContainsKey(actId))
			{
				Global.mInterClient.BigNewEventDic.Remove(actId);
			}
			// A known event reuses its icon with the new countdown; a new one clones btnBigNew
			// under BigNewGrid, sets it up as 995, and is stored by event id.
			if (bigNewItemDic.ContainsKey(actId))
			{
				bigNewItemDic[actId].gameObject.AFShow();
				bigNewItemDic[actId].UpdateBigNewEventData(actId, second);
			} 
			else
			{
				var itemGo = Global.AddWidget<IconButtonData>(Data.BigNewGrid.transform, Data.btnBigNew.gameObject);
				
				InitButtonLogic(itemGo, 995, 3);
				itemGo.UpdateBigNewEventData(actId, second);
				bigNewItemDic.Add(actId, itemGo);
			}
            //通知位置更改
            MsgDispatch.SendMsg("DownController_ChangeRightDown2", Data.BigNewGrid.transform.childCount, false);
            // The count sent just before includes every child of BigNewGrid, hidden ones too,
            // while OnCloseBigNewEvent sends only active children.
            Data.BigNewGrid.Reposition();
			
		}
		/// <summary>
		/// 活动结束时关闭显示
		/// </summary>
		private void OnCloseBigNewEvent(object param)
		{
			// Unknown ids are ignored. Object.Destroy takes effect later in the frame, so the
			// removed icon is still a child during the count below and only its activeSelf decides
			// whether it is counted.
			var actId = (int) param;
			if (bigNewItemDic.ContainsKey(actId))
			{
				bigNewItemDic[actId].gameObject.AFHide();
				UnityEngine.Object.Destroy(bigNewItemDic[actId].gameObject);
				bigNewItemDic.Remove(actId);
				Data.BigNewGrid.Reposition();
                //通知位置更改
                var activeCount = 0;
				for (var i = 0; i < Data.BigNewGrid.transform.childCount; i++)
				{
					if (Data.BigNewGrid.transform.GetChild(i).gameObject.activeSelf)
					{
						activeCount++;
					}
				}
				MsgDispatch.SendMsg("DownController_ChangeRightDown2", activeCount, false);
			}
		}
		
		void ShowBossIcon(object param)
		{
			// True moves UpGrid and DownGrid to x -113, false to x -30.
			if ((bool) param)
			{
				Data.UpGrid.transform.AFSetX(-113);
				Data.DownGrid.transform.AFSetX(-113);
			}
			else
			{
				Data.UpGrid.transform.AFSetX(-30);
				Data.DownGrid.transform.AFSetX(-30);
			}
		}

        /// <summary>
        /// 隐藏常规按钮列表的位置   展示首冲
        /// </summary>
        private void SettingDownGridPos_ShouChongTip(object param)
        {
            // True moves DownGrid to x -279; false picks -113 while the first-recharge button is
            // active, else -30.
            if ((bool)param)
            {
                Data.DownGrid.transform.AFSetX(-279);
            }
            else
            {
                if (Data.btnShouChong.transform.gameObject.activeSelf)
                {
                    Data.DownGrid.transform.AFSetX(-113);
                }
                else
                {
                    Data.DownGrid.transform.AFSetX(-30);
                }
            }
        }

        /// <summary>
        /// 记录下移时的按钮
        /// </summary>
        /// <param name="param"></param>
        private void SettingButtonDic_ShouChongBtnPosData(object param)
        {
            // Matches buttons by the string form of their UID against param. A parked button's
            // rest x has the 2000 shift removed, so x 2078 records 78; z is always stored as 0.
            if (param != null)
            {
                foreach (var key in buttonDic)
                {
                    if (key.Key.UID.ToString() == param.ToString())
                    {
                        if (key.Key.transform.localPosition.x >= 2000)
                        {
                            key.Value.mPos = new Vector3(key.Key.transform.localPosition.x - 2000,
                                key.Key.transform.localPosition.y, 0);
                        }
                        else
                        {
                            key.Value.mPos = new Vector3(key.Key.transform.localPosition.x,
                                key.Key.transform.localPosition.y, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 检测当前按钮不是首冲按钮
        /// 且激活状态
        /// </summary>
        private bool IsOtherBtn(KeyValuePair<IconButtonData, UtilButtonParam> button)
        {
            // False only for the first-recharge button parked at x >= 2000, which keeps InitPos
            // from recording its hidden position.
            var result = true;
            if (button.Value.UID == 10003 && button.Key.transform.localPosition.x >= 2000)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 检测其他设置下移的按钮是否显示
        /// </summary>
        private void SettingDownGridPosOther(object param=null)
        {
            // Acts on the first 10003 entry found: DownGrid x -195 when the button and its
            // otherObj are both active, else -30. With no such entry DownGrid is left unchanged.
            foreach (var icon in buttonDic)
            {
                if (icon.Value.UID == 10003)
                {
                    if (icon.Key.gameObject.activeSelf && icon.Key.otherObj != null && icon.Key.otherObj.activeSelf)
                    {
                        Data.DownGrid.transform.AFSetX(-195);
                        return;
                    }
                    Data.DownGrid.transform.AFSetX(-30);
                    return;
                }
            }
        }

        /// <summary>
        /// 按钮记录数据
        /// </summary>
        private class UtilButtonParam
        {
            /// <summary>
            /// UID copies the id; mLine 0 means the button never slides; mPos is the target of the
            /// show slide, and hide adds 2000 to its x; twCor is the delayed slide coroutine for
            /// this button.
            /// </summary>
            public int UID;
            public int mLine;
            public Vector3 mPos;
            public Coroutine twCor;
        }
    }
}
