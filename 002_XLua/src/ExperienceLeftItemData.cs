/*
 * Drives one selectable entry of a list. Init stores the type, system and open level, and decides
 * from the player's level and the system-open rules whether the entry can be used. It then sets
 * the name label from a system_openDB record and shows the red point. Between Awake and OnDestroy
 * a FRESH_RED_POINT message re-reads the red point for the stored curSystemId. ItemClick either
 * alerts the stored lock tip, or moves the transform given to SetSelectedTrans under this entry
 * and broadcasts curTypeId. Each method and the constructor first hands over to its static hotfix
 * delegate when one is set.
 */
using UnityEngine;
using LogicLibrary;
using AllaNor;


public class ExperienceLeftItemData : MonoBehaviour
{
    public UISprite selectMask_spr;
    public GameObject line_go;
    public GameObject item_go;
    public GameObject redPoint_go;
    public UILabel itemName_lbl;
    public GameObject lockObj;

    /// <summary>
    /// Selection marker passed in through SetSelectedTrans; this entry counts as selected while the
    /// marker is a direct child of its transform.
    /// </summary>
    private Transform selectedTrans;
    private ExperiencePanelLogic logic;

    public int curTypeId;
    /// <summary>
    /// Kept so FreshRedPoint, which ignores its message parameter, can re-check the red point for
    /// the system that Init last stored.
    /// </summary>
    public int curSystemId;
    public int level;
    /// <summary>
    /// Written only by SetLockState; if the system_openDB record is missing it keeps its previous
    /// value, which is false before any Init.
    /// </summary>
    private bool isActive = false;
    /// <summary>
    /// Assigned only on the locked branches of SetLockState and shown by ItemClick while isActive
    /// is false.
    /// </summary>
    private string lockTip;


	#region HotFix For Data
/// <summary>
/// When a static delegate is non-null, the matching method passes this and its arguments to it and
/// returns at once, skipping the C# body.
/// </summary>
private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
private static XLua.__XLua_Gen_Delegate388 __Hotfix0_Init;
private static XLua.__XLua_Gen_Delegate388 __Hotfix0_LuaInit;
private static XLua.__XLua_Gen_Delegate4 __Hotfix0_SetRedPoint;
private static XLua.__XLua_Gen_Delegate5 __Hotfix0_FreshRedPoint;
private static XLua.__XLua_Gen_Delegate388 __Hotfix0_SetLockState;
private static XLua.__XLua_Gen_Delegate4 __Hotfix0_SetCommonMsg;
private static XLua.__XLua_Gen_Delegate56 __Hotfix0_SetOldMsg;
private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SetSelectedTrans;
private static XLua.__XLua_Gen_Delegate1 __Hotfix0_IsSelected;
private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ItemClick;
private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;
private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	#endregion

    /// <summary>
    /// The listener added here is removed in OnDestroy, so the dispatcher does not keep calling
    /// FreshRedPoint after the component is destroyed.
    /// </summary>
    void Awake ()
    {
        if (__Hotfix0_Awake != null) { __Hotfix0_Awake(this); return; }
{ 
        //数据刷新
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, FreshRedPoint);

        if (logic == null)
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
}
    }

    void OnDestroy()
    {
        if (__Hotfix0_OnDestroy != null) { __Hotfix0_OnDestroy(this); return; }

        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, FreshRedPoint);
    }

    public void Init(int typeId, int openLevel, int systemId)
    {
        if (__Hotfix0_Init != null) { __Hotfix0_Init(this, typeId, openLevel, systemId); return; }
{
        //数据加载
        level = openLevel;
        curTypeId = typeId;
        curSystemId = systemId;

        // Repeats the lookup from Awake, so logic is set even if Init runs before Awake, as it can
        // on an inactive object.
        if (logic == null)
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();

        // Hidden first; SetRedPoint at the end shows it again only if RedPointTipsData reports a
        // red point for systemId.
        redPoint_go.AFHide();

        //显示解锁状态
        SetLockState(Global.mInterClient.mMainCharacter.mLevel, openLevel, systemId);

		// The name lookup key depends on typeId: typeId 101 reads the record for systemId, while
		// typeId 200 falls through to LuaInit, which reads the record for typeId itself.
		if (typeId >= 100 && typeId <= 104)
		{
			SetCommonMsg(systemId);
		}
		else if(typeId >= 356 && typeId <= 359)
		{
			SetCommonMsg(systemId);
		}
        else if(typeId >= 1000 && typeId <= 1005)
        {
            SetCommonMsg(systemId);
        }
		else
		{
            LuaInit(typeId, openLevel, systemId);
        }

        SetRedPoint(systemId);
}
    }

    private void LuaInit(int typeId, int openLevel, int systemId)
    {
        if (__Hotfix0_LuaInit != null) { __Hotfix0_LuaInit(this, typeId, openLevel, systemId); return; }
{
        //这个功能，旧数据系统和新数据系统才会不同，所以暂时统一使用通用的接口
        //所有的模块都和通用的保持一致
        SetCommonMsg(typeId);
     }
    }

    private void SetRedPoint(int systemId)
    {
        if (__Hotfix0_SetRedPoint != null) { __Hotfix0_SetRedPoint(this, systemId); return; }

        // SetActive takes the boolean directly, so this call both shows and hides the red point.
        if (redPoint_go!=null)
            redPoint_go.SetActive(RedPointTipsData.HasRedPoint(systemId));
    }

    private void FreshRedPoint(object param)
    {
        if (__Hotfix0_FreshRedPoint != null) { __Hotfix0_FreshRedPoint(this, param); return; }
{
        SetRedPoint(curSystemId);
}
    }
    /// <summary>
    /// 设置按钮的解锁状态以及解锁Tip
    /// </summary>
    private void SetLockState(int playerLevel, int openLevel, int systemId)
    {
        if (__Hotfix0_SetLockState != null) { __Hotfix0_SetLockState(this, playerLevel, openLevel, systemId); return; }
{
        system_openDB openDt = JsonDB.Get_system_openDB(systemId);
        // A missing record returns before any state is touched, leaving isActive, lockTip, greying
        // and lockObj as they were.
        if (openDt == null)
            return;
        // When the level is met, the lock depends only on CheckUIDOpen, and lockObj is shown only
        // while locked.
        if (playerLevel >= openLevel)   //可以开启，根据规则判断是否开启
        {
            if (!SystemOpenUtil.CheckUIDOpen(systemId.ToString()))
            {
                lockTip = SystemOpenUtil.GetUIDErrorText(systemId);
                Global.SetGreyRecursively(item_go, true);
                GameObjectExpand.AFShow(lockObj);
                isActive = false;
            }
            else
            {
                GameObjectExpand.AFHide(lockObj);
                Global.SetGreyRecursively(item_go, false);
                isActive = true;
            }
        }
        else    //未达到等级没有开启，根据规则判断是否开启，
        {
            // Example: player level 30, openLevel 40 and CheckUIDOpen false gives isActive false,
            // greying and lockTip set to the level text plus the tip text.
            string tipLevel = Global.GetTotalLevelString(openLevel, true, false, false) + Global.GetTip("S_M_O_I_P_3");
            if (openDt._t_active_way == 2)//默认2为通过任务额外条件开启，有该任务时开启，未有时不开启
            {
                tipLevel = SystemOpenUtil.GetUIDErrorText(systemId);
            }

            // Below the open level the system can still be open through its UID rule; the entry is
            // then usable, but lockObj is still shown below.
            if (SystemOpenUtil.CheckUIDOpen(systemId.ToString()))
            {
                Global.SetGreyRecursively(item_go, false);
                isActive = true;
            }
            else
            {
                lockTip = tipLevel;
                Global.SetGreyRecursively(item_go, true);
                isActive = false;
            }
            GameObjectExpand.AFShow(lockObj);
        }
    }
    }

    private void SetCommonMsg(int typeId)
    {
        if (__Hotfix0_SetCommonMsg != null) { __Hotfix0_SetCommonMsg(this, typeId); return; }

        
        system_openDB commonDt = JsonDB.Get_system_openDB(typeId);
        if (commonDt !=null)
            itemName_lbl.text = commonDt._t_system_name;
        else
            itemName_lbl.text = "";
    }
    
    private void SetOldMsg(string copyName, string iconName)
    {
        if (__Hotfix0_SetOldMsg != null) { __Hotfix0_SetOldMsg(this, copyName, iconName); return; }
{
        //旧的显示
        itemName_lbl.text = copyName;
}
    }

    public void SetSelectedTrans(Transform trans)
    {
        if (__Hotfix0_SetSelectedTrans != null) { __Hotfix0_SetSelectedTrans(this, trans); return; }
{
        selectedTrans = trans;
}
    }

    public bool IsSelected()
    {
        if (__Hotfix0_IsSelected != null) { return __Hotfix0_IsSelected(this); }
		
        //检查传入的ShowSelectMaskObj是否是由本对象控制
        if (selectedTrans != null)
        {
            // Only a direct parent counts; a marker nested deeper under this entry is not seen as
            // selected.
            if (selectedTrans.parent == transform)
                return true;
        }

        return false;
    }

    public void ItemClick()
    {
        if (__Hotfix0_ItemClick != null) { __Hotfix0_ItemClick(this); return; }
{
        if (!isActive)      //检测该功能是否已经解锁，如果没有解锁则提示
        {
            Global.Alert(lockTip);
            return;
        }

        // Returning here stops a repeat click on the selected entry from sending the click message
        // again.
        if (IsSelected())
            return;

        if (selectedTrans != null)
        {
            // Reparenting the single marker moves the selection here, so IsSelected turns false
            // for any other entry that was given the same transform.
            selectedTrans.parent = transform;
            selectedTrans.localPosition = Vector3.zero;
            selectedTrans.gameObject.AFShow();
        }

        // Broadcasts curTypeId rather than curSystemId; a listener tells the entries apart by
        // type.
        MsgDispatch.SendMsg("ExperienceLeftItemData_ItemClick", curTypeId);
}
    }

    public void PlaySound()
    {
        if (__Hotfix0_PlaySound != null) { __Hotfix0_PlaySound(this); return; }

        Global.OpenCloseSound();
    }

    public ExperienceLeftItemData()
    {
        if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor(this); return; }
    }
}
