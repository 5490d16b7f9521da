/*
 * Drives one reward slot of a daily activity panel. Init stores the reward id, count and owning
 * panel, and re-enables the slot's collider. SetState then picks the icon from IconState_lists by
 * state and sets its grey look and effect. ClickReward uses that same state to choose between
 * sending a claim message keyed by mID and showing the reward's item tips.
 */
using UnityEngine;
using System.Collections.Generic;
using ObnoRio;
using LitJson;

public class DailyActiveItemDataView : MonoBehaviour
{
   
    public UISprite icon_tex;
    public UISprite activeNumBg_spr;
    //活跃度值
    public UILabel label_ActiveNum_lbl;
    public GameObject Go_Effect;
    //红点 背景
    public GameObject redPoint_go;

    public BoxCollider Rewardbox;

    public string mID;

    [HideInInspector]
    public int mTypeId = -1;

    int mState = 0;

    public int RewardId = 0;
    public int RewardNum = 0;

    public List<string> IconState_lists = new List<string>();
    public GameObject RewardPanelPrafeb;

    public DailyPanelDataView panelData;
 
     void Start()
    {
        // Go_Effect must carry a UISprite component, because the effect is loaded into that sprite
        // when the slot starts.
        Global.LoadEffect("baoxiangjiangli_effect", Go_Effect.GetComponent<UISprite>());
    }

    void AddUIListeners()
    {
    }

    void AddListeners() 
	{
    }

	void RemoveListeners()
	{
       
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(int _ItemId,int _ItemNum, DailyPanelDataView _data)
	{
        RewardId = _ItemId;
        RewardNum = _ItemNum;
        panelData = _data;
        // The collider is switched back on at every Init, so a reused slot becomes clickable
        // again.
        Rewardbox.enabled = true;
    }

    public void SetActiveNumBg()
    {
        if(mState == 0)
        {
            activeNumBg_spr.spriteName = "img_rc_jlhydd";
        }
        else
        {
            activeNumBg_spr.spriteName = "img_rc_jlhydd";
        }
    }

    /// <summary>
    /// The state is used directly as an index into IconState_lists, so the list needs at least
    /// state+1 entries. State 1 shows the effect with a coloured icon, state 2 hides the effect
    /// with a coloured icon, and any other state hides the effect and greys the icon. For example,
    /// state 0 takes IconState_lists[0] and greys it.
    /// </summary>
    public void SetState(int state)
    {
        mState = state;
        SetActiveNumBg();
        if (mState == 1)//mState=1服务端认为可领取未领取;
        {
            icon_tex.spriteName = IconState_lists[mState];
            Global.SetGrey(icon_tex, false);
            activeNumBg_spr.spriteName = "img_rc_jlhydd";
            GameObjectExpand.AFShow(Go_Effect);
        }
        else
        {
            GameObjectExpand.AFHide(Go_Effect);
            if(mState == 2) //mState=2服务端认为可领取已领取;
            {
                icon_tex.spriteName = IconState_lists[mState];
                Global.SetGrey(icon_tex, false);
                activeNumBg_spr.spriteName = "img_rc_jlhydd";
            }
            else
            {
                icon_tex.spriteName = IconState_lists[mState];
                Global.SetGrey(icon_tex, true);
                activeNumBg_spr.spriteName = "img_rc_jlhydd";
            }
        }
        icon_tex.MakePixelPerfect();
    }
    /// <summary>
    /// Only state 1 sends a claim. Every other state just shows tips for RewardId.
    /// </summary>
    public void ClickReward()
    {
        if(mState==1)
            GetRewardItem();
        else
            CreatRewardItem();
    }
    /// <summary>
    /// 创建奖励Item
    /// </summary>
    public void CreatRewardItem()
    {
        Global.ShowItemTips(RewardId);
    }
    public void GetRewardItem()
    {
        // Sends code 300 to "activitywindow" with this slot's mID as the argument.
        Global.mInterClient.LuaMsg("activitywindow", 300, mID);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
