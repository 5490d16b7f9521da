/*
 * Drives one entry in a scroll list of fashion items. InitShowInfo resets the view, stores the
 * FashionData, and fills the icon, name, quality frame, star badge, worn marker and red dot from
 * that data and its fashionsystemDB record. The icon always comes through DynamicIconAtlasManager
 * as a sprite; in this class icon_tex is only greyed and never loaded. The red dot is worked out
 * again from bag and upgrade checks when ItemChangeRedPoint arrives, or from a server list through
 * RefreshRedPoint. A click updates the parent fashionScrollView_svView and then broadcasts
 * refreItemClickState_TouXiang with the data.
 */
using DG.Tweening;
using fashion;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;
using LogicLibrary;

public class Fashion_TouXiangItemView : MonoBehaviour
{
    public UISprite icon_spr;
    public UISprite state_spr;

    public GameObject star_go;
    public UISprite starIcon_spr;
    public UILabel starLvl_lbl;
    public GameObject redPoint_go;
    public UILabel state_lbl;

    public UISprite itemQua_spr; //物品品质框
    public UITexture icon_tex;
    public UILabel itemName_lbl; //物品名字
    public Transform rightSelect_tf; //右边选择提示框

    public UISprite mBg;

    public int modelId = -1;
    public int starLvl = 0;
    /// <summary>
    /// Seconds left on a timer. FixedUpdate lowers it only while state is above zero and the value
    /// is positive, and InitDefault resets it to -1.
    /// </summary>
    public float duringTime = -1;
    /// <summary>
    /// Copy of FashionData.nState taken in InitShowInfo; above zero counts as active for
    /// ItemChange, FixedUpdate and SetSortValue.
    /// </summary>
    public int state = 0;
    /// <summary>
    /// Filled from _show and _open_date in Init and checked by CheckNeedShow; both stay -1 while no
    /// record is found.
    /// </summary>
    private int needLvl = -1;
    private int needDate = -1;
    private int sortValue = 0;

    private FashionData selfFashionData;

    private string selectBgName = "img_wupinlan_di";
    private string unSelectBgName = "img_wupinlan_di";
    public Color lableColor1;
    public Color lableColor2;

    /// <summary>
    /// Icon name last passed to the atlas manager.
    /// </summary>
    public string nameIcon;

    private void AddUIListeners()
    {
        UIEventListener.Get(gameObject).onClick = ClickItemSelf;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener((int)MainRedPoint.ItemChangeRedPoint, ItemChange);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener((int)MainRedPoint.ItemChangeRedPoint, ItemChange);
    }

    private void Awake()
    {
        // Paired with RemoveListeners in OnDestroy so the subscription ends with the component.
        AddListeners();
    }

    private void Start()
    {
        AddUIListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 根据传进来的数据，初始化Item
    /// </summary>
    /// <param name="uIScrollView">父级ScroolView</param>
    /// <param name="id">服务器数据id，即fashionsystemDB中的id</param>
    public void InitShowInfo(UIScrollView uIScrollView = null, int id = 1, bool activeState = false, FashionData fashionData = null)
    {
        InitDefault();
        // fashionData must be non-null and a UIDragScrollView must be on this object, because both
        // are dereferenced.
        transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
        // Stored before Init because Init looks up the record by selfFashionData.nID and does not
        // use the id argument.
        selfFashionData = fashionData;
        state = fashionData.nState;
        Init(id, activeState);
        RefreshItemInfo(fashionData);
        RefreshWearState(fashionData);
        // Last, because the upgrade check reads starLvl, which RefreshItemInfo sets.
        ItemChange(null);
    }

    private void FixedUpdate()
    {
        if (gameObject.activeSelf)
        {
            if (state > 0 && duringTime > 0)
            {
                duringTime -= Time.fixedDeltaTime;
            }
        }
    }

    private void ItemChange(object param)
    {
        fashionsystemDB fashionSystemDB = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
        // Red dot only for _fashionType of zero or less. An inactive entry needs the activation
        // material (_key, count _value); an active entry with _time of zero or less needs enough
        // upgrade material for starLvl.
        if (fashionSystemDB != null && fashionSystemDB._fashionType <= 0)
        {
            if (state <= 0 && fashionSystemDB != null && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(fashionSystemDB._material_id._key, fashionSystemDB._material_id._value))
            {
                GameObjectExpand.AFShow(redPoint_go);
            }
            else if (state > 0 && fashionSystemDB._time <= 0 && ModelManager.Instance.Get<FashionSystemPanelLogic>().CheckUpGradeMaterialEnough(selfFashionData.nID, starLvl))
            {
                GameObjectExpand.AFShow(redPoint_go);
            }
            else
            {
                GameObjectExpand.AFHide(redPoint_go);
            }
        }
        else
        {
            GameObjectExpand.AFHide(redPoint_go);
        }
    }

    /// <summary>
    /// 初始化一些默认显示
    /// </summary>
    public void Init(int itemId, bool activeState = false)
    {
        fashionsystemDB fashionSystemDB = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
        if (fashionSystemDB != null)
        {
            needLvl = fashionSystemDB._show;
            needDate = fashionSystemDB._open_date;
            //显示时间限制
            if (!CheckNeedShow())
            {
                // Failing the level or open-date check hides the entry and leaves the icon and
                // labels untouched.
                GameObjectExpand.AFHide(gameObject);
                return;
            }

            GameObjectExpand.AFShow(gameObject);


            string[] res1 = StringHelper.SplitString(fashionSystemDB._icon, '|');
            string resName1 = "";
            if (res1.Length > 1)
            {
                // Example: job 2 and gender 0 give key 4. With six names, res1[4] is used; with
                // two names, the fallback res1[0] is used.
                int key = Global.mInterClient.mMainCharacter.mJob % 100 * 2 + Global.mInterClient.mMainCharacter.mGender % 100;
                if (key < res1.Length)
                    resName1 = res1[key];
                else
                    resName1 = res1[Global.mInterClient.mMainCharacter.mGender % 100];
            }
            else
            {
                // A single name is used straight from _icon.
                resName1 = fashionSystemDB._icon;
            }
            // Sets the sprite by name with no atlas check or texture fallback, then forces the
            // icon visible.
            DynamicIconAtlasManager._instance.SetSprite(resName1, icon_spr);
            Global.SetGrey(icon_spr, !activeState);
            icon_spr.enabled = true;
            icon_spr.gameObject.SetActive(true);
            nameIcon = resName1;
            itemName_lbl.text = fashionSystemDB._name;
            EquipUtil.SetItemQua(itemQua_spr, fashionSystemDB._quality, 68);
            itemQua_spr.SetDimensions(72, 72);
        }
    }

    public void RefreshItemInfo(FashionData data)
    {
        if (data == null)
        {
            return;
        }
        // Only reads data; selfFashionData keeps what InitShowInfo stored.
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
        // Feeds the upgrade check in ItemChange; the badge shows only from one star up.
        starLvl = data.nStar;
        if (starLvl > 0)
        {
            starLvl_lbl.text = data.nStar.ToString();
            GameObjectExpand.AFShow(star_go);
        }
        else
        {
            GameObjectExpand.AFHide(star_go);
        }
    }

    /// <summary>
    /// 设置排序值
    /// </summary>
    private void SetSortValue()
    {
        // Example: no dot, state 1 and nID 42 give 0 + 100 + 42 = 142, and the name is built from
        // 9999 - 142 = 9857.
        int sortValue1 = redPoint_go.activeSelf ? 1 : 0;
        sortValue = sortValue1 * 1000 + state * 100 + selfFashionData.nID % 100;
        gameObject.name = Global.GetSortName(9999 - sortValue);
    }
    /// <summary>
    /// 获取红点数据以及判断物品是否能激活
    /// </summary>
    public void RefreshRedPoint(List<RedPointData> redPointDatas)
    {
        fashionsystemDB fashionSystemDB = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
        if (fashionSystemDB != null && fashionSystemDB._fashionType <= 0)
        {
            RedPointData redPointData = GetRedPointData(redPointDatas);
            if (redPointData != null)
            {
                // An active entry gets the dot when the server count is above zero, an inactive one
                // when the activation material is in the bag. An entry with no matching record
                // keeps its current dot.
                if (selfFashionData.nState > 0 && redPointData.nRPNum > 0)
                {
                    GameObjectExpand.AFShow(redPoint_go);
                }
                else if (selfFashionData.nState <= 0 && fashionSystemDB != null && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(fashionSystemDB._material_id._key, fashionSystemDB._material_id._value))
                {
                    GameObjectExpand.AFShow(redPoint_go);
                }
                else
                {
                    GameObjectExpand.AFHide(redPoint_go);
                }
            }
        }
        else
        {
            GameObjectExpand.AFHide(redPoint_go);
        }
    }
    /// <summary>
    /// 获取当前Item对应的对应的红点数据
    /// </summary>
    public RedPointData GetRedPointData(List<RedPointData> redPointDatas)
    {
        RedPointData redPointData = null;
        // Returns the first record with a matching nID, or null; a null list would throw.
        for (int i = 0; i < redPointDatas.Count; i++)
        {
            if (selfFashionData.nID == redPointDatas[i].nID)
            {
                redPointData = redPointDatas[i];
                break;
            }
        }
        return redPointData;
    }
    /// <summary>
    /// 刷新穿戴状态
    /// </summary>
    public void RefreshWearState(FashionData data = null)
    {
        if (data != null)
        {
            // The worn marker shows only for nState 2; the stored data is not replaced here.
            state_spr.gameObject.SetActive(data.nState == 2);
        }
        else
        {
            state_spr.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 检测该物体是否需要显示
    /// </summary>
    private bool CheckNeedShow()
    {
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
    private bool CheckOpenDate(int openDate)
    {
        // The entry opens once serverOpenDates is at least _open_date; equal values pass.
        if (TimerManager.serverOpenDates >= openDate)
        {
            return true;
        }
        return false;
    }
    private bool CheckLevel(int lvl)
    {
        // A requirement of zero or below fails, so such records never show.
        if (lvl > 0 && lvl <= Global.mInterClient.mMainCharacter.mLevel)
        {
            return true;
        }
        return false;
    }
    private void InitDefault()
    {
        modelId = -1;
        starLvl = 0;
        needLvl = -1;
        needDate = -1;
        duringTime = -1;
        state = 0;
        GameObjectExpand.AFHide(star_go);
        GameObjectExpand.AFHide(redPoint_go);
        // Clears the badge, dot and worn marker so a reused entry starts blank.
        GameObjectExpand.AFHide(state_spr.gameObject);
        sortValue = 0;
    }
    private void GoFahsionPanel()
    {

    }

    /// <summary>
    /// 点击item
    /// </summary>
    private void ClickItemSelf(GameObject go)
    {
        ClickItem();
    }

    public void ClickItem()
    {
        // Needs a fashionScrollView_svView in the parents; after it is told, the message carries
        // the same data to other listeners.
        transform.GetComponentInParent<fashionScrollView_svView>().RefreshItemClickState(selfFashionData);
        MsgDispatch.SendMsg("refreItemClickState_TouXiang", selfFashionData);
    }
    public void SettingClickState(bool clickState = false)
    {
        // Selected sets lableColor1 and shows the right marker; otherwise lableColor2 with the
        // marker hidden.
        if (clickState == true)
        {
            mBg.spriteName = selectBgName;
            itemName_lbl.color = lableColor1;
            GameObjectExpand.AFShow(rightSelect_tf.gameObject);

        }
        else
        {
            mBg.spriteName = unSelectBgName;
            itemName_lbl.color = lableColor2;
            GameObjectExpand.AFHide(rightSelect_tf.gameObject);
        }
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
