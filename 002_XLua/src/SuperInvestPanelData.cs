/*
 * Drives a panel with a left column of buttons and a content area that shows one sub-panel at a
 * time. Start loads a map from button id to panel name from config, then asks the server for the
 * button list. Replies arrive through CommonLuaMsg. Assigning btInfo rebuilds the buttons and
 * requests the first button's page, and assigning Info runs ShowPanel to highlight that button,
 * open the mapped sub-panel and load its picture. Clicking a button requests its page through
 * message 200 sent to that button's Lua module. Buying asks for confirmation before starting an
 * SDK payment.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using GameActivity;
using AllaNor;
public class SuperInvestPanelData : CustomBehavior
{

    public UITexture tip_tex;
    public Transform paneParent_tf;

    /// <summary>
    /// 购买内容
    /// </summary>
    public UILabel buyBtn_lbl;

    /// <summary>
    /// 购买按钮
    /// </summary>
    public UIButton buy_btn;

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public UIButton close_btn;

    /// <summary>
    /// 左边按钮列表组件
    /// </summary>
    public UIScrollView btn_sv;

    /// <summary>
    /// 左边按钮列表父UIGrid
    /// </summary>
    public UIGrid btnParent_grid;

    /// <summary>
    /// 左边按钮列表父
    /// </summary>
    public GameObject btnItem_pref;


    /// <summary>
    /// Maps a button id, as a string, to the UI panel opened for it; filled by SetPanelInfo from
    /// config.
    /// </summary>
    private Dictionary<string, string> panelDic;
    private Dictionary<string, GameObject> BtnDic;
    /// <summary>
    /// Button instances keyed by btID, kept across rebuilds so an id already present reuses its
    /// object; btRedPoints holds each button's "redPoint" child.
    /// </summary>
    private Dictionary<int, Transform> btObjs = new Dictionary<int, Transform>();
    private Dictionary<int, Transform> btRedPoints = new Dictionary<int, Transform>();

    /// <summary>
    /// Rebuilt from each button list, holding each btID's text and Lua module name; ButtonName
    /// supplies the item name in the buy prompt.
    /// </summary>
    Dictionary<int, string> ButtonName = new Dictionary<int, string>();
    Dictionary<int, string> ButtonLua = new Dictionary<int, string>();

    string lastBtnId;   //上一个页面ID

    /// <summary>
    /// Id of the page being shown; set from each page reply in ShowPanel and on button clicks.
    /// </summary>
    int curID;

    //左边按钮滚动条
    [HideInInspector]
    public UIScrollBar BTSBar;

    /// <summary>
    /// Parsed from the first reward's coinNum in each page reply and passed to GetAmountShow for
    /// the prompt.
    /// </summary>
    private int Price;  //价格
    /// <summary>
    /// 选中按钮颜色
    /// </summary>
    public Color selectCol;

    /// <summary>
    /// 非选中按钮颜色
    /// </summary>
    public Color unSelectCol;


	/// <summary>
	/// 请求按钮列表的返回信息
	/// </summary>
	/// <value>The bt info.</value>
	private GameActivity.NotifyActivitybt _btInfo;
	/// <summary>
	/// Every assignment rebuilds the button list at once; assigning null destroys all buttons.
	/// </summary>
	private GameActivity.NotifyActivitybt btInfo
	{

		set
		{
			_btInfo = value;

			CreatLButtons();
		}
		get
		{
			return _btInfo;

		}
	}

	private GameActivity.NotifyPanelInfo _Info;

	/// <summary>
	/// Assigning runs ShowPanel immediately, and ShowPanel reads Info.nInfo without a check, so the
	/// value assigned must not be null.
	/// </summary>
	private GameActivity.NotifyPanelInfo Info
	{

		set
		{
			_Info = value;
			ShowPanel();

		}
		get
		{
			return _Info;

		}
	}

    public void BuyClick()
    {
        TipParam param = new TipParam();
        param.Title =Global.GetTip("A_U_G_P_L_10119");
        // ButtonName[curID] requires the current page id to be in the latest button list.
        param.Text = Global.GetTip("TIP_MARRY_BUY_RING_ITEM", GameSdkManager._instance.GetAmountShow(Price), ButtonName[curID]);
        // Payment starts only when the player confirms, using the goods id from the first reward's
        // coinType; ids of zero or less start nothing.
        param.RCallBack = () =>
        {
            if (Info != null && Info.rewardInfo.Count > 0) 
            {//领奖
                int goodsID = Info.rewardInfo[0].coinType.AFToInt(0);
                if (goodsID > 0)
                {
                    GameSdkManager._instance.SDK_Pay(goodsID);
                }
            }
           
        };
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
       
          

    }

    /// <summary>
    /// 关闭响应
    /// </summary>
    public void CloseClick()
    {
        UIManager.GetInstance().CloseAll();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }


    void Awake()
    {
        // Registered in Awake and removed in OnDestroy, so replies that arrive before Start still
        // reach this panel.
        MsgDispatch.AddListener(219, CommonLuaMsg);
    }

    void Start()
    {
        // Loads panelDic before the list is requested, because ShowPanel looks up every page in
        // it.
        SetPanelInfo();
		Global.mInterClient.LuaMsg("GameActivity", 100, "10075");
    }

    public void ShowPanel()
    {
        curID = Info.nInfo.nID;
        // Runs after curID is updated so the highlight follows the page that just arrived.
        ChangeLeftBtnSelectBg();

        // The buy button shows only when a reward entry with nSubID 0 has state 15. If several
        // match, the last one decides; if none match, the button stays as it was.
        for (int i = 0; i < Info.rewardInfo.Count; i++)
        {
            if (Info.rewardInfo[i].changeInfo.nSubID == 0)
            {

                buy_btn.gameObject.SetActive(Info.rewardInfo[i].changeInfo.nState == 15);
            }
        }

        // The lookup throws if the page id has no entry in the config string. The sub-panel opens
        // under paneParent_tf and receives the whole reply.
        UIManager.GetInstance().Open(panelDic[curID.ToString()], Info, 0, paneParent_tf);

        if (btInfo != null && btInfo.btList != null)
        {
            foreach (var item in btInfo.btList)
            {
                if (item.btID == curID)
                {

                    // The picture is btPic when set, otherwise the button id. For example, btID 7
                    // with no btPic loads data_CommonTexPath + "7". An empty name clears the
                    // texture instead.
                    string picName = item.btPicSpecified ? item.btPic : item.btIDSpecified ? item.btID.ToString() : "";


                    string spriteName = picName;
                    if (string.IsNullOrEmpty(spriteName))
                    {
                        UITextureManager.Instance.ClearTexture(tip_tex);
                        break;
                    }
                    UITextureParam param1 = new UITextureParam(tip_tex.gameObject);
                    param1.texturePath = AssetsManager.data_CommonTexPath + spriteName;
                    param1.texture = tip_tex;
                    param1.isMakePixelPerfect = true;
                    UITextureManager.Instance.LoadTexture(param1);
                    break;
                }


            }
        }

    }


    /// <summary>
    /// 创建左边按钮列表
    /// </summary>
    private void CreatLButtons()
    {
        ButtonName.Clear();
        ButtonLua.Clear();
        // A missing list destroys every button and red point and empties both caches, and no page
        // is requested.
        if (btInfo == null || btInfo.btList == null)
        {
            //删除已有的对象
            foreach (Transform item in btObjs.Values)
            {
                GameObject.Destroy(item.gameObject);
            }
            btObjs.Clear();
            foreach (Transform item in btRedPoints.Values)
            {
                GameObject.Destroy(item.gameObject);
            }
            btRedPoints.Clear();
            return;
        }

        int no = 0;

        NotifybtInfo autoSelectBtn = null;
        for (int i = 0; i < btInfo.btList.Count; i++)
        {
            // Duplicate btIDs overwrite the earlier text and Lua name and share a single button
            // object.
            if (ButtonName.ContainsKey(btInfo.btList[i].btID))
            {
                ButtonName[btInfo.btList[i].btID] = btInfo.btList[i].btText;
            }
            else
            {
                ButtonName.Add(btInfo.btList[i].btID, btInfo.btList[i].btText);
            }
            if (ButtonLua.ContainsKey(btInfo.btList[i].btID))
            {
                ButtonLua[btInfo.btList[i].btID] = btInfo.btList[i].strLua;
            }
            else
            {
                ButtonLua.Add(btInfo.btList[i].btID, btInfo.btList[i].strLua);
            }
            Transform item;
            if(!btObjs.TryGetValue(btInfo.btList[i].btID, out item)) //旧列表没按钮,新创建按钮并保存进按钮列表字典
            {
                item = GameObject.Instantiate(btnItem_pref).transform;

                btObjs.Add(btInfo.btList[i].btID, item);
            }

            // A red point is cached only when the button has a "redPoint" child.
            Transform redPoint_tf = Global.GetComponentInChild<Transform>(item, "redPoint");
            if (redPoint_tf)
            {
                if (btRedPoints.ContainsKey(btInfo.btList[i].btID))
                {
                    btRedPoints[btInfo.btList[i].btID] = redPoint_tf;
                }
                else
                {
                    btRedPoints.Add(btInfo.btList[i].btID, redPoint_tf);
                }
            }


            // A failure while setting up one button is logged and that button is skipped. It is
            // auto-selected only if it is the first entry and its setup got past the label
            // assignment.
            try
            {
                item.gameObject.AFShow();
                item.parent = btnParent_grid.transform;
                item.localScale = Vector3.one;
               
				// OnClickBtnItem splits this "lua_id" name on '_' to route the click, so "abc_12"
				// sends message 200 with "12" to "abc".
				item.name =btInfo.btList[i].strLua + "_"+ btInfo.btList[i].btID;
                no++;

                var title = Global.GetComponentInChild<UILabel>(item, "btnName|lbl");
                UIEventListener.Get(item.gameObject).onClick = OnClickBtnItem;


                title.text = btInfo.btList[i].btText;

                // The first entry in the list is the page requested once the rebuild finishes.
                if (i == 0)
                {
                    autoSelectBtn = btInfo.btList[i];
                }
            }
            catch
            {
                LoggerHelper.Info("Creat Button Error!!!");
            }

        }

        //重排列表
        StartCoroutine(ResetBTScroll());

        // Passing null refreshes every cached red point.
        OnUpdateRedPoint(null);


        if (autoSelectBtn != null)
        {
            // Asks the first button's Lua module for its page; the reply comes back as talk 2 and
            // sets Info.
            SendMsg(autoSelectBtn.strLua, 200, autoSelectBtn.btID.ToString());
            autoSelectBtn = null;
        }
    }

    void SendMsg(string lua, int msgid, string data = "")
    {
        Global.mInterClient.LuaMsg(lua, msgid, data);
    }

    /// <summary>
    /// Waits on a cached yield before Reposition, then sets the scroll bar. BTSBar is hidden in the
    /// inspector but must be assigned before this runs.
    /// </summary>
    IEnumerator ResetBTScroll()
    {
        yield return WaitForSecondsCache.WaitForSeconds_03;

        btnParent_grid.Reposition();
        BTSBar.value = 0.01f;
    }

	//--------红点设置-----------------------
	void OnUpdateRedPoint(object param = null)
    {
        // Null or -1 refreshes every red point; any other int refreshes only that id, if it is
        // cached. A param that is not an int throws on the cast.
        if (param == null || (int)param == -1)
        {
            foreach (var item in btRedPoints)
            {
                item.Value.gameObject.SetActive(RedPointTipsData.HasRedPoint(item.Key));
			}
		}
        else
        {
            Transform tf;
            if (btRedPoints.TryGetValue((int)param, out tf))
            {
                tf.gameObject.SetActive(RedPointTipsData.HasRedPoint((int)param));
            }
        }
	}

    void SetPanelInfo()
    {
        panelDic = new Dictionary<string, string>();

        // The config value has the form "12;panelA|13;panelB", which gives
        // {"12":"panelA","13":"panelB"}. A repeated id or a group without ';' throws.
        global_configDB db = JsonDB.Get_global_configDB("SUPINVERPANEL_INFO");
        string[] infoGroup = db._var.Split('|');
        for (int i = 0; i < infoGroup.Length; i++)
        {
            string[] str = infoGroup[i].Split(';');
            panelDic.Add(str[0], str[1]);
        }
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(219, CommonLuaMsg);
    }

    /// <summary>
    /// 改变按钮列表选中状态
    /// </summary>
    void ChangeLeftBtnSelectBg()
    {
        // When curID has no button, every button keeps its current style.
        if (btObjs.ContainsKey(curID))
        {
            foreach (var item in btObjs)
            {
                UISprite btn_spr = Global.GetComponentInChild<UISprite>(item.Value, "btn|spr");
                UILabel btnName_lbl = Global.GetComponentInChild<UILabel>(item.Value, "btnName|lbl");

                if (btn_spr != null && btnName_lbl != null)
                {
                    // Alpha 1 marks the selected button, and OnClickBtnItem checks it to ignore
                    // clicks on the page already shown.
                    if (item.Key == curID)
                    {
                        btn_spr.alpha = 1;
                        btnName_lbl.color = selectCol;
                    }
                    else
                    {
                        btn_spr.alpha = 0.08f;
                        btnName_lbl.color = unSelectCol;
                    }
                }
            }
        }
    }

	private void CommonLuaMsg(object param)
	{
		GameActivity.NotifyActivityChange noti;
		Dictionary<object, object> dic = (Dictionary<object, object>)param;
		// Only window 61 is handled, and talkid is read only for that window.
		int windowId = (int)dic["windowid"];
		System.IO.Stream stream = (System.IO.Stream)dic["msg"];

		if (windowId == 61)
		{
			int talkid = (int)dic["talkid"];

			switch (talkid)
			{
				// Talk 1 is the button list; its setter rebuilds the column.
				case 1:
					if (Global.ProtoDeserialize<GameActivity.NotifyActivitybt>(stream) != null)
						btInfo = Global.ProtoDeserialize<GameActivity.NotifyActivitybt>(stream);
					break;
				case 2:
					// Talk 2 is a page; the setter shows the panel before the label and price
					// update. int.Parse throws on non-numeric coinNum.
					Info = Global.ProtoDeserialize<GameActivity.NotifyPanelInfo>(stream);
                    buyBtn_lbl.text = Info.nInfo.coinString;
                    Price = int.Parse(Info.rewardInfo[0].coinNum);
					break;
				case 3:

					break;

			    case 4:
					// Talk 4 affects only subitem 1: state 0 shows the buy button, any other state
					// hides it.
					noti =Global.ProtoDeserialize<GameActivity.NotifyActivityChange>(stream);
					if (noti.nSubID == 1)
					{
						if (noti.nState == 0)
							buy_btn.gameObject.SetActive(true);
						else buy_btn.gameObject.SetActive(false);
					}
					break;

			}
		}
	}

    /// <summary>
    /// Builds a button parented directly to the grid, named by btID alone, with its red point set
    /// from RedPointTipsData; it is not recorded in btObjs or btRedPoints.
    /// </summary>
    void CreatBtnItem(NotifybtInfo info)
    {
        UILabel title_lbl;
        UISprite sprite_spr;

        GameObject item = GameObject.Instantiate(btnItem_pref, btnParent_grid.transform);
        title_lbl = item.transform.Find("btnName|lbl").GetComponent<UILabel>();
        sprite_spr = item.transform.Find("btn|spr").GetComponent<UISprite>();
        item.transform.Find("redPoint").gameObject.SetActive(RedPointTipsData.HasRedPoint(info.btID));

        item.name = info.btID.ToString();
        title_lbl.text = info.btText;

        UIEventListener.Get(item).onClick = OnClickBtnItem;
    }

    void OnClickBtnItem(GameObject go)
    {
        // Clicking the button already selected, which has alpha 1, sends nothing.
        if (Global.GetComponentInChild<UISprite>(go.transform, "btn|spr").alpha == 1)
        {
            return;
        }

        string[] strs= go.name.Split('_');
        if (strs.Length > 1)
        {
            // curID changes here right away, and ShowPanel sets it again from the page reply.
            curID = int.Parse(strs[1]);
            Global.mInterClient.LuaMsg(strs[0], 200, curID.ToString());
        }
    }
}
