/*
 * Shows one recommended-player entry: a name, level and power label, a head icon and a head frame.
 * A click on addLoge_go becomes a friend request. Start wires the click listener. GetData fills
 * the labels and stores the owning AddFriendPanelView and the role ID. A click plays the sound,
 * dispatches ADDFRIEND with the role ID, shows a tip and asks the owner to remove this entry. The
 * head frame is shown as an atlas sprite when the atlas contains that name; otherwise it is loaded
 * as a texture from AssetsManager.data_GoodIconPath.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using ProtoBuf;
using AllaNor;

/// <summary>
/// 功能描述：推荐好友框的item内的数据
/// </summary>
public class RecommendFriendItemView : MonoBehaviour
{
    /// <summary>
    /// 头像框
    /// </summary>
    public UITexture headKuang_tex;
    /// <summary>
    /// This must be assigned because SettingHeadKuangIcon reads it without a null check.
    /// headKuang_tex, by contrast, is optional.
    /// </summary>
    public UISprite headKuang_spr;
    /// <summary>
    /// 添加按钮
    /// </summary>
    public GameObject addLoge_go;
    /// <summary>
    /// 玩家姓名
    /// </summary>
    public UILabel playerName_lbl;
    /// <summary>
    /// 玩家的战力
    /// </summary>
    public UILabel power_lbl;
    /// <summary>
    /// 玩家的等级
    /// </summary>
    public UILabel level_lbl;
    /// <summary>
    /// 玩家的头像图片
    /// </summary>
    public UISprite headIcon_spr;
    /// <summary>
    /// Stays 0 until GetData runs.
    /// </summary>
    private long roleID = 0;//玩家ID
    public GameObject mPubPowerPrefab;//战力缩略图prefab
    /// <summary>
    /// Null until GetData runs. A click before then reaches AddFriend, which calls into this owner.
    /// </summary>
    private AddFriendPanelView mTarget;

    void AddUIListeners()
    {
        // Assignment replaces any onClick handler already on the button rather than adding to it.
        UIEventListener.Get(addLoge_go).onClick = AddLogeClick;
    }

    void AddListeners()
    {

        
    }

    void RemoveListeners()
    {

    }


    void Start()
    {
        AddUIListeners();
    }

    void OnDestroy()
    {
      
    }

    //设定数据
    /// <summary>
    /// 初始话数据
    /// </summary>
    /// <param name="param">数据源</param>
    /// <param name="target">this.相当于AddFriendPanelView类型的this</param>
    public void GetData(Dictionary<string, object> param, AddFriendPanelView target)
    {
        mTarget = target;
        string name = param["name"].ToString();
        roleID = AFUtil.ParseInt64(param["roleID"].ToString(), 0);
        playerName_lbl.text = StringHelper.GetShortName(name);
        level_lbl.text = Global.GetTotalLevelString(Convert.ToInt64(param["level"]), false, false, false);
        // The raw text is shown first. It is replaced by the shortened form only when it parses as
        // a long, so a value like "abc" stays as it is.
        power_lbl.text = param["power"].ToString();
        long powerNum;
        if (long.TryParse(param["power"].ToString(), out powerNum))
        {
            power_lbl.text = StringHelper.GetShortNum(powerNum); 
        }
        // The (int) unboxing casts throw unless each value is a boxed int.
        headIcon_spr.spriteName = Global.GetPlayerHeadIconName((int)param["headIconID"], (int)param["gender"],(int)param["job"], false);
        SettingHeadKuangIcon(Global.GetPlayerHeadIconBgName((int)param["headIconBg"]));
    }
    /// <summary>
    /// 添加好友功能
    /// </summary>
    public void AddFriend()
    {
        //访问数据中心申请添加好友RPC
        MsgDispatch.SendMsg(LocalMsgType.ADDFRIEND, roleID, false);
        //弹出浮动提示
        Global.Alert(Global.GetTip("R_F_I_D_11611"));
        //隐藏掉本预制文件
        mTarget.DestroyRecommendFriend(this);
    }

    /// <summary>
    /// 根据头像ID设置头像头框
    /// </summary>
    /// <param name="nameIcon"></param>
    private void SettingHeadKuangIcon(string nameIcon = "")
    {
        string iconPathStr = nameIcon;
        // The sprite route is taken only when an atlas is set and contains the name; otherwise the
        // code falls through to the texture route.
        if (headKuang_spr.atlas != null && headKuang_spr.atlas.GetSprite(iconPathStr) != null)
        {
            headKuang_spr.spriteName = iconPathStr;
            GameObjectExpand.AFShow(headKuang_spr.gameObject);
            if (headKuang_tex != null)
            {
                GameObjectExpand.AFHide(headKuang_tex.gameObject);
            }
        }
        else
        {
            // If there is no texture and the sprite route was not taken, nothing changes: the
            // sprite keeps its previous name and visibility.
            if (headKuang_tex != null)
            {
                UITextureParam uITextureParam = new UITextureParam(headKuang_tex.gameObject);
                // The path is the data_GoodIconPath prefix plus the frame name, so an empty name
                // yields just the prefix.
                uITextureParam.texturePath = AssetsManager.data_GoodIconPath + iconPathStr;
                uITextureParam.texture = headKuang_tex;

                UITextureManager.Instance.LoadTexture(uITextureParam);
                GameObjectExpand.AFHide(headKuang_spr.gameObject);
                GameObjectExpand.AFShow(headKuang_tex.gameObject);
            }
        }

    }

    #region 事件

    /// <summary>
    /// 添加按钮的点击事件
    /// </summary>
    /// <param name="go">被点击的对象</param>
    public void AddLogeClick(GameObject go) {
        // The sound plays before the request is sent and the entry is removed.
        PlaySound();
        AddFriend();    
    }

    #endregion
    /// <summary>
    /// 点击按钮的音效
    /// </summary>
    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
