/*
 * Fills one recommended-player entry from a string-keyed dictionary and, when asked, sends a
 * friend request for that player and removes the entry through its owning AddFriendPanelData.
 * GetData must run first, because it stores the owner and the role ID that AddFriend uses later.
 * The dictionary needs the keys name, roleID, level, power, headIconID, gender, job and
 * headIconBg.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using ProtoBuf;
using AllaNor;

/// <summary>
/// 功能描述：推荐好友框的item内的数据
/// 
/// </summary>
public class RecommendFriendItemData : MonoBehaviour
{
   /// <summary>
   /// 玩家姓名
   /// </summary>
    public UILabel mName;
    /// <summary>
    /// 玩家的战力
    /// </summary>
    public UILabel mPower;
    /// <summary>
    /// 玩家的等级
    /// </summary>
    public UILabel mLevel;
    /// <summary>
    /// 玩家的头像图片
    /// </summary>
    public UISprite mToXiang;
    /// <summary>
    /// 玩家头像的背景框
    /// </summary>
    public UISprite mTouXiangBg;

    /// <summary>
    /// Stays 0 until GetData runs, and AddFriend sends whatever value it holds.
    /// </summary>
    private long roleID = 0;//玩家ID
    /// <summary>
    /// AddFriend calls DestroyRecommendFriend on this owner, so it must be set by GetData before a
    /// friend is added.
    /// </summary>
    private AddFriendPanelData mTarget;

    public GameObject mPubPowerPrefab;
  
    //设定数据
    /// <summary>
    /// 初始话数据
    /// </summary>
    /// <param name="param">数据源</param>
    /// <param name="target">this.相当于AddFriendPanelData类型的this</param>
    public void  GetData(Dictionary<string,object> param, AddFriendPanelData target)
    {
        mTarget = target;
        string name = param["name"].ToString();

        roleID = AFUtil.ParseInt64(param["roleID"].ToString(), 0);
        mName.text = StringHelper.GetShortName(name);
        mLevel.text = Global.GetTotalLevelString(Convert.ToInt64(param["level"]), false, false, false);
        //战斗力缩略
        Global.AddWidget<PubPowerData>(mPower.transform, mPubPowerPrefab).SetPower(param["power"].ToString());

        //设置头像的图片
        mToXiang.spriteName = Global.GetPlayerHeadIconName((int)param["headIconID"], (int)param["gender"], (int)param["job"], false);
        //设置头像背景的图片
        mTouXiangBg.spriteName = Global.GetPlayerHeadIconBgName((int)param["headIconBg"]);


    }
    /// <summary>
    /// 添加好友本地方法
    /// </summary>
    public void AddFriend()
    {
        #region 数据中心模式
        //访问数据中心申请添加好友RPC
        MsgDispatch.SendMsg(LocalMsgType.ADDFRIEND, roleID, false);
        //弹出浮动提示
        Global.Alert(Global.GetTip("R_F_I_D_11611"));
        //隐藏掉本预制文件
        mTarget.DestroyRecommendFriend(this);
        #endregion

    }
}
