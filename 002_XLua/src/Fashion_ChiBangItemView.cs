/*
 * Drives one cell in a scrolling list of fashion entries identified by selfFashionData.nID.
 * InitShowInfo resets the cell and stores the data. It then calls Init, which hides the cell when
 * the level or open-day gates fail and otherwise sets the icon, name and quality. RefreshItemInfo
 * sets the greying and stars, RefreshWearState sets the in-use marker, and ItemChange sets the red
 * point. Message 1000003 re-runs the red-point check for as long as the object exists, and
 * RefreshRedPoint can override it from server data. A click tells the parent
 * fashionScrollView_svView and broadcasts the selected data.
 */
using UnityEngine;
using System.Collections.Generic;
using LogicLibrary;
using AllaNor;
using DG.Tweening;
using XLua;

public class Fashion_ChiBangItemView : CustomBehavior {

    public UISprite itemQua_spr;
    public UITexture icon_tex;
    public Transform rightSelect_tf;
    public GameObject star_go;//星星标识
    public UISprite starIcon_spr;//星星标识
    public UILabel starLvl_lbl;//升星等级
    public UISprite icon_spr;
    public UILabel itemName_lbl;
    public GameObject redPoint_go;//有红点代表可以升级
    public UISprite state_spr;//使用状态
    public UILabel state_lbl;//使用状态文字显示
    public UISprite mBg;//底图

    public int modelId = -1;//模型的Id
    public int starLvl;//星星等级
    public float duringTime = -1;//限时道具的时间
    public int state;//状态，1激活，2使用中
    private int needLvl = -1;//开放等级
    private int needDate = -1;//开放日期
    private int sortValue;//排序的值
    /// <summary>
    /// Every DB lookup reads nID from here. InitShowInfo, RefreshItemInfo and RefreshWearState each
    /// overwrite it.
    /// </summary>
    private fashion.FashionData selfFashionData;

    /// <summary>
    /// Both names hold the same sprite, so selection changes only the label color and the
    /// rightSelect marker.
    /// </summary>
    private string selectBgName = "img_wupinlan_di";
    private string unSelectBgName = "img_wupinlan_di";
    public Color lableColor1;
    public Color lableColor2;

    public string nameIcon;

    void AddUIListeners()
    {//添加UI监听
        UIEventListener.Get(gameObject).onClick = ClickItemSelf;
    }

    void AddListeners()
    {//添加事件监听
        // Registered in Awake and removed in OnDestroy, so the handler lives exactly as long as
        // the object.
        MsgDispatch.AddListener(1000003, ItemChange);
    }

    void RemoveListeners()
    {   //移除事件监听
        MsgDispatch.RemoveListener(1000003, ItemChange);
    }

    void Awake()
    {
        AddListeners();
    }

    void Start()
    {
        AddUIListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 初始化物品信息
    /// </summary>
    public void InitShowInfo(UIScrollView uIScrollView = null,int id = 1, bool activeState = false,
        fashion.FashionData fashionData = null)
    {
        // The steps run in this order because InitDefault clears the state first, and Init and
        // ItemChange read selfFashionData.nID, which must already be assigned.
        InitDefault();
        transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
        selfFashionData = fashionData;
        state = fashionData.nState;
        Init(id, activeState);
        RefreshItemInfo(fashionData);
        RefreshWearState(fashionData);
        // ItemChange does not read its parameter, so null is enough to force a red-point
        // evaluation.
        ItemChange(null);
    }

    void FixedUpdate()
    {
        // Counts down only while the cell is active, activated (state > 0) and holding a positive
        // time. InitDefault sets -1, so the counter is idle until something assigns a positive
        // value.
        if (gameObject.activeSelf && state > 0 && duringTime > 0)
            duringTime -= Time.fixedDeltaTime;
    }

    /// <summary>
    /// 物品变化
    /// </summary>
    void ItemChange(object param)
    {
        // Only entries with _fashionType <= 0 can show a red point. An unactivated entry shows one
        // when the bag holds the _material_id amount. An activated entry with no time limit shows
        // one when the upgrade material for the current starLvl is enough.
        var fashionDb = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
        if (fashionDb != null && fashionDb._fashionType<=0)
        {
            if ((state <= 0) && (fashionDb != null) && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(fashionDb._material_id._key,
                fashionDb._material_id._value, false, false))
            {//下条件：没激活到激活后条件可以激活
                redPoint_go.AFShow();
                return;
            }
            else if (state > 0 && fashionDb._time <= 0 &&
                ModelManager.Instance.Get<FashionSystemPanelLogic>().CheckUpGradeMaterialEnough(selfFashionData.nID, starLvl)
                )
            {// 下条件：激活到使用或者到升星的条件
                redPoint_go.AFShow();
            }
            else
            {
                redPoint_go.AFHide();
            }
        }
        else
        {
            redPoint_go.AFHide();
        }
    }

    /// <summary>
    /// 初始化物品信息
    /// </summary>
    public void Init(int itemId, bool activeState = false)
    {
        // When the DB row is missing, nothing here changes, and the cell keeps whatever it showed
        // before.
        var fashionDb = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
        if (fashionDb != null)
        {
            needLvl = fashionDb._show;
            needDate = fashionDb._open_date;
            // A hidden cell returns before the icon and name are set, so those keep their previous
            // values.
            if (!CheckNeedShow())
            {//不满足显示条件就隐藏
                GameObjectExpand.AFHide(gameObject);
                return;
            }
            GameObjectExpand.AFShow(gameObject);//满足显示条件就显示
            // _icon may list several names separated by '|'. The index is (job % 100) * 2 + gender
            // % 100. With job 102 and gender 1 that is 2*2+1 = 5. With fewer than six entries it
            // falls back to icons[gender % 100], here icons[1].
            string[] icons = StringHelper.SplitString(fashionDb._icon, '|');
            string iconStr = "";
            if (icons.Length>1)
            {
                int index = Global.mInterClient.mMainCharacter.mJob % 100 * 2 + Global.mInterClient.mMainCharacter.mGender % 100;
                if (index < icons.Length)
                {
                    iconStr = icons[index];
                }
                else
                {
                    iconStr = icons[Global.mInterClient.mMainCharacter.mGender % 100];
                }
            }
            else
            {
                iconStr = fashionDb._icon;
            }
            DynamicIconAtlasManager._instance.SetSprite(iconStr, icon_spr);
            icon_spr.enabled = true;
            icon_tex.enabled = false;
            icon_tex.gameObject.SetActive(true);
            rightSelect_tf.gameObject.SetActive(false);
            icon_tex.gameObject.SetActive(false);
            nameIcon = iconStr;
            itemName_lbl.text = fashionDb._name;
            EquipUtil.SetItemQua(itemQua_spr, fashionDb._quality, 68);
            itemQua_spr.SetDimensions(72, 72);//设置成这个尺寸则可以显示全部的。
        }
    }

    /// <summary>
    /// 属性数据获取
    /// </summary>
    public void RefreshItemInfo(fashion.FashionData data)
    {
        if (data == null)
        {
            return;
        }
        selfFashionData = data;
        // Unactivated entries (nState <= 0) are drawn grey on both the sprite and the texture.
        if (data.nState > 0)
        {
            Global.SetGrey(icon_tex, false);
            Global.SetGrey(icon_spr, false);
        }
        else
        {
            Global.SetGrey(icon_tex, true);
            Global.SetGrey(icon_spr, true);
        }
        starLvl = data.nStar;//星星数据
        if (starLvl > 0)
        {
            starLvl_lbl.text = data.nStar.ToString();
            star_go.AFShow();
        }
        else
        {
            star_go.AFHide();
        }
    }

    void SetSortValue()
    {
        int value1 = redPoint_go.activeSelf ? 1 : 0;
        // Red point weighs 1000, state 100 and the last two digits of nID fill the rest. Example:
        // red point on, state 2, nID 10305 gives 1000 + 200 + 5 = 1205, and the name uses 9999 -
        // 1205 = 8794.
        sortValue = value1 * 1000 + state * 100 + selfFashionData.nID%100;
        gameObject.name = Global.GetSortName(9999 - sortValue);
    }

    /// <summary>
    /// 红点信息刷新
    /// </summary>
    public void RefreshRedPoint(List<fashion.RedPointData> redPointDatas)
    {
        // Activated entries rely on the server count nRPNum instead of the local upgrade check.
        // When the list has no entry for this ID and the type passes, the red point is left
        // unchanged.
        var fashionDb = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
        if (fashionDb != null && fashionDb._fashionType<=0 )
        {
            fashion.RedPointData redPointData = GetRedPointData(redPointDatas);
            if (redPointData!=null)
            {
                if (selfFashionData.nState >0 && redPointData.nRPNum > 0)
                {
                    redPoint_go.AFShow();
                    return;
                }
                else if(selfFashionData.nState<=0 && fashionDb != null && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(fashionDb._material_id._key,
                fashionDb._material_id._value, false, false))
                {
                    redPoint_go.AFShow();
                    return;
                }
                else
                {
                    redPoint_go.AFHide();
                    return;
                }
            }
        }
        else
        {
            redPoint_go.AFHide();
        }
            
    }

    public fashion.RedPointData GetRedPointData(List<fashion.RedPointData> redPointDatas)
    {
        fashion.RedPointData data = null;
        // Linear scan that returns the first entry whose nID matches, or null when none does.
        for (int i = 0; i < redPointDatas.Count; i++)
        {
            if (selfFashionData.nID == redPointDatas[i].nID)
            {
                data = redPointDatas[i];
                break;
            }
        }
        return data;
    }

    /// <summary>
    /// 更新佩戴状态
    /// </summary>
    public void RefreshWearState(fashion.FashionData data = null)
    {
        if (data != null)
        {
            selfFashionData = data;
            // The marker shows only for nState == 2, the in-use state.
            state_spr.gameObject.SetActive(data.nState == 2);
        }
        else
        {
            state_spr.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 根据开放等级和开放天数确定是否可以显示
    /// </summary>
    bool CheckNeedShow()
    {
        // Both gates must pass. Example: _show 30 with player level 25 hides the cell.
        if (CheckLevel(needLvl) && CheckOpenDate(needDate))
        {
            return true;
        }
        return false;
    }

    public int GetSortValue()
    {
        return sortValue;
    }

    /// <summary>
    /// 检测开放天数
    /// </summary>
    bool CheckOpenDate(int openDate)
    {
        // The default of -1 passes any non-negative day count.
        if (TimerManager.serverOpenDates >= openDate)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 检测等级
    /// </summary>
    bool CheckLevel(int lvl)
    {
        // A level of 0 or below always fails, so entries with _show <= 0 never display.
        if (lvl > 0 && lvl <= Global.mInterClient.mMainCharacter.mLevel)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 初始值赋值
    /// </summary>
    void InitDefault()
    {
        // Resets the per-cell values so a reused cell does not carry another entry's state.
        // selfFashionData and nameIcon are not reset here.
        modelId = -1;
        starLvl = 0;
        needLvl = -1;
        needDate = -1;
        duringTime = -1;
        state = 0;
        star_go.AFHide();
        redPoint_go.AFHide();
        state_spr.gameObject.AFHide();
        sortValue = 0;
    }
    
    /// <summary>
    /// 点击物品
    /// </summary>
    void ClickItemSelf(GameObject go)
    {
        ClickItem();
    }

    /// <summary>
    /// 点击物品
    /// </summary>
    public void ClickItem()
    {
        // The parent lookup finds the nearest fashionScrollView_svView above this cell. The same
        // data is then broadcast to other listeners.
        transform.GetComponentInParent<fashionScrollView_svView>().RefreshItemClickState(selfFashionData);
        MsgDispatch.SendMsg("refreItemClickState_ChiBang", selfFashionData);
    }

    public void SettingClickState(bool clickState = false)
    {
        if (clickState)
        {
            mBg.spriteName = selectBgName;
            itemName_lbl.color = lableColor1;
            rightSelect_tf.gameObject.AFShow();
        }
        else
        {
            mBg.spriteName = unSelectBgName;
            itemName_lbl.color = lableColor2;
            rightSelect_tf.gameObject.AFHide();
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
