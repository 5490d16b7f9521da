/*
 * Drives one attribute row of the wing wash spirit panel. InitShowInfo either fills the row with
 * an attribute's name, its value against a cap, a fill bar and a lock flag, or, when no data is
 * given, shows an empty closed-slot look. The panel logic is fetched from ModelManager on first
 * use and then cached. The id and data are stored so later clicks can use them: the unlock button
 * opens a shared confirm window whose callback asks the panel logic to open this slot, and the
 * lock toggle asks it to lock or unlock the attribute at the stored position.
 */
using UnityEngine;
using AllaNor;
using LogicLibrary;

public class WingWashSpiritRightItemView : MonoBehaviour
{

    public UISprite progressBg_spr;
    public UISprite progress_spr;
    public GameObject unLock_go;
    public GameObject unLockBtnRp_go;
    public GameObject lock_go;
    public UILabel attributeName_lbl;
    public UILabel progress_lbl;

    public UISprite itemBg_spr;

    public const string lockSpriteName1 = "img_xyxl_suo1";
    public const string lockSpriteName2 = "img_xyxl_suo2";

    /// <summary>
    /// Setting GetLockIs also swaps the lock icon, so the flag and the sprite stay in step.
    /// </summary>
    private bool lockIs = false;
    public bool GetLockIs
    {
        get { return lockIs; }
        set
        {
            lockIs = value;
            SetLockSprite(lockIs);
        }
    }

    private WingWashSpiritPanelLogic panelLogic = null;
    public WingWashSpiritPanelLogic GetPanelLogic
    {
        get
        {
            if (panelLogic == null)
            {
                panelLogic = ModelManager.Instance.Get<WingWashSpiritPanelLogic>();
            }
            return panelLogic;
        }
    }

    private WingWashSpirit.sAttribute selfData = null;
    public WingWashSpirit.sAttribute GetSelfData
    {
        get { return selfData; }
        set { selfData = value; }
    }

    private int selfId = 0;
    public int GetSelfId
    {
        get { return selfId; }
        set { selfId = value; }
    }

    #region MonoBehaviour START &ADD LISTENER/REMOVE LISTENER
    /// <summary>
    /// 添加UI监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(unLock_go).onClick = UnLockClick;
        UIEventListener.Get(lock_go).onClick = LockClick;
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    private void AddListeners()
    {


    }

    /// <summary>
    /// 删除监听
    /// </summary>
    private void RemoveListeners()
    {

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
    #endregion

    #region BUTTON EVENT
    /// <summary>
    /// Non-null data shows the lock toggle and the values; null data shows the unlock button and
    /// clears the text, the bar and the lock flag.
    /// </summary>
    public void InitShowInfo(UIScrollView uIScroll, int id, WingWashSpirit.sAttribute data = null)
    {
        GetSelfId = id;
        GetSelfData = data;
        if (data !=null)
        {
            SetLockState(false);
            attributeName_lbl.text = Global.GetTip("WingWashSpiritPanel_Tip_21", Global.GetAttributeNameWithSpace(data.key));
            // The cap from GetAttributeDownValue is both the text denominator and the fill
            // divisor. For example, value 30 with cap 120 reads as 30/120 after GetAttributeNum
            // formatting and fills 0.25 of the bar.
            progress_lbl.text = Global.GetAttributeNum(data.key, data.value) + "/" + Global.GetAttributeNum(data.key, GetPanelLogic.GetAttributeDownValue(id, data.key));
            progress_spr.fillAmount = (float)data.value / GetPanelLogic.GetAttributeDownValue(id, data.key);
            
            GetPanelLogic.MyDebug("锁定状态==bLock-->" + data.bLock);
            GetLockIs = data.bLock;

            progress_spr.spriteName = GetPanelLogic.GetRandQualityTypeIconName(id, data.key, data.value);
        }
        else
        {
            SetLockState(true);
            attributeName_lbl.text = Global.GetTip("WingWashSpiritPanel_Tip_22");
            progress_lbl.text = "";
            progress_spr.fillAmount = 0;
            GetLockIs = false;
        }
    }

    /// <summary>
    /// 锁定和解锁状态
    /// </summary>
    /// <param name="lockIs"></param>
    public void SetLockState(bool lockIs = true)
    {
        if (lockIs)
        {
            lock_go.SetActive(false);
            unLock_go.SetActive(true);
            unLockBtnRp_go.SetActive(true);
        }
        else
        {
            lock_go.SetActive(true);
            unLock_go.SetActive(false);
            unLockBtnRp_go.SetActive(false);
        }
    }

    /// <summary>
    /// 锁定属性和解锁显示
    /// </summary>
    /// <param name="lockIs"></param>
    public void SetLockSprite(bool lockIs = false)
    {
        string spriteName = "";
        if (!lockIs)
        {
            spriteName = lockSpriteName1;
        }
        else
        {
            spriteName = lockSpriteName2;
        }
        lock_go.transform.GetComponent<UISprite>().spriteName = spriteName;
    }

    //解锁
    public void UnLockClick(GameObject go)
    {
        PlaySound();
        //打开对应锁的解锁弹窗
        int itemId = 0;
        int zipNum = 0;
        string itemName = "";
        washSpiritDB washData = GetPanelLogic.GetWashSpiritDB(GetSelfId);
        if (null != washData)
        {
            // _unseal_consume is read as "itemId;count", so "2001;3" gives item 2001 and count 3
            // for the prompt. If the config row is missing, the prompt still opens with count 0
            // and an empty item name.
            itemId = AFUtil.ParseInt(washData._unseal_consume.Split(';')[0]);
            zipNum = AFUtil.ParseInt(washData._unseal_consume.Split(';')[1]);
            itemdefDB iDB = JsonDB.Get_itemdefDB(itemId);
            if (null != iDB)
            {
                itemName = iDB._name;
            }
        }

        TipParam param = new TipParam();
        param.Text = Global.GetTip("WingWashSpiritPanel_Tip_25", zipNum, itemName);
        param.TextPivot = UIWidget.Pivot.Center;
        // The unlock request is sent only when the player confirms in the shared window, through
        // UnlockConfirmClick.
        param.RCallBack = UnlockConfirmClick;
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
    }

    private void UnlockConfirmClick()
    {
        GetPanelLogic.RequestUnlockAttrPos(GetSelfId);
    }

    //锁定
    public void LockClick(GameObject go)
    {
        PlaySound();
        // The state sent is 2 while the attribute is unlocked and 1 while it is locked, together
        // with the slot id and the nPos of the stored data.
        GetPanelLogic.MyDebug("点击锁定==" + GetSelfId + "  " + (GetLockIs == false ? 2 : 1) + "  " + GetSelfData.nPos);
        GetPanelLogic.RequestLockAttr(GetSelfId, GetLockIs == false ? 2 : 1, GetSelfData.nPos);
    }
    #endregion

    #region PUBLIC METHOD
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
