/*
 * Holds the references for one arena challenge row and forwards everything else as messages. Each
 * Unity lifecycle callback sends "ArenaChallengeItem_" plus the event name, with this component as
 * the payload. UpdateInfo wraps this component and its param in a dictionary before sending.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class ArenaChallengeItemData : MonoBehaviour {

    public UISprite countryIcon_spr;
    public Transform power_tf;
    public UILabel Rank;
    public UILabel Name;
    public UILabel Power;
    public GameObject RedPoint;
    public UISprite ChallengeButton;
    public Transform ModelParentTf;
    public UILabel rankeUp;
    [HideInInspector]
    public int ModeIndex;

    #region 系统
    void AddUIListeners()
    {
    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    void Awake()
    {
        // Called before any message is sent from this component.
        HotInterface.InitObject("LogicLibrary.ArenaChallengeItemLogic");
        MsgDispatch.SendMsg("ArenaChallengeItem_Awake", this, true);
    }

    void OnEnable()
    {
        MsgDispatch.SendMsg("ArenaChallengeItem_OnEnable", this, true);
    }

    void Start()
    {
        MsgDispatch.SendMsg("ArenaChallengeItem_Start", this, true);
    }

    void OnDisable()
    {
        MsgDispatch.SendMsg("ArenaChallengeItem_OnDisable", this, true);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("ArenaChallengeItem_OnDestroy", this, true);
    }
    #endregion

    public void UpdateInfo(object param)
    {
        // A new dictionary is built on every call. The keys "this" and "param" are what the
        // receiver of ArenaChallengeItem_Update gets.
        Dictionary<string, object> Info = new Dictionary<string, object>();
        Info.Add("this", this);
        Info.Add("param", param);
        MsgDispatch.SendMsg("ArenaChallengeItem_Update", Info, true);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
