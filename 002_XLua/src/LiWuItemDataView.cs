/*
 * Shows one gift item with its bag count and the intimacy it adds, and sends the add-intimacy
 * request for the selected beauty when clicked. Init must run first to set the item id, the target
 * beauty and the owning panel; after a click, the code waits for the server reply delivered
 * through MsgDispatch. Every instance listens from Awake to OnDestroy, so a reply or item-change
 * broadcast refreshes the count and grey state of each gift on screen. A successful reply also
 * updates the beauty's cached data and the panel.
 */
using DataLibrary;
using AllaNor;

public class LiWuItemDataView : CustomBehavior
{
    public UILabel label_LiWuNum;
    public UISprite sprite_WuPIcon;
    PubItemView pubItemData;
    public int LiWuNum = 0;
    public MeiRenItemDataView curSelectItemData;
    public MeiRenPeiYangView panelData;
    //礼物道具ID
    public int WuPid = 0;
    //增加的好感值
    public int addIntimacyvalue;
    //添加监听事件
    private void Awake()
    {
        AddListeners();
    }

    //移除监听事件
    private void OnDestroy()
    {
        // Unregisters the same two handlers that Awake added, so the dispatcher no longer calls
        // into a destroyed object.
        RemoveListeners();
    }

    private void AddUIListeners()
	{
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(MeiRenViewData.AddIntiMacy, Receive_AddIntimacy);
        MsgDispatch.AddListener(1000003, NotifyItemChange);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(MeiRenViewData.AddIntiMacy, Receive_AddIntimacy);
        MsgDispatch.RemoveListener(1000003, NotifyItemChange);
    }

    public void Init(string WupId, int addNum, MeiRenPeiYangView panelData, MeiRenItemDataView meirenItem)
    {
        // int.Parse throws on a non-numeric id before anything is built, while the icon's type id
        // below uses AFToInt with a fallback of 0.
        WuPid = int.Parse(WupId);
        addIntimacyvalue = addNum;
        curSelectItemData = meirenItem;
        UtilItemParam param = new UtilItemParam();
        param.mParent = sprite_WuPIcon.gameObject.transform;
        param.mTypeID = StringExpand.AFToInt(WupId, 0);
        param.freshNum = false;
        param.ShowNumInBag = true;
        param.mAlwaysShowNum = true;
        param.ShowComparNum = false;
        param.CanClick = false;
        LiWuNum = (int)InterMsg.InterItemDef.GetItemNumInBag(WuPid);
        // A zero count greys the icon; ClickLiWuItem checks the same count before it sends
        // anything.
        if (LiWuNum > 0)
            param.IsSetGrey = false;
        else
            param.IsSetGrey = true;
        // The icon view is created once and rebuilt in place on later Init calls.
        if (pubItemData == null)
        {
            pubItemData = Global.uiMsgReceive.CreatPubItem(param);
        }
        else
            pubItemData.Create(param);
        this.panelData = panelData;
        label_LiWuNum.text = Global.GetTip("MeiRen_AddIntimacy", addIntimacyvalue);
    }

    public void SetCurSelect(MeiRenItemDataView _data)
    {
        this.curSelectItemData = _data;
    }

    public void ClickLiWuItem()
    {
        if (LiWuNum > 0)
        {
            //禁用button组件，防止在数据未接受完发送多条消息出现气泡提示多问题
            this.pubItemData.GetComponentInChildren<UIButton>().enabled = false;
            BeautySystem.C_S_AddIntimacy msg = new BeautySystem.C_S_AddIntimacy();
            msg.nBeautyId = this.curSelectItemData.mData.t_id;
            msg.bSelectAllSend = false;
            msg.nItemId = WuPid;
            Global.SendLuaMsg<BeautySystem.C_S_AddIntimacy>("BeautySystem", 102, msg);
        }
        else
        {
            // With no stock, the icon is forced grey, its button is re-enabled and rebuilt, then
            // On_Click runs on the item view, and no request is sent.
            pubItemData.itemParam.IsSetGrey = true;
            this.pubItemData.GetComponentInChildren<UIButton>().enabled = true;
            pubItemData.Create(pubItemData.itemParam);
            pubItemData.On_Click();
            return;
        }

    }

    /// <summary>
    /// 响应增加好感度
    /// </summary>
    public void Receive_AddIntimacy(object param)
    {
        BeautySystem.S_C_reqBeautyMsg data = (BeautySystem.S_C_reqBeautyMsg)param;
        // Replies are ignored while the training panel is inactive; every gift item receives the
        // same broadcast, so each one whose panel is active runs this block.
        if (this.panelData.gameObject.activeSelf == false)
            return;
        if (data.bSuccess)
        {
            panelData.ChangeproValue();
            this.curSelectItemData.mData.t_state = data.beautyList.bActivation;
            this.curSelectItemData.mData.t_lv = data.beautyList.level;
            this.curSelectItemData.mData.t_exp = data.beautyList.exp;
            this.curSelectItemData.mData.t_zhanVlue = data.beautyList.nCe;
            // The friend id list is replaced as a whole; this list is what the fate view checks to
            // mark fates unlocked.
            curSelectItemData.mData.firendList = data.beautyList.friendId;
            this.LiWuNum = (int)InterMsg.InterItemDef.GetItemNumInBag(WuPid);
            this.pubItemData.itemParam.mZipNum = this.LiWuNum;
            if (pubItemData.itemParam.mZipNum <= 0)
                pubItemData.itemParam.IsSetGrey = true;
            else
                pubItemData.itemParam.IsSetGrey = false;
            // Replaces the cached entry in meiren_list whose nBeautyId matches the reply, keeping
            // the shared list in step with mData.
            for (int i = 0;i < MeiRenViewData.meiren_list.Count;i++)
            {
                if (MeiRenViewData.meiren_list[i].nBeautyId == data.beautyList.nBeautyId)
                {
                    MeiRenViewData.meiren_list[i] = data.beautyList;
                }
            }
            this.pubItemData.Create(pubItemData.itemParam);
            curSelectItemData.Refresh();
            curSelectItemData.ClickMeiRenItem();
            panelData.ChangeproValue();
            panelData.PlayEffect();
            panelData.IsShowRed();
        }
    }
    /// <summary>
    /// 通知物品更新
    /// </summary>
    /// <param name="param"></param>
    private void NotifyItemChange(object param)
    {
        // Rebuilds the icon from the current bag count; unlike Init, it passes the count through
        // mZipNum with ShowNumInBag off and leaves CanClick unset.
        UtilItemParam utilparam = new UtilItemParam();
        utilparam.mParent = sprite_WuPIcon.gameObject.transform;
        utilparam.mTypeID = WuPid;
        utilparam.freshNum = false;
        utilparam.ShowNumInBag = false;
        utilparam.mAlwaysShowNum = true;
        utilparam.ShowComparNum = false;
        LiWuNum = (int)InterMsg.InterItemDef.GetItemNumInBag(WuPid);
        utilparam.mZipNum = LiWuNum;
        if (LiWuNum > 0)
            utilparam.IsSetGrey = false;
        else
            utilparam.IsSetGrey = true;
        if (pubItemData == null)
        {
            pubItemData = Global.uiMsgReceive.CreatPubItem(utilparam);
        }
        else
            pubItemData.Create(utilparam);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
