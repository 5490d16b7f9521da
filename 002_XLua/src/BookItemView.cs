/*
 * A list row for a skill-book style panel that shows one item, whether the player has enough of
 * it, and optional buy and background actions. SetInfo parses an "id;count" string, stores the two
 * callbacks, and hands off to SetType. SetType lays the row out for the given UtilBookType and
 * then calls CreatItem. CreatItem sets canUse, greys the row when the requirement is not met, and
 * fills the item icon. The click handlers are wired in Awake, forward to the stored callbacks, and
 * do nothing while a callback is null.
 */
using System;
using UnityEngine;
using AllaNor;

public class BookItemView : MonoBehaviour
{
    /// <summary>
    /// Filled from the first field of the string passed to SetInfo.
    /// </summary>
    [HideInInspector]
    public int itemId;

    /// <summary>
    /// 所需物品数量
    /// </summary>
    private int needNum = 0;
    /// <summary>
    /// 卷轴背包中数量
    /// </summary>
    private int zipNum = 1;
    /// <summary>
    /// 是否可用
    /// </summary>
    private bool canUse = false;

    /// <summary>
    /// 是否显示附加信息
    /// </summary>
    bool isShowCount = true;

    /// <summary>
    /// Null until SetInfo passes one in; while null, BuyClick does nothing and plays no sound.
    /// </summary>
    SkillBookDate.ClickBuyBtn ClickBuyBtn = null;
    /// <summary>
    /// While null, BgClick ignores clicks entirely, including the sound.
    /// </summary>
    SkillBookDate.ClickBg ClickBg = null;

    #region 列表界面组件
    /// <summary>
    ///  底背
    /// </summary>
    public GameObject bg_go;
    /// <summary>
    /// 物品
    /// </summary>
    public Transform item_tf;
    /// <summary>
    /// 名字
    /// </summary>
    public UILabel name_lbl;
    /// <summary>
    /// Shown for MountSkill rows and hidden for MountBlood rows.
    /// </summary>
    public GameObject other_go;
    /// <summary>
    /// 拥有
    /// </summary>
    public UILabel have_lbl;
    /// <summary>
    /// 所需价格
    /// </summary>
    public UILabel price_lbl;
    /// <summary>
    /// 价格代币
    /// </summary>
    public UISprite priceIcon_spr;
    /// <summary>
    /// 购买物件
    /// </summary>
    public GameObject buy_go;
    /// <summary>
    /// 购买按钮字体
    /// </summary>
    public UILabel buyBtn_lbl;
    public GameObject buyRp_go;
    #endregion
    /// <summary>
    /// UI类型
    /// </summary>
    private UtilBookType type;

    #region UI方法

    /// <summary>
    /// Builds the icon parameters, recomputes canUse from itemId and needNum, and greys both the
    /// icon and the whole row when the requirement fails. The name label is refreshed afterwards in
    /// either branch.
    /// </summary>
    void CreatItem(int zipNum, bool alway)
    {
        UtilItemParam up = new UtilItemParam();

        up.mParent = item_tf;
        up.mTypeID = itemId;
        up.mZipNum = zipNum;
        up.mAlwaysShowNum = alway;
        up.freshNum = true;
        up.mLocalScale = new Vector3(0.8f,0.8f,0.8f);

		// canUse is also the gate BgClick checks, so it reflects the last CreatItem call.
		canUse = CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(up.mTypeID, needNum, false, false);
        up.IsSetGrey = !canUse;
		Global.SetGreyRecursively(gameObject, !canUse);

        // The first PubItemView under item_tf is reused and refilled. The name is set in both
        // cases.
        if (item_tf.childCount > 0)
        {
            // Reuses the existing PubItemView so repeated SetInfo calls do not stack icons under
            // item_tf.
            item_tf.GetChild(0).GetComponent<PubItemView>().Create(up);
            SetItem();
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(up);
            SetItem();
        }
    }

    /// <summary>
    /// 设置名称
    /// </summary>
    void SetItem()
    {
        InterMsg.InterItemDef itemDef;
        // If the item id is not in the table, the name label keeps whatever text it had.
        if (InterClient.mItemDesp2.TryGetValue(itemId, out itemDef))
        {
            // Prefixes the quality colour and closes it with the NGUI "[-]" tag.
            name_lbl.text = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(itemDef._DB._quality), itemDef._DB._name, "[-]");
        }
    }

    void OnClickUse()
    {
        MsgDispatch.SendMsg("MountSkill_ClickBookItem", itemId);
    }

    #region 技能书界面调用
    /// <summary>
    /// 设置UI类型
    /// </summary>
    /// <param name="type"></param>
    public void SetType(UtilBookType type)
    {
        // Any other UtilBookType leaves the layout untouched and creates no icon.
        switch (type)
        {
            case UtilBookType.MountSkill:
                // Moves the name up to y=17 to make room for other_go.
                TransformExpand.AFSetY(name_lbl.transform, 17f);
                GameObjectExpand.AFShow(other_go);

                GameObjectExpand.AFHide(price_lbl.gameObject);
                // The owned count is written only when the bag holds some; otherwise have_lbl
                // keeps its previous text.
                if(InterMsg.InterItemDef.GetItemNumInBag(itemId) > 0)
                {
                    have_lbl.text = StringHelper.BuildString(Global.GetTip("A_P_D_11480"),InterMsg.InterItemDef.GetItemNumInBag(itemId));
                    GameObjectExpand.AFHide(price_lbl.gameObject);
                }
                CreatItem(0, false);
                break;
            case UtilBookType.MountBlood:
                // Stores the bag count so the icon always shows it, even when it is zero.
                zipNum = InterMsg.InterItemDef.GetItemNumInBag(itemId);
                TransformExpand.AFSetY(name_lbl.transform, 0f);
                GameObjectExpand.AFHide(other_go);
                GameObjectExpand.AFShow(buy_go);
                CreatItem(zipNum, true);
                break;
        }

    }
    #endregion
    #endregion

    #region Unity回调
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }
    #endregion

    #region MVC
    private void AddUIListeners()
    {
        // Assigning onClick replaces any earlier handler on these objects.
        UIEventListener.Get(bg_go).onClick = BgClick;
        UIEventListener.Get(buy_go).onClick = BuyClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    /// <summary>
    /// Expects str as "itemId;needNum", for example "1001;3" gives itemId 1001 and needNum 3. A
    /// missing second field or non-numeric text throws. The buy button is shown only when btnName
    /// is non-empty; otherwise its visibility is left as it was.
    /// </summary>
    public void SetInfo(UtilBookType type, string str,string btnName = null,SkillBookDate.ClickBuyBtn buyBtnCallBack = null, SkillBookDate.ClickBg bgBtnCallBack = null)
    {
        string[] strs = str.Split(new[] { ';' });

        itemId = int.Parse(strs[0]);
        needNum = int.Parse(strs[1]);
        this.type = type;
        
        if (!string.IsNullOrEmpty(btnName))
        {
            buyBtn_lbl.text = btnName;
            GameObjectExpand.AFShow(buy_go);
        }
            
        ClickBuyBtn = buyBtnCallBack;
        ClickBg = bgBtnCallBack;
        // Must come last, because CreatItem needs itemId and needNum to be set.
        SetType(type);
    }

    /// <summary>
    /// 点击背景
    /// </summary>
    /// <param name="go"></param>
    public void BgClick(GameObject go)
    {
        if (ClickBg != null)
        {
            if (canUse)
            {
                ClickBg(this);
            }
            else
            {
                Global.Alert(Global.GetTip("T_P_D_10351"));
            }
            // The sound plays whether the callback ran or the alert showed.
            PlaySound();
        }
    }

    /// <summary>
    /// 点击购买按钮
    /// </summary>
    /// <param name="go"></param>
    public void BuyClick(GameObject go)
    {
        if (ClickBuyBtn != null)
        {
            ClickBuyBtn(this);
            PlaySound();
        }
            
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
