/*
 * Shows one reward row. InitData clears the grid, asks for one item icon per reward through the
 * BUILDPUBLICITEM message, and sets the claim button from the reward's state. ClickBtn sends a
 * claim request built from this GameObject's numeric name and the reward's sub id. RefreshBtn
 * applies a state change that may be sent to every row, ignoring other sub ids. Start lifts the
 * scroll view's panel one depth above the enclosing panel.
 */
using genius;
using InterMsg;
using UnityEngine;
using XLua;

public class InvestmentAwardItemData : MonoBehaviour
{
    public GameObject hasGet_go;
    public UILabel desp_lbl;
    public UIScrollView award_sv;
    public UIGrid award_grid;
    public UISprite btn_spr;
    public UILabel btn_lbl;

    /// <summary>
    /// Reward this row shows; InitData sets it, and ClickBtn, RefreshBtn and GetInfo read it.
    /// </summary>
    private GameActivity.NotifyRewardInfo mInfo;
    public DataCallLogic LogicStart;

    private static __XLua_Gen_Delegate0 __Hotfix0_Awake;
    private static __XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
    private static __XLua_Gen_Delegate0 __Hotfix0_Start;
    private static __XLua_Gen_Delegate5 __Hotfix0_InitData;
    private static __XLua_Gen_Delegate0 __Hotfix0_ClickBtn;
    private static __XLua_Gen_Delegate5 __Hotfix0_RefreshBtn;
    private static __XLua_Gen_Delegate1501 __Hotfix0_GetInfo;
    private static __XLua_Gen_Delegate0 __Hotfix0_PlaySound;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    public InvestmentAwardItemData()
    {
        if (null != _c__Hotfix0_ctor)
        {
            _c__Hotfix0_ctor(this);
        }
    }

    /// <summary>
    /// Awake and OnDestroy do nothing unless their delegates are assigned.
    /// </summary>
    private void Awake()
    {
            if (null != __Hotfix0_Awake)
            {
                __Hotfix0_Awake( this);
                return ;
            }
    }

    private void OnDestroy()
    {
            if (null != __Hotfix0_OnDestroy)
            {
                __Hotfix0_OnDestroy( this);
                return ;
            }
    }

    private void Start()
    {
            if (null != __Hotfix0_Start)
            {
                __Hotfix0_Start( this);
                return ;
            }

        // Example: an enclosing panel at depth 10 puts the scroll view's panel at 11 so the icons
        // draw above it. With no enclosing panel, the depth is left alone.
        var panel = this.transform.GetComponentInParent<UIPanel>();
        if (panel != null)
        {
            award_sv.GetComponent<UIPanel>().depth = panel.depth + 1;
        }
    }

    public void InitData(GameActivity.NotifyRewardInfo rewardInfo)
    {
            if (null != __Hotfix0_InitData)
            {
                __Hotfix0_InitData( this,  rewardInfo);
                return ;
            }

        // Old icons are destroyed before the new ones are requested; Unity removes them at the end
        // of the frame.
        foreach (Transform tran in award_grid.transform)
        {
            GameObject.Destroy(tran.gameObject);
        }
        mInfo = rewardInfo;
        desp_lbl.text = mInfo.despText;
        {
            for (int i = 0; i < mInfo.rewardList.Count; i++)
            {
                GameActivity.NotifyItemInfo info = mInfo.rewardList[i];
                UtilItemParam param = new UtilItemParam();
                param.mTypeID = info.nTypeid;
                param.mZipNum = info.zipNum;
                param.mParent = award_grid.transform;

                // Each reward becomes one icon under the grid, carrying its type id and count
                // field.
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
            }
            // Grid layout is requested and the scroll view is reset to its start position.
            award_grid.repositionNow = true;
            award_sv.ResetPosition();

            // State 1 shows the button with SetGrey(false, false). State 2 hides the button and
            // shows hasGet_go. Any other state shows the button with SetGrey's default flags.
            // RefreshBtn repeats this mapping.
            if (mInfo.changeInfo.nState == 1)
            {
                hasGet_go.AFHide();
                btn_spr.gameObject.AFShow();
                Global.SetGrey(btn_spr, btn_lbl,false,false);
            }
            else if (mInfo.changeInfo.nState == 2)
            {
                btn_spr.gameObject.AFHide();
                hasGet_go.AFShow();
            }
            else
            {
                hasGet_go.AFHide();
                btn_spr.gameObject.AFShow();
                Global.SetGrey(btn_spr, btn_lbl);
            }
        }
    }

    public void ClickBtn()
    {
            if (null != __Hotfix0_ClickBtn)
            {
                __Hotfix0_ClickBtn( this);
                return ;
            }

        GameActivity.C2S_ButtonClick msg = new GameActivity.C2S_ButtonClick();
        // The activity type comes from this GameObject's name, so the name must be the numeric
        // activity type. The request goes out as message 300 on the GameActivity channel.
        msg.nActType = StringExpand.AFToInt(this.name);
        msg.nSubID = mInfo.changeInfo.nSubID;

        Global.SendLuaMsg<GameActivity.C2S_ButtonClick>("GameActivity", 300, msg);
    }

    public void RefreshBtn(object param)
    {
            if (null != __Hotfix0_RefreshBtn)
            {
                __Hotfix0_RefreshBtn( this,  param);
                return ;
            }

        // Hard cast, so the payload must be a NotifyActivityChange. Rows with another sub id
        // ignore it, which lets one change be passed to every row of a list.
        GameActivity.NotifyActivityChange info = (GameActivity.NotifyActivityChange)param;
        if (info.nSubID == mInfo.changeInfo.nSubID)
        {
            // The new state is stored in mInfo, so GetInfo reports it afterwards.
            mInfo.changeInfo.nState = info.nState;
            if (mInfo.changeInfo.nState == 1)
            {
                hasGet_go.AFHide();
                btn_spr.gameObject.AFShow();
                Global.SetGrey(btn_spr, btn_lbl,false,false);
            }
            else if (mInfo.changeInfo.nState == 2)
            {
                btn_spr.gameObject.AFHide();
                hasGet_go.AFShow();
            }
            else
            {
                hasGet_go.AFHide();
                btn_spr.gameObject.AFShow();
                Global.SetGrey(btn_spr, btn_lbl);
            }
        }
    }

    /// <summary>
    /// Returns the stored reward, including any state change RefreshBtn has applied.
    /// </summary>
    public GameActivity.NotifyRewardInfo GetInfo()
    {
            if (null != __Hotfix0_GetInfo)
            {
                return __Hotfix0_GetInfo( this);
            }

        return mInfo;
    }

	public void PlaySound()
	{
            if (null != __Hotfix0_PlaySound)
            {
                __Hotfix0_PlaySound( this);
                return ;
            }

        Global.OpenCloseSound();
	}
}
