/*
 * Drives one row of the red packet record list. InitShowInfo copies a server packet record into
 * fields, fills the labels and picture according to the packet type, and starts a countdown that
 * Update advances once per second. Each type branch looks up a config row through the cached panel
 * logic, loads the picture named by that row, and ends in SettingRedPacketState, which picks the
 * state sprite and decides whether the get button shows. Clicks on the picture or the get button
 * send messages through the panel logic with redPacketId. When the countdown reaches zero the row
 * hides itself and broadcasts DeleteRefresh so the owning list can lay itself out again.
 */
using System.Collections.Generic;
using UnityEngine;


public class RedPacketRecordItemView : MonoBehaviour
{
    public GameObject get_go;
    public UITexture redPacket_tex;
    public UISprite typeIcon_spr;                 //类型icon
    public UILabel timer_lbl;
    public UISprite state_spr;
    public UILabel zhuFuYu_lbl;                   //祝福语
    public UILabel goldNum_lbl;                   //金额
    public UISprite gold_spr;
    public UILabel redPacketName_lbl;             //红包名字
    public UILabel name_lbl;                      //玩家名字

    /// <summary>
    /// Copies of the record's fields taken in InitShowInfo. nTime holds the remaining seconds and
    /// Update lowers it, so after the first tick it no longer matches selfData.nTime.
    /// </summary>
    public int redPacketType;
    public int redPacketId;
    public int nTime;
    public bool bGet;
    public int nCfgId;
    public int totalMoney;

    /// <summary>
    /// Sprite names for state_spr chosen in SettingRedPacketState: stateName_2 when bGet is true,
    /// stateName_3 when no count remains.
    /// </summary>
    public const string stateName_1 = "img_hb_klq";
    public const string stateName_2 = "img_youbiao1";
    public const string stateName_3 = "img_hb_qgl";

    /// <summary>
    /// Type icon sprites: typeName_2 for Player packets and typeName_1 for Country packets; every
    /// other handled type hides the icon.
    /// </summary>
    public const string typeName_1 = "img_hb_bqguo";
    public const string typeName_2 = "img_hb_bqbang";

    RedPacket.sRedPacketMainInfo selfData;
    /// <summary>
    /// First entry of selfData.playerInfo, whose name fills name_lbl; it is only assigned when that
    /// list has entries.
    /// </summary>
    RedPacket.sRedPacketPlayerInfo playerInfo;
    /// <summary>
    /// Filled by GetPanelLogic on first use and reused afterwards.
    /// </summary>
    LogicLibrary.SendRedPacketPanelLogic panelLogic;

    /// <summary>
    /// Seconds gathered toward the next one-second tick; startTimer keeps Update idle until
    /// InitShowInfo has run.
    /// </summary>
    float timer = 0;
    bool startTimer = false;

    void AddUIListeners()
    {
        // Clicking the picture goes to ClickSelf and clicking get_go goes to GetClick.
        UIEventListener.Get(redPacket_tex.gameObject).onClick = ClickSelf;

        UIEventListener.Get(get_go).onClick = GetClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    void Start()
    {
        AddUIListeners();
    }

    void Update()
    {
        if (startTimer)
        {
            // When the gathered time reaches one second it is reset to zero rather than reduced by
            // one, so leftover fractions are dropped. Each tick lowers nTime by one and redraws
            // the label.
            timer += Time.deltaTime;
            if (timer >= 1)
            {
                timer = 0;
                nTime--;
                // Minutes are rounded up. nTime 125 gives 125/60 = 2 plus 1 for the 5-second
                // remainder, so 3 is shown; nTime 120 shows 2.
                UpdateTimeShow(nTime / 60, nTime % 60 > 0 ? 1 : 0);
                // At zero the timer is stopped so Update ticks no further, and the row hides and
                // notifies the panel.
                if (nTime <= 0)
                {
                    startTimer = false;
                    HideItem();
                }
            }
        }
    }

    /// <summary>
    /// 初始化显示信息
    /// </summary>
    public void InitShowInfo(UIScrollView uIScrollView, RedPacket.sRedPacketMainInfo redPacketData = null)
    {
        // The icon is cleared first because the panel reuses rows; a type with no matching case
        // would otherwise keep the icon from the row's earlier packet.
        typeIcon_spr.spriteName = "";
        // Pointing the drag helper at the list's scroll view lets a drag that starts on the
        // picture scroll the list.
        redPacket_tex.transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
        selfData = redPacketData;
        // playerInfo is only replaced when the list has entries; with an empty list it keeps its
        // current value.
        if (selfData.playerInfo.Count > 0)
        {
            playerInfo = selfData.playerInfo[0];
        }
        nTime = selfData.nTime;
        bGet = selfData.bGet;
        redPacketType = selfData.nPacketType;
        redPacketId = selfData.nPacketID;
        nCfgId = selfData.nCfgId;
        // The label is drawn here so it is already correct before the first Update tick.
        UpdateTimeShow(nTime / 60, nTime % 60 > 0 ? 1 : 0);
        startTimer = true;
        // Fills the labels, picture and state by redPacketType. A type outside the six cases
        // leaves them as they were, including the state sprite and the get button.
        SettingShowData(redPacketType);
        if (selfData != null)
        {
            totalMoney = selfData.nTotalMoney;
        }
    }

    void SettingShowData(int type = 0)
    {
        // Player and Country read the player red packet table (name from _name) and show a type
        // icon. WorldMap, System_Map and FirstCharge read the red packet table (name from
        // _typeneme). Map reads the player table but hides the icon.
        switch (type)
        {
            case (int)ENUM_MALL_SHOP_TYPE.Player:
                BangPai_RedPacket();
                break;
            case (int)ENUM_MALL_SHOP_TYPE.WorldMap:
                World_RedPacket();
                break;
            case (int)ENUM_MALL_SHOP_TYPE.Map:
                Map_RedPacket();
                break;
            case (int)ENUM_MALL_SHOP_TYPE.System_Map:
                SystemMap_RedPacket();
                break;
            case (int)ENUM_MALL_SHOP_TYPE.Country:
                Country_RedPacket();
                break;
            case (int)ENUM_MALL_SHOP_TYPE.FirstCharge:
                FirstCharge_RedPacket();
                break;
        }
    }

    /// <summary>
    /// 初始化帮派红包
    /// </summary>
    void BangPai_RedPacket()
    {
        typeIcon_spr.spriteName = typeName_2;
        typeIcon_spr.gameObject.AFShow();
        if(playerInfo != null)
        {
            name_lbl.text = StringHelper.GetShortName(playerInfo.strPlayerName);
        }

        // Config row looked up by nCfgId. When it is missing, the name, amount and picture keep
        // their current values.
        var bangPaidData = GetPanelLogic().GetPlayerRedPacketDb(nCfgId);

        if (bangPaidData != null)
        {
            redPacketName_lbl.text = bangPaidData._name;
            // The config amount is written first and then replaced by the packet's own nTotalMoney
            // whenever selfData is set.
            goldNum_lbl.text = bangPaidData._money.ToString();

            if (selfData != null)
            {
                goldNum_lbl.text = selfData.nTotalMoney.ToString();
            }
        }
        // The blessing text comes from the server record, not from config.
        zhuFuYu_lbl.text = selfData.strContent;

        if (bangPaidData != null)
        {
            UITextureParam p = new UITextureParam(redPacket_tex.gameObject);
            // The picture path is built from the config row's _pic when that row exists.
            p.texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, bangPaidData._pic);
            p.texture = redPacket_tex;
            UITextureManager.Instance.LoadTexture(p, true);
        }
        SettingRedPacketState();
    }

    void World_RedPacket()
    {
        // Follows the steps of BangPai_RedPacket, but clears name_lbl when there is no player info
        // and reads GetRed_PacketDB, whose name field is _typeneme.
        typeIcon_spr.spriteName = "";
        typeIcon_spr.gameObject.AFHide();
        if (playerInfo != null)
        {
            name_lbl.text = StringHelper.GetShortName(playerInfo.strPlayerName);
        }
        else
        {
            name_lbl.text = "";
        }

        var worldData = GetPanelLogic().GetRed_PacketDB(nCfgId);

        if (worldData != null)
        {
            redPacketName_lbl.text = worldData._typeneme;
            goldNum_lbl.text = worldData._money.ToString();
            if (selfData != null)
            {
                goldNum_lbl.text = selfData.nTotalMoney.ToString();
            }
        }
        zhuFuYu_lbl.text = selfData.strContent;

        if (worldData != null)
        {
            UITextureParam p = new UITextureParam(redPacket_tex.gameObject);
            p.texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, worldData._pic);
            p.texture = redPacket_tex;
            UITextureManager.Instance.LoadTexture(p, true);
        }
        SettingRedPacketState();
    }

    void Map_RedPacket()
    {
        // Hides the icon and clears name_lbl when there is no player info, while still reading the
        // player red packet table like BangPai_RedPacket.
        typeIcon_spr.spriteName = "";
        typeIcon_spr.gameObject.AFHide();
        if (playerInfo != null)
        {
            name_lbl.text = StringHelper.GetShortName(playerInfo.strPlayerName);
        }
        else
        {
            name_lbl.text = "";
        }

        var mapData = GetPanelLogic().GetPlayerRedPacketDb(nCfgId);

        if (mapData != null)
        {
            redPacketName_lbl.text = mapData._name;
            goldNum_lbl.text = mapData._money.ToString();
            if (selfData != null)
            {
                goldNum_lbl.text = selfData.nTotalMoney.ToString();
            }
        }
        zhuFuYu_lbl.text = selfData.strContent;

        if (mapData != null)
        {
            UITextureParam p = new UITextureParam(redPacket_tex.gameObject);
            p.texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, mapData._pic);
            p.texture = redPacket_tex;
            UITextureManager.Instance.LoadTexture(p, true);
        }
        SettingRedPacketState();
    }

    void SystemMap_RedPacket()
    {
        // Same steps as World_RedPacket; only the case that routes here differs.
        typeIcon_spr.spriteName = "";
        typeIcon_spr.gameObject.AFHide();
        if (playerInfo != null)
        {
            name_lbl.text = StringHelper.GetShortName(playerInfo.strPlayerName);
        }
        else
        {
            name_lbl.text = "";
        }

        var systemMapData = GetPanelLogic().GetRed_PacketDB(nCfgId);

        if (systemMapData != null)
        {
            redPacketName_lbl.text = systemMapData._typeneme;
            goldNum_lbl.text = systemMapData._money.ToString();
            if (selfData != null)
            {
                goldNum_lbl.text = selfData.nTotalMoney.ToString();
            }
        }
        zhuFuYu_lbl.text = selfData.strContent;

        if (systemMapData != null)
        {
            UITextureParam p = new UITextureParam(redPacket_tex.gameObject);
            p.texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, systemMapData._pic);
            p.texture = redPacket_tex;
            UITextureManager.Instance.LoadTexture(p, true);
        }
        SettingRedPacketState();
    }

    void Country_RedPacket()
    {
        // Same steps as BangPai_RedPacket, except that the icon uses typeName_1.
        typeIcon_spr.spriteName = typeName_1;
        typeIcon_spr.gameObject.AFShow();
        if (playerInfo != null)
        {
            name_lbl.text = StringHelper.GetShortName(playerInfo.strPlayerName);
        }

        var countryData = GetPanelLogic().GetPlayerRedPacketDb(nCfgId);

        if (countryData != null)
        {
            redPacketName_lbl.text = countryData._name;
            goldNum_lbl.text = countryData._money.ToString();

            if (selfData != null)
            {
                goldNum_lbl.text = selfData.nTotalMoney.ToString();
            }
        }
        zhuFuYu_lbl.text = selfData.strContent;

        if (countryData != null)
        {
            UITextureParam p = new UITextureParam(redPacket_tex.gameObject);
            p.texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, countryData._pic);
            p.texture = redPacket_tex;
            UITextureManager.Instance.LoadTexture(p, true);
        }
        SettingRedPacketState();
    }

    void FirstCharge_RedPacket()
    {
        // Same steps as World_RedPacket.
        typeIcon_spr.spriteName = "";
        typeIcon_spr.gameObject.AFHide();
        if (playerInfo != null)
        {
            name_lbl.text = StringHelper.GetShortName(playerInfo.strPlayerName);
        }
        else
        {
            name_lbl.text = "";
        }

        var firstChargeData = GetPanelLogic().GetRed_PacketDB(nCfgId);

        if (firstChargeData != null)
        {
            redPacketName_lbl.text = firstChargeData._typeneme;
            goldNum_lbl.text = firstChargeData._money.ToString();
            if (selfData != null)
            {
                goldNum_lbl.text = selfData.nTotalMoney.ToString();
            }
        }
        zhuFuYu_lbl.text = selfData.strContent;

        if (firstChargeData != null)
        {
            UITextureParam p = new UITextureParam(redPacket_tex.gameObject);
            p.texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath,firstChargeData._pic);
            p.texture = redPacket_tex;
            UITextureManager.Instance.LoadTexture(p, true);
        }
        SettingRedPacketState();
    }

    /// <summary>
    /// 设置当前状态
    /// </summary>
    void SettingRedPacketState() 
    {
        // The get button is hidden first so that only the claimable case shows it. With bGet false
        // and nRemainCount 3 there is no state sprite and the button is visible. With bGet false
        // and nRemainCount 0 the sprite is stateName_3. bGet true wins whatever the count.
        get_go.AFHide();
        if (bGet)
        {
            state_spr.spriteName = stateName_2;
        }
        else if(selfData.nRemainCount >0)
        {
            state_spr.spriteName = "";
           get_go.AFShow();
        }
        else
        {
            state_spr.spriteName = stateName_3;
        }
        // state_spr is shown in every case, even when its sprite name is empty.
        state_spr.gameObject.AFShow();
    }

    /// <summary>
    /// 更新到期时间显示
    /// </summary>
    void UpdateTimeShow(int minute =0,int otherMin = 0)
    {
        // minute + otherMin is passed as the argument to the RedPacketRecord_Timer tip text.
        timer_lbl.text = Global.GetTip("RedPacketRecord_Timer", minute + otherMin);
    }

    /// <summary>
    /// 点击红包 弹界面
    /// </summary>
    void ClickSelf(GameObject go)
    {
        //查看红包记录
        var redPacketPanelLogic = ModelManager.Instance.Get<LogicLibrary.SendRedPacketPanelLogic>();
        // When the packet is already got or has none left, message 104 is sent with a dictionary
        // keyed RedPacketID. Otherwise message 103 is sent with the bare id, the same call
        // GetClick makes.
        if (bGet || selfData.nRemainCount <= 0)
        {
            var param = new Dictionary<string, object>();
            param.Add("RedPacketID", redPacketId);
            redPacketPanelLogic.SendMsg(104, param);
        }
        else
        {
            //请求详情
            redPacketPanelLogic.SendMsg(103, redPacketId);
        }
    }

    /// <summary>
    /// 因为有重新请求网络的问题 所以直接隐藏该项
    /// </summary>
    void HideItem()
    {
        startTimer = false;
        gameObject.AFHide();
        // The panel listens for this name and repositions its grid, so the hidden row's gap
        // closes.
        AllaNor.MsgDispatch.SendMsg("DeleteRefresh");
    }

    LogicLibrary.SendRedPacketPanelLogic GetPanelLogic()
    {
        // Looked up once and cached in panelLogic.
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<LogicLibrary.SendRedPacketPanelLogic>();
        }
        return panelLogic;
    }

    public void GetClick(GameObject go)
    {
        PlaySound();
        // Sends the same 103 request as the unclaimed branch of ClickSelf, after the click sound.
        ModelManager.Instance.Get<LogicLibrary.SendRedPacketPanelLogic>().SendMsg(103, redPacketId);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
