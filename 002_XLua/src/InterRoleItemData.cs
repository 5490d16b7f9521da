using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class InterRoleItemData : MonoBehaviour
{
    public GameObject mRole;
    public UILabel mName;
    public UILabel mExp;
    public UISlider mSlider;
    public UILabel mPower;
    public UISprite Button_sprite;
    public UILabel Button_label;

    /// <summary>
    /// 守卫属性父物体
    /// </summary>
    public GameObject mShuXingPanel;

    /// <summary>
    /// 属性值的模型父物体
    /// </summary>
    public Transform modeParent;

    /// <summary>
    /// 属性具体值的圈
    /// </summary>

    public GameObject di;

    /// <summary>
    /// 攻击
    /// </summary>
    public UILabel mGongJi;

    /// <summary>
    /// 命中
    /// </summary>
    public UILabel mMingZhong;

    /// <summary>
    /// 闪避
    /// </summary>
    public UILabel mShanBi;

    /// <summary>
    /// 暴击
    /// </summary>
    public UILabel mBaoJi;

    /// <summary>
    /// 防御
    /// </summary>
    public UILabel mFangYu;

    /// <summary>
    /// 生命
    /// </summary>
    public UILabel mShengMing;

    /// <summary>
    /// 刃性
    /// </summary>
    public UILabel mRenXing;

    /// <summary>
    /// 是否显示属性了
    /// </summary>
    bool isShowShuXing = false;

    /// <summary>
    /// 排序索引
    /// </summary>
    [HideInInspector]
    public string mIndex;

    /// <summary>
    /// 登录HotInterface类构造函数 注册事件监听
    /// </summary>
    void Awake()
    {
        // The Lua side is set up before the Awake message is sent, so it can answer that message.
        HotInterface.InitObject("LogicLibrary.InterRoleItemLogic");
        // Display logic lives on the Lua side; this object is handed over in each message so the
        // handler knows which row to change.
        MsgDispatch.SendMsg("InterRoleItemData_Awake", this);
    }

    void OnDestroy()
    {
        // Tells the Lua side this row is going away so it can drop its reference to it.
        MsgDispatch.SendMsg("InterRoleItemData_OnDestroy", this);
    }

    /// <summary>
    /// 获取数据
    /// </summary>
    public void GetJsonData(cross_play_guardDB json, int level, int exp)
    {
        // The keys "this", "json", "level" and "exp" must match what the handler reads.
        Dictionary<string, object> dict = new Dictionary<string, object>();
        dict.Add("this", this);
        dict.Add("json", json);
        dict.Add("level", level);
        dict.Add("exp", exp);
        MsgDispatch.SendMsg("InterRoleItemData_GetJsonData", dict);
    }




    /// <summary>
    /// 显示守卫属性
    /// </summary>
    public void ShowShuXing()
    {
        // The toggle is done by the handler; the click sound plays after it.
        MsgDispatch.SendMsg("InterRoleItemData_ShowShuXing", this);
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 购买
    /// </summary>
    public void Buy()
    {
        MsgDispatch.SendMsg("InterRoleItemData_Buy", this);
    }
}
