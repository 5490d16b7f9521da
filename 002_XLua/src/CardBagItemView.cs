/*
 * Draws one card entry in a scrolling card bag list. DataConfig takes the card at its index from
 * CardBagPanelView.ShowCardList, and SetInfo fills the nation icon, description, name with bag
 * count, quality background and an embedded item icon. A tap on the background or the icon sends
 * CardSelectCardItem with the card id. While alive, the view listens for item-change messages and
 * refreshes its count label. It registers in Awake and unregisters in OnDestroy, so the dispatcher
 * does not call a destroyed view.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DataLibrary;
using AllaNor;

public class CardBagItemView : NGUIScrollItemBase
{
    bool isTravel;//是否是卡包预览
    InterMsg.InterItem Info;//基础物品信息

    [UnityEngine.HideInInspector]
    private card_itemDB DB;
    public UISprite letter_spr;
    public UISprite quailtyBg_spr;
    public UILabel desc_lbl;
    public UILabel name_lbl;
    public UISprite nation_spr;
    public UnityEngine.Transform item_tf;

    [Transcode]
    public override void DataConfig(int index)
    {
        SetInfo(CardBagPanelView.ShowCardList[index]);
    }

    /// <summary>
    /// 设置模版界面
    /// </summary>
    [Transcode]
    private void SetUI()
    {
        this.nation_spr.spriteName = Global.SetCardNationIcon(DB._camp);

        // Turns escape sequences stored in the table text, such as \n, into real characters.
        this.desc_lbl.text = System.Text.RegularExpressions.Regex.Unescape(DB._desc);

        itemdefDB itemDB = JsonDB.Get_itemdefDB(DB._id);

        if (itemDB != null)
        {

            string str = "";
            int num = 1;
            // In preview mode the count is fixed at 1. Otherwise it is how many of this item the
            // bag holds, and the green suffix is added only when that count is above zero.
            if (isTravel)
            {
                num = 1;
            }
            else
            {
                num = InterMsg.InterItemDef.GetItemNumInBag(DB._id);
            }

            if (num > 0 )
            {
                str = ColorFormatHelper.GetUIColorStr(UtilUIColor.Green, true) + "x" + num;
            }
            this.name_lbl.text = itemDB._name + str;
            // The background sprite is chosen by quality plus one, so quality 2 selects
            // img_kapai3.
            this.quailtyBg_spr.spriteName = "img_kapai" + (itemDB._quality + 1);
            this.CreateItem(DB._id);
        }
        else
        {
            LoggerHelper.Info("物品表不存在key  -->  " + DB._id);
        }
    }

    /// <summary>
    /// 点击选中卡片
    /// </summary>
    /// <param name="go"></param>
    [Transcode]
    private void OnClickItemBg(UnityEngine.GameObject go)
    {
        MsgDispatch.SendMsg("CardSelectCardItem", DB._id, false);
        this.PlaySound();
    }

    /// <summary>
    /// 生成物品
    /// </summary>
    [Transcode]
    private void CreateItem(int itemId)
    {
        itemdefDB itemDB = JsonDB.Get_itemdefDB(itemId);
        if (itemDB != null)
            this.ShowLetter(itemDB._quality);

        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = this.item_tf;
        itemParam.mTypeID = itemId;
        itemParam.BgClick = (PubItemView view) =>
        {
            MsgDispatch.SendMsg("CardSelectCardItem", itemParam.mTypeID, false);
            this.PlaySound();
        };
        itemParam.ShowQualityBg = true;
        itemParam.mZipNum = 1;

        itemParam.freshNum = true;

        // An icon already built under item_tf is reused and refilled, so recycling this view for
        // another card does not stack a second icon.
        if (this.item_tf.childCount > 0)
        {
            this.item_tf.GetChild(0).GetComponent<PubItemView>().Create(itemParam);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(itemParam);
        }

    }

    /// <summary>
    /// 显示字母
    /// </summary>
    /// <param name="quality"></param>
    [Transcode]
    private void ShowLetter(int quality = 1)
    {
        this.letter_spr.spriteName = ModelManager.Instance.Get<DataLibrary.CardSystemViewData>().GetLetterName(quality);
        this.letter_spr.MakePixelPerfect();
    }

    /// <summary>
    /// 物品变化处理
    /// </summary>
    /// <param name="param"></param>
    [Transcode]
    void Process_Item_Change(object param)
    {
        // Any failure is swallowed and leaves the label unchanged, for example a missing clientmsg
        // key, a param of another type or no card assigned yet.
        try
        {
            //客户端自身修改数据发出的消息不处理
            if (((Dictionary<string, int>)param)["clientmsg"] == 1)
            {
                return;
            }

            string str = "";
            int num = 0;
            if (isTravel)
            {
                num = 1;
            }
            else
            {
                num = InterMsg.InterItemDef.GetItemNumInBag(DB._id);
            }

            if (num > 0)
            {
                str = ColorFormatHelper.GetUIColorStr(UtilUIColor.Green, true) + "x" + num;
            }
            itemdefDB itemDB = JsonDB.Get_itemdefDB(DB._id);
            this.name_lbl.text = itemDB._name + str;
        }
        catch { }
    }

    [Transcode]
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
    [Transcode]
    private void OnDestroy()
    {
        RemoveListeners();
    }

    #region AddListener

    [Transcode]
    private void AddUIListeners()
    {
        UIEventListener.Get(this.quailtyBg_spr.gameObject).onClick = this.OnClickItemBg;
    }

    [Transcode]
    private void AddListeners()
    {
        MsgDispatch.AddListener((int)MsgID.PLAYERSUC_LIST_ITEM_CHANGE_MSG, Process_Item_Change);
    }

    [Transcode]
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener((int)MsgID.PLAYERSUC_LIST_ITEM_CHANGE_MSG, Process_Item_Change);
    }

    #endregion AddListener

    #region DataProcess

    [Transcode]
    public void SetInfo(card_itemDB db, bool isTravel = false)
    {
        this.isTravel = isTravel;
        // isTravel is stored even when the card is unchanged, but the UI is rebuilt only when the
        // id differs. Switching preview mode for the same card therefore does not refresh the
        // count.
        if (DB != null && db._id == DB._id)
        {
            return;
        }
        this.DB = db;
        SetUI();
    }

    #endregion DataProcess

    #region UnityCallback

    [Transcode]
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion UnityCallback
}
