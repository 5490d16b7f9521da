/*
 * Lets the player pick a foreign country and request a princess escort to it. Awake wires the
 * buttons and registers two message handlers, and OnDestroy removes them. Start sends the data
 * request and shows the cost. UpdatePanelInfo builds one row per country from the server reply and
 * auto-selects one row. Each row's click comes back through SelectCountryItem, which stores the
 * choice that EscortClick sends.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;

public class EscortPrincessPanelView : CustomBehavior
{
    public GameObject close_go;
    public GameObject help_go;
    public UILabel cost_lbl;
    public GameObject escort_go;
    public Transform select_tf;
    public UIGrid country_grid;
    public GameObject EscortPrincessCountryItem_pref;

    /// <summary>
    /// Holds the chosen row; it stays null until a row is selected, and EscortClick sends nothing
    /// while it is null.
    /// </summary>
    private EscortPrincessCountryItemView selectCountryItem;

    #region 初始化
    void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(escort_go).onClick = EscortClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener("EscortPrincess_UpdatePanelInfo", UpdatePanelInfo);
        MsgDispatch.AddListener("EscortPrincess_EscortPrincessSelectCountryItem", SelectCountryItem);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("EscortPrincess_UpdatePanelInfo", UpdatePanelInfo);
        MsgDispatch.RemoveListener("EscortPrincess_EscortPrincessSelectCountryItem", SelectCountryItem);
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void Start()
    {
        // The rows are not built here; they appear only when the EscortPrincess_UpdatePanelInfo
        // message delivers the panel data.
        ReqCountryData();
    }

    public override void Init(object param)
    {

    }
    #endregion

    //请求数据
    void ReqCountryData()
    {
        //请求数据
        Global.mInterClient.LuaMsg("EscortPrincess", 100, "");

        // The cost label is filled from config row 1, independent of the server reply.
        EscortPrincessPublicDB baseDb = JsonDB.Get_EscortPrincessPublicDB(1);
        if (baseDb != null)
        {
            cost_lbl.text = Global.GetTip("P&E_P_P&2", baseDb._declareConsume);
        }
    }

    //刷新界面信息
    void UpdatePanelInfo(object param)
    {
        EscortPrincess.S_C_EscortPrincessPanel msg = param as EscortPrincess.S_C_EscortPrincessPanel;

        Dictionary<int, EscortPrincess.CountryInfo> dic = new Dictionary<int, EscortPrincess.CountryInfo>();
        for (int i = 0; i < msg.countryList.Count; i++)
        {
            // Indexes the reply by country id; if an id repeats, the later entry wins.
            dic[msg.countryList[i].countryId] = msg.countryList[i];
        }

        List<int> keys = JsonDB.country_baseDBDict.Keys.ToList();
        keys.Sort();

        bool selected = false;
        for (int i = 0; i < keys.Count; i++)
        {
            // The player's own nation is never listed.
            if (keys[i] == Global.mInterClient.mMainCharacter.mNation) { continue; }

            country_baseDB baseDB = JsonDB.Get_country_baseDB(keys[i]);
            if (baseDB == null) { continue; }
            if (baseDB._country_show != 1) { continue; }

            var cstrans = Global.AddWidget<EscortPrincessCountryItemView>(country_grid.transform, EscortPrincessCountryItem_pref);

            // A listed country with no entry in the reply still gets a row, initialised with null
            // data.
            EscortPrincess.CountryInfo valueInfo = null;
            if(dic.ContainsKey(keys[i]))
            {
                valueInfo = dic[keys[i]];
            }
            cstrans.InitData(baseDB, valueInfo);
            // Auto-selects the first eligible country in ascending id order. For example, with
            // nation 1 and ally 2 and keys 1 to 4, country 1 is skipped, 2 is shown but not
            // selected, and 3 is selected.
            if (!selected && baseDB._country_id != Global.mInterClient.mMainCharacter.mNation && baseDB._country_id != Global.mInterClient.mMainCharacter.mAllyNation)
            {
                cstrans.ItemClick(null);
                selected = true;
            }
            // Runs after every added row, so the grid is laid out again each time.
            country_grid.Reposition();
        }
    }

    //刷新选择国家
    void SelectCountryItem(object param)
    {
        EscortPrincessCountryItemView item = param as EscortPrincessCountryItemView;

        // A click on the row that is already selected returns early, and the marker is not moved
        // again.
        if (selectCountryItem != null && selectCountryItem == item)
        {
            return;
        }

        selectCountryItem = item;
        // The selection marker is reparented under the chosen row so it follows that row in the
        // grid.
        select_tf.transform.parent = item.transform;
        select_tf.AFReset();
    }

    #region 事件处理
    /// <summary>
    /// 关闭按钮
    /// </summary>
    /// <param name="go"></param>
    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("escortprincesspanel");
    }

    //帮助按钮
    public void HelpClick(GameObject go)
    {
        Global.ShowHelp(267);
    }

    public void EscortClick(GameObject go)
    {
        if (selectCountryItem != null)
        {
            EscortPrincess.C_S_ReqEscortPrincess msgInfo = new EscortPrincess.C_S_ReqEscortPrincess();
            // Sends the selected row's country id to the server, then closes the panel.
            msgInfo.nCountry = selectCountryItem.CountryId;
            Global.SendLuaMsg("EscortPrincess", 101, msgInfo);
            CloseClick(null);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
