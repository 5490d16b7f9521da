/*
 * Shows one reward row for either online or level rewards. Init stores a claim callback and the
 * row id, then ShowView runs CreateItem and SetView in that order. CreateItem reads the row's
 * table entry and requests one item icon per reward under ItemGrid_grid through BUILDPUBLICITEM
 * messages. SetView chooses between a claim button and a finished mark based on the state, and a
 * click on the claim button reports the row id and the current state to the callback.
 */
using UnityEngine;
using DG.Tweening;
using System;

public class JiangLiItemView : MonoBehaviour
{

    /// <summary>
    /// 等级奖励
    /// </summary>
    private Action<int, int> mAction;

    /// <summary>
    /// The row id passed to Init, which LingquClick sends back to the callback.
    /// </summary>
    public int childNum;
    /// <summary>
    /// The last state given to SetView. LingquClick reports this value, so the owner must call
    /// SetView again after the state changes.
    /// </summary>
    public int mState;

    public UILabel lqName_lbl;
    public UILabel time_lbl;

    public GameObject lingqu_go;
    public GameObject finish_go;

    public GameObject redpoint_spr;

    public GameObject ItemGrid_grid;

    public void SetTime_lbl(string str)
    {
        time_lbl.text = str;
    }

    #region 绑定事件
    /// <summary>
    /// 绑定事件
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(this.lingqu_go).onClick = LingquClick;
    }
    /// <summary>
    /// 添加事件
    /// </summary>
    void AddListeners()
    {
    }
    /// <summary>
    /// 移除事件
    /// </summary>
    void RemoveListeners()
    {
    }

    /// <summary>
    /// 初始化组建
    /// </summary>
    void Awake()
    {
        AddUIListeners();
    }
    #endregion

    /// <summary>
    /// 等级条目初始化
    /// </summary> 
    internal void Init(int id, int state, System.Action<int, int> action, int panel)
    {
        this.mAction = action;
        transform.localPosition = Vector3.one;
        childNum = id;
        ShowView(id, state, panel);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    void CreateItem(int id, int Panel)
    {
        string[] str;
        online_rewardDB onlineDb = null;
        level_rewardDB levelDb = null; 
        // Panel 0 reads online_rewardDB and 1 reads level_rewardDB. Any other value leaves both
        // lookups null, so the guard below skips building the row.
        switch (Panel)
        {
            case 0:
                onlineDb = JsonDB.Get_online_rewardDB(id);
                str = onlineDb._reward.Split('|');
                break;
            case 1:
                levelDb = JsonDB.Get_level_rewardDB(id);
                str = levelDb._reward.Split('|');
                break;
            default:
                str = null;
                break;
        }
        if ((Panel == 0) ? (onlineDb != null) : (levelDb != null))
        {
            for (int i = 0; i < str.Length; i++)
            {
                // Each reward is written as "type;count". For example, a _reward of
                // "1001;5|2002;3" builds two items: type 1001 with mZipNum 5, and type 2002 with
                // mZipNum 3.
                string[] contentStr = str[i].Split(';');
                //加载物品
                UtilItemParam _param = new UtilItemParam();
                _param.mParent = ItemGrid_grid.transform;
                _param.mLocalScale = Vector3.one * .8f;
                _param.mTypeID = AFUtil.ParseInt(contentStr[0]);
                _param.mZipNum = AFUtil.ParseInt(contentStr[1]);
                // Item creation is handed off by message. The handler builds the icon under
                // ItemGrid_grid at 0.8 scale.
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, _param);  
            }
  
            //设置条目名字
            if (Panel == 0)
            {
                //设置包括有时间
                this.SetTime_lbl(Global.GetTip("O_L_R_D_11395", onlineDb._time / 60));
            }
            else
            {
                int level = levelDb._level; 
                this.SetTime_lbl(Global.GetTotalLevelString(level));
            }
        }
    }

    public void ShowView(int id, int state, int Panel)
    {
        CreateItem(id, Panel);

        SetView(state);
    }

    /// <summary>
    /// 条目状态设置
    /// </summary>
    public void SetView(int mState)
    {
        this.mState = mState;
        // The active and acquired states both show the claim button. Active uses the B_P_Get tip,
        // the btn_fuli_anniu1 sprite and a visible red point. Acquired uses the other tip and
        // sprite and hides the red point.
        if (mState == (int)stdItemState.ItemState_active || mState == (int)stdItemState.ItemState_acquired)
        {
            lqName_lbl.text = Global.GetTip(mState == (int)stdItemState.ItemState_active ? "B_P_Get" : "W_S_T_D_11570");
            lingqu_go.GetComponent<UISprite>().spriteName = (mState == (int)stdItemState.ItemState_active) ? "btn_fuli_anniu1" : "btn_fuli_anniu2";
            GameObjectExpand.AFShow(lingqu_go);
            GameObjectExpand.AFHide(finish_go);
            if (mState == (int)stdItemState.ItemState_active)
            {
                GameObjectExpand.AFShow(redpoint_spr);
            }
            else
            {
                GameObjectExpand.AFHide(redpoint_spr);
            }
        }
        else
        {
            // Every other state hides the claim button and shows finish_go.
            GameObjectExpand.AFHide(lingqu_go);
            GameObjectExpand.AFShow(finish_go);
        }
    }

    #region Click
    /// <summary>
    /// 领取
    /// </summary>
    public void LingquClick(GameObject go)
    {
        PlaySound();
        if (this.mAction != null)
        {
            // Passes the row id and last state to the callback. Nothing happens if Init has not
            // set one.
            mAction(childNum, this.mState);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
