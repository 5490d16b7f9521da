/*
 * Shows resources the player can retrieve and opens a panel to claim them. Awake collects
 * activity-window table rows with ids 400 to 499, subscribes to message 219 and sends request 100.
 * Replies for window 5 arrive in CommonLuaMsg. A talk-2 reply fills the item list through the
 * CreateItem_Back coroutine, which matches reply entries to table rows and adds each row's costs
 * and parsed resource rewards into shared totals. A talk-3 reply passes the award data to the
 * ReBackPanel that ReBack_click assigned. SendMsg resets those totals before each request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Activitywindow;
using ProtoBuf;
using UnityEngine;
using AllaNor;

public class ZhaoHuiPanelData : MonoBehaviour
{
    
    public GameObject wuZhaoHui;
    
    public GameObject zhaoHui;
    
    public GameObject taskZhaoHuiItem_pref;
    
    public UIGrid m_ItemGrid;       

    
    public GameObject reBackItem_pref;
    
    private int mNeed_gold;
    
    private int mNeed_diamond;
    
    private string mAll_gold;
    
    private string mAll_diamond;

    
    private List<ActivitywindowDB> nowJsonList = new List<ActivitywindowDB>();  
    
    private List<TaskZhaoHuiItemData> zhaoHuiItems = new List<TaskZhaoHuiItemData>();    
    
    private ZhaoHuiData mZhaoHui70 = new ZhaoHuiData();
    
    private ZhaoHuiData mZhaoHui100 = new ZhaoHuiData();
    
    private bool isHaveResource = true;
    
    private GameObject rebackitem;
    
    private ReBackPanelData ReBackPanel;

    public UILabel yl_lbl;  
    
    public UILabel xy_lbl;  

    public UISprite jinbi_spr;  

    public UISprite zuanshi_spr;    

    private Coroutine CreateItem_BackCoroutine;

    
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    
    /// <summary>
    /// The table rows must be collected before the request goes out, because the reply handler
    /// matches against nowJsonList.
    /// </summary>
    void Awake()
    {
        MsgDispatch.AddListener(219, this.CommonLuaMsg);
        GetJsonType(400, 500);

        zhaoHuiItems.Clear();
        SendMsg(100, "400");
    }

    
    void OnDestroy()
    {
        MsgDispatch.RemoveListener(219, this.CommonLuaMsg);
    }

    
    /// <summary>
    /// The param must be a dictionary with boxed int "windowid" and "talkid" values and a Stream
    /// "msg". Only window 5 is handled; replies with a null stream are ignored. Deserialization
    /// errors are caught and logged, so a bad reply leaves the current view unchanged.
    /// </summary>
    void CommonLuaMsg(object param)
    {
        var data = (Dictionary<object, object>) param;
        var windowId = (int) data["windowid"];
        var talkId = (int) data["talkid"];
        var msg = (Stream) data["msg"];

        if (windowId == 5)
        {
            if (talkId == 2)
            {
                if (msg != null)
                {
                    try
                    {
                        FindBack_panel model = Global.ProtoDeserialize<Activitywindow.FindBack_panel>(msg);
                        if (model != null)
                        {
                            if (model.listFindBack.Count != 0)
                            {
                                mAll_gold = model.nNeedMoney.ToString();
                                mAll_diamond = model.nDiamond.ToString();

                                yl_lbl.text = model.nNeedMoney.ToString();
                                xy_lbl.text = model.nDiamond.ToString();

                                // A reply arriving while items are still being built stops the
                                // earlier coroutine, so two passes never fill the same item list.
                                if (CreateItem_BackCoroutine != null) StopCoroutine(CreateItem_BackCoroutine);
                                CreateItem_BackCoroutine = StartCoroutine(CreateItem_Back(model.listFindBack, nowJsonList));

                                wuZhaoHui.AFHide();
                                zhaoHui.AFShow();
                            }
                            else
                            {
                                LoggerHelper.Debug("没有可找回的资源");
                                zhaoHuiItems.Clear();
                                wuZhaoHui.AFShow();
                                zhaoHui.AFHide();
                            }
                        }
                        else
                        {
                            LoggerHelper.Debug("没有可找回的资源");
                            zhaoHuiItems.Clear();
                            wuZhaoHui.AFShow();
                            zhaoHui.AFHide();
                        }
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Error(e.Message);
                    }
                }
            }
            else if (talkId == 3)
            {
                if (msg != null)
                {
                    try
                    {
                        Activitywindow.FindBackAward model = Global.ProtoDeserialize<Activitywindow.FindBackAward>(msg);
                        if (model != null)
                        {
                            ReBackPanel.SetData(model);
                        }
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Error(e.Message);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Takes the claim type as a string: "0" calls MianFei, "1" passes the gold total and "2"
    /// passes the diamond total taken from the last talk-2 reply. Any other value still shows the
    /// panel but calls nothing on it.
    /// </summary>
    private void ReBack_click(string msg)
    {
        var type = msg;
        if (isHaveResource)
        {
            ReBackPanel = reBackItem_pref.GetComponent<ReBackPanelData>();
            
            ReBackPanel.gameObject.SetActive(true);
            switch (type)
            {
                case "0":
                    ReBackPanel.MianFei();
                    break;
                case "1":
                    ReBackPanel.JinBi(mAll_gold);
                    break;
                case "2":
                    ReBackPanel.ZhuanShi(mAll_diamond);
                    break;
            }
        }
        else
        {
            Global.Alert(Global.GetTip("Z_H_P_D_11401"));
        }
    }
    
    /// <summary>
    /// For reply entry i, every table row with the same id fills an item. When zhaoHuiItems holds
    /// fewer than i + 1 items, a new one is instantiated under the grid and appended; otherwise
    /// slot i is reused and shown. Each match adds the row's gold and diamond costs and its
    /// resource strings into the running totals.
    /// </summary>
    IEnumerator CreateItem_Back(List<FindBackData> FindBackList, List<ActivitywindowDB> nowJsonList)
    {
        LoggerHelper.Debug("FindBackList长度" + FindBackList.Count);
        LoggerHelper.Debug("nowJsonList长度" + nowJsonList.Count);

        for (int i = 0; i < FindBackList.Count; i++)
        {
            foreach (var item in nowJsonList)
            {
                if (FindBackList[i].nId == item._id)
                {
                    TaskZhaoHuiItemData zhaoHuiItemData = null;
                    if (zhaoHuiItems.Count < (i + 1))
                    {
                        GameObject zhaoHuiItem = Instantiate(taskZhaoHuiItem_pref);
                        zhaoHuiItem.transform.parent = m_ItemGrid.transform;
                        zhaoHuiItem.transform.localScale = Vector3.one;
                        zhaoHuiItem.transform.localPosition = Vector3.zero;
                        zhaoHuiItemData = zhaoHuiItem.GetComponent<TaskZhaoHuiItemData>();
                        zhaoHuiItems.Add(zhaoHuiItemData);
                    }
                    else
                    {
                        zhaoHuiItemData = zhaoHuiItems[i];
                        zhaoHuiItemData.gameObject.AFShow();
                    }

                    zhaoHuiItemData.GetData(item, FindBackList[i]);

                    mNeed_gold += item._need_gold;
                    mNeed_diamond += item._need_diamond;

                    Dictionary<string, string> data = new Dictionary<string, string>();
                    data.Add("perc_70_resource", item._perc_70_resource);
                    data.Add("perc_100_resource", item._perc_100_resource);
                    GetData(data);
                    m_ItemGrid.Reposition();
                }
                UIManager.GetInstance().ChangeInternalLayer(m_ItemGrid.gameObject, 20);
            }

            // Building pauses one frame after indexes 3, 6, 9 and so on, spreading the work of
            // long lists over several frames.
            if (i != 0 && i % 3 == 0)
            {
                yield return null;
            }
        }
        
        // Items left over from an earlier, longer reply are hidden rather than destroyed, so later
        // replies can reuse them.
        for (int i = FindBackList.Count; i < zhaoHuiItems.Count; i++)
        {
            zhaoHuiItems[i].gameObject.AFHide();
        }
        m_ItemGrid.Reposition();
    }

    
    /// <summary>
    /// Each value is split on '|' into entries and each entry on '#' into a type code and an
    /// amount. The key decides which totals object receives them. For example,
    /// "19001#500|19011#200" under "perc_70_resource" adds 500 and 200 into two fields of
    /// mZhaoHui70.
    /// </summary>
    void GetData(Dictionary<string, string> data)
    {
        foreach (var pair in data)
        {
            var nValues = pair.Value.Split('|');
            for (int i = 0; i < nValues.Length; i++)
            {
                var temList = nValues[i].Split('#');
                if (temList.Length == 0) continue;

                switch (pair.Key)
                {
                    case "perc_70_resource":
                        SetZhaoHuiData(mZhaoHui70, temList);
                        break;
                    case "perc_100_resource":
                        SetZhaoHuiData(mZhaoHui100, temList);
                        break;
                }
            }
        }
    }

    
    /// <summary>
    /// The code in the first element picks the field that the parsed second element is added to;
    /// unrecognized codes are ignored. Values add up across calls until Clear runs.
    /// </summary>
    void SetZhaoHuiData(ZhaoHuiData data, string[] DataArr)
    {
        var typeStr = DataArr[0];
        switch (typeStr)
        {
            case "19000":
                data.mReback_YongWu += AFUtil.ParseInt(DataArr[1], 0);
                break;
            case "19001":
                data.mReback_Exp += AFUtil.ParseInt(DataArr[1], 0);
                break;
            case "19007":
                data.mReback_RongYu += AFUtil.ParseInt(DataArr[1], 0);
                break;
            case "19011":
                data.mReback_Gold += AFUtil.ParseInt(DataArr[1], 0);
                break;
        }
    }


    
    /// <summary>
    /// The range is half-open: ids 400 to 499 pass for the arguments used in Awake. Rows are
    /// appended without clearing, so each call adds its matches again.
    /// </summary>
    void GetJsonType(int startID, int EndID)
    {
        foreach (var item in JsonDB.ActivitywindowDBDict.Values)
        {
            if (startID <= item._id && item._id < EndID)
            {
                nowJsonList.Add(item);
            }
        }
    }

    
    /// <summary>
    /// The cost and resource totals are zeroed before each request, because CreateItem_Back only
    /// adds to them. Without this, a second reply would add onto the first reply's figures.
    /// </summary>
    void SendMsg(int id, string msg)
    {
        mNeed_gold = 0;
        mNeed_diamond = 0;
        mZhaoHui70.Clear();
        mZhaoHui100.Clear();

        Global.mInterClient.LuaMsg("activitywindow", id, msg);
    }
    
    /// <summary>
    /// Holds per-category reward sums for one recovery tier, filled by SetZhaoHuiData and reset by
    /// Clear.
    /// </summary>
    public class ZhaoHuiData
    {
        public int mReback_YongWu;
        public int mReback_RongYu;
        public int mReback_Exp;
        public int mReback_Gold;

        public void Clear()
        {
            mReback_YongWu = 0;
            mReback_RongYu = 0;
            mReback_Exp = 0;
            mReback_Gold = 0;
        }
    }
}
