/*
 * Holds the widget references of one auction bag item and hands its init, click and destroy-effect
 * requests to delegate fields. Awake loads the AuctionBagItemLogic logic, keeps it in mLogic and
 * then announces this instance by message. The delegates must be assigned before the public
 * wrappers run, since each wrapper invokes its delegate directly.
 */
using DataLibrary;
using UnityEngine;
using LogicLibrary;
using AllaNor;
public class AuctionBagItemData : AFBaseData
{
    [HideInInspector, AFMagicNumber]
    public UITexture mIconTex;
    [HideInInspector]
    public UISprite mIconBg;
    [HideInInspector, AFMagicNumber]
    public UISprite mQualitySpr;
    [HideInInspector, AFMagicNumber]
    public UILabel mNumLab;
    [HideInInspector, AFMagicNumber]
    public AuctionBagItemLogic mLogic;
    [HideInInspector, AFMagicNumber]
    public UILabel mLevelLab;
    [HideInInspector, AFMagicNumber]
    public GameObject mUI;
    public GameObject star_go;
    void Awake()
    {
        LoadLogic("AuctionBagItemLogic");
        mLogic = GetLogic<AuctionBagItemLogic>();
        MsgDispatch.SendMsg("AuctionBagItemLogic_Awake", this, true);
    }

    /// <summary>
    /// InitData passes its argument through unchanged; ClickEvent and ShowDestroyEffect pass null.
    /// </summary>
    public DataCallLogic LogicInitData;

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitData(object param)
    {
        LogicInitData(param);
    }

    public DataCallLogic LogicClickEvent;
    public void ClickEvent()
    {
        LogicClickEvent(null);
    }

    public DataCallLogic LogicShowDestroyEffect;
    public void ShowDestroyEffect()
    {
        LogicShowDestroyEffect(null);
    }


    /// <summary>
    /// 按钮点击音效 
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
