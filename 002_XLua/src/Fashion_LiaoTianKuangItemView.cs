/*
 * Drives one entry in a scroll list of fashion items. InitShowInfo resets the view, stores the
 * FashionData, and fills the icon, name, quality frame, star badge, worn marker and red dot from
 * that data and its fashionsystemDB record. Every later refresh reads the stored FashionData,
 * state and starLvl, so InitShowInfo has to run before the other public calls. The red dot is
 * worked out again from bag and upgrade checks when ItemChangeRedPoint arrives, or from a server
 * list through RefreshRedPoint. A click first updates the parent fashionScrollView_svView and then
 * broadcasts refreItemClickState_LiaoTianKuang with the data.
 */
using DG.Tweening;
using fashion;
using LogicLibrary;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class Fashion_LiaoTianKuangItemView : MonoBehaviour
{
    public UISprite itemQua_spr;
    public UITexture icon_tex;
    public Transform rightSelect_tf;

    public GameObject star_go;
    public UISprite starIcon_spr;
    public UILabel starLvl_lbl;

    public UISprite icon_spr;
    public UILabel itemName_lbl;
    public GameObject redPoint_go;
    public UISprite state_spr;
    public UILabel state_lbl;
    public UISprite mBg;

    public int modelId = -1;
    public int starLvl = 0;
    /// <summary>
    /// Seconds left on a timer. FixedUpdate lowers it only while state is above zero and the value
    /// is still positive, and InitDefault puts it back to -1.
    /// </summary>
    public float duringTime = -1;
    /// <summary>
    /// Copy of FashionData.nState taken in InitShowInfo. ItemChange, FixedUpdate and SetSortValue
    /// treat a value above zero as active.
    /// </summary>
    public int state = 0;
    /// <summary>
    /// Filled from the record's _show and _open_date in Init and tested by CheckNeedShow; both stay
    /// -1 until Init finds a record.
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
    /// Icon name applied last time; Init skips loading the texture again when the new name matches
    /// it.
    /// </summary>
    public string nameIcon;

    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler already set on this object's listener.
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
        // Added in Awake and removed in OnDestroy, so the subscription lasts as long as the
        // component does.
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
        // A UIDragScrollView must be on this object and fashionData must be non-null, because both
        // are dereferenced here.
        transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
        // Stored before Init because Init looks up the record through selfFashionData.nID and does
        // not use the id argument.
        selfFashionData = fashionData;
        state = fashionData.nState;
        Init(id, activeState);
        RefreshItemInfo(fashionData);
        RefreshWearState(fashionData);
        // Runs last because the upgrade check in ItemChange reads starLvl, which RefreshItemInfo
        // has just set.
        ItemChange(null);
    }

    private void FixedUpdate()
    {
        if (gameObject.activeSelf)
        {
            if (state > 0 && duringTime > 0)
            {
                // Example: with a fixed step of 0.02 s, a value of 0.01 drops to -0.01 and then
                // stops changing.
                duringTime -= Time.fixedDeltaTime;
            }
        }
    }

    private void ItemChange(object param)
    {
        fashionsystemDB fashionSystemDB = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
        // Only records with _fashionType of zero or less can show a red dot; every other record
        // hides it.
        if (fashionSystemDB != null && fashionSystemDB._fashionType <= 0)
        {
            // Inactive entry: the dot shows when the bag or currency holds item _key of the
            // activation material in the count _value.
            if (state <= 0 && fashionSystemDB != null && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(fashionSystemDB._material_id._key, fashionSystemDB._material_id._value))
            {
                GameObjectExpand.AFShow(redPoint_go);
            }
            else if (state > 0 && fashionSystemDB._time <= 0 && ModelManager.Instance.Get<FashionSystemPanelLogic>().CheckUpGradeMaterialEnough(selfFashionData.nID, starLvl))
            {
                // Active entry whose record has _time of zero or less: the dot shows when there is
                // enough upgrade material for the current starLvl.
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
        // With no record nothing below runs, so the entry keeps its earlier visibility, icon and
        // name.
        if (fashionSystemDB != null)
        {
            needLvl = fashionSystemDB._show;
            needDate = fashionSystemDB._open_date;
            //显示时间限制
            if (!CheckNeedShow())
            {
                // Failing the level or open-date check hides the whole entry and skips the icon
                // and label setup.
                GameObjectExpand.AFHide(gameObject);
                return;
            }

            GameObjectExpand.AFShow(gameObject);

            // _icon may hold several names split by '|', picked by the index job % 100 * 2 +
            // gender % 100.
            string[] res1 = StringHelper.SplitString(fashionSystemDB._icon, '|');
            string resName1 = "";
            if (res1.Length > 1)
            {
                // Example: job 3 and gender 1 give key 7. With eight names, res1[7] is used; with
                // four names, the fallback res1[1] is used.
                int key = Global.mInterClient.mMainCharacter.mJob % 100 * 2 + Global.mInterClient.mMainCharacter.mGender % 100;
                if (key < res1.Length)
                    resName1 = res1[key];
                else
                    resName1 = res1[Global.mInterClient.mMainCharacter.mGender % 100];
            }
            else
            {
                // With one name the raw _icon string is used as it is.
                resName1 = fashionSystemDB._icon;
            }

            // Uses the atlas sprite at 62x62 when the atlas has that name. Otherwise it hides the
            // sprite and shows a texture loaded from data_GoodIconPath plus the name.
            if (icon_spr.atlas != null && icon_spr.atlas.GetSprite(resName1) != null)
            {
                icon_spr.enabled = true;
                Global.SetGrey(icon_spr, !activeState);
                icon_tex.enabled = false;
                icon_spr.spriteName = resName1;
                icon_spr.SetDimensions(62, 62);
            }
            else
            {
                icon_tex.enabled = true;
                Global.SetGrey(icon_tex, !activeState);
                icon_spr.enabled = false;
                // Skips the load request when the name equals the icon applied last time.
                if (nameIcon != resName1)
                {
                    var param1 = new UITextureParam(icon_tex.gameObject)
                    {
                        texturePath = AssetsManager.data_GoodIconPath + resName1,
                        texture = icon_tex
                    };
                    UITextureManager.Instance.LoadTexture(param1, true);
                }
            }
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
        // Replaces the stored data, so later red dot and sort checks use this object.
        selfFashionData = data;
        // Greys both icon widgets for an inactive entry (nState zero or less), whichever of the
        // two is enabled.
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
        // starLvl feeds the upgrade check in ItemChange; the badge shows only for one star or
        // more.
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
        // Example: dot shown, state 2 and nID 305 give 1000 + 200 + 5 = 1205, and the name comes
        // from 9999 - 1205 = 8794. Only nID % 100 counts, so ids 105 and 205 tie on that part.
        int sortValue1 = redPoint_go.activeSelf ? 1 : 0;
        sortValue = sortValue1 * 1000 + state * 100 + selfFashionData.nID % 100;
        gameObject.name = Global.GetSortName(9999 - sortValue);
    }
    /// <summary>
    /// 获取红点数据以及判断物品是否能激活
    /// </summary>
    public void RefreshRedPoint(List<RedPointData> redPointDatas)
    {
        // Red dot from the server list. It shows for an active entry when the server count is above
        // zero, or for an inactive entry when the activation material is in the bag. If
        // this entry has no record in the list, the dot is left as it was.
        fashionsystemDB fashionSystemDB = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
        if (fashionSystemDB != null && fashionSystemDB._fashionType <= 0)
        {
            RedPointData redPointData = GetRedPointData(redPointDatas);
            if (redPointData != null)
            {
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
        // Scans in order and returns the first record whose nID matches, or null when none does;
        // the list itself must not be null.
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
            selfFashionData = data;
            // The worn marker shows only for nState 2; this call also replaces the stored
            // FashionData.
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
        // Example: a record with _open_date 7 passes once serverOpenDates reaches 7.
        if (TimerManager.serverOpenDates >= openDate)
        {
            return true;
        }
        return false;
    }
    private bool CheckLevel(int lvl)
    {
        // A requirement of zero or below fails, so a record whose _show is not above zero is
        // always hidden.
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
        // Hides the badge, dot and worn marker so a reused entry shows nothing left over from its
        // previous data.
        GameObjectExpand.AFHide(state_spr.gameObject);
        sortValue = 0;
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
        // Needs a fashionScrollView_svView above this object. It is told first, then the message
        // passes the same data to other listeners.
        transform.GetComponentInParent<fashionScrollView_svView>().RefreshItemClickState(selfFashionData);
        MsgDispatch.SendMsg("refreItemClickState_LiaoTianKuang", selfFashionData);
    }
    public void SettingClickState(bool clickState = false)
    {
        // Selected uses lableColor1 and shows the right-side marker; unselected uses lableColor2
        // and hides it.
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
