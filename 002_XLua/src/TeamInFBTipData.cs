/*
 * Serves as the view half of a tip panel whose behaviour lives in LogicLibrary.TeamInFBTipLogic,
 * loaded through HotInterface. Awake creates that logic and then passes this component in
 * TeamInFBTip_Awake, exposing the public labels, sprites and per-member lists; Start and OnDestroy
 * send their own messages with no payload. Each button, buy and mask click only forwards a
 * MiniMember_ message, and the mask click reuses the Button1 message.
 */
using UnityEngine;
using System.Collections.Generic;
using AllaNor;

public class TeamInFBTipData : MonoBehaviour
{
    public UIGrid btn_grid;
    public UnityEngine.GameObject buy_go;
    public UnityEngine.GameObject maskClose_go;

    public UnityEngine.GameObject mObj;
    public Transform mBG;

    public UILabel Title;
    public UISprite Bar;
    public UISprite Button1BG;
    public UILabel Button1Font;
    public UISprite Button2BG;
    public UILabel Button2Font;
    public UISprite Button3BG;
    public UILabel Button3Font;
    /// <summary>
    /// These parallel lists are filled only in the inspector; this class never reads them itself.
    /// </summary>
    public List<UnityEngine.GameObject> Member = new List<UnityEngine.GameObject>();
    public List<UISprite> Photo = new List<UISprite>();
    public List<UISprite> HeadKuangSprList = new List<UISprite>();
    public List<UITexture> HeadKuangTexList = new List<UITexture>();
    public List<UISprite> CountryIconList = new List<UISprite>();
    public List<UISprite> PhotoBg = new List<UISprite>();
    public List<UnityEngine.GameObject> NoMemberTip = new List<UnityEngine.GameObject>();
    public List<UISprite> State = new List<UISprite>();
    public List<UISprite> Gou = new List<UISprite>();
    public List<UILabel> Name = new List<UILabel>();

    public UILabel Tip1;
    public UILabel Tip2;

    public const float PhotoBgTouMingDu = 150f;

    private void AddUIListeners()
    {
        UIEventListener.Get(buy_go).onClick = BuyClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        // InitObject runs first, so the logic is set up before TeamInFBTip_Awake hands it this
        // component.
        HotInterface.InitObject("LogicLibrary.TeamInFBTipLogic");
        MsgDispatch.SendMsg("TeamInFBTip_Awake", this, true);
    }

    private void OnDestroy()
    {
        MsgDispatch.SendMsg("TeamInFBTip_OnDestroy", null, true);
    }

    private void Start()
    {
        MsgDispatch.SendMsg("TeamInFBTip_Start", null, true);
    }

    public void Button1_Click()
    {
        LoggerHelper.Debug("组队提示==222==取消");
        MsgDispatch.SendMsg("MiniMember_Button1_Click", null, true);
    }

    public void Button3_Click()
    {
        LoggerHelper.Debug("组队提示==111==直接进入");
        MsgDispatch.SendMsg("MiniMember_Button3_Click", null, true);
    }

    public void BuyClick(UnityEngine.GameObject go)
    {
        MsgDispatch.SendMsg("MiniMember_BuyClick", null, true);
    }

    public void MaskCloseClick(UnityEngine.GameObject go)
    {
        // Closing through the mask sends the same message as Button1_Click, so both paths end up
        // handled alike.
        MsgDispatch.SendMsg("MiniMember_Button1_Click", null, true);
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
