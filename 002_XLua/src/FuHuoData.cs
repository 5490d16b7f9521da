/*
 * Revive panel that holds UI references and passes each user action to a DataCallLogic delegate.
 * Awake fetches the revive logic from ModelManager, caches it, and hands this panel to InitData
 * before registering message listeners for the close string and the numeric disconnect id. Start
 * wires the button clicks, and OnDestroy removes both message listeners. Init shows the panel and
 * runs the init delegate, unless CommTipData.leaveLineIs is set, in which case it only logs. While
 * the panel object is shown, Update keeps setting its parent to the "DIE" layer.
 */
using UnityEngine;
using ObnoRio;
using AllaNor;
using LitJson;

public class FuHuoData : CustomBehavior
{

    #region 界面UI变量
    public UILabel fuHuoTimes2_lbl;
    public UILabel fuHuoTimes3_lbl;
    public UITexture goldIcon2_tex;    //立即复活
    public UITexture goldIcon3_tex;
    public UILabel fuHuoFree2_lbl;
    public GameObject costInfos2_go;

    public UISprite goldIcon2_spr;
    public UILabel goldNum2_lbl;

    public UILabel fuHuoFree3_lbl;
    public GameObject costInfos3_go;

    public UISprite goldIcon3_spr;
    public UILabel goldNum3_lbl;

    public UILabel fuHuoTimeTip_lbl;
    public UILabel fuHuoTitle3_lbl;

    public GameObject down_go;
    public GameObject fuHuo1_go;
    public GameObject fuHuo2_go;
    public GameObject fuHuo3_go;
    public GameObject maskClose_go;

    public Transform mObj;

    public UISprite CostType3;
    public UILabel fuhuoNum3;
    public UILabel countdownFont;
    public const string panelName = "fuhuopanel";

    #endregion

    public const string closeStr = "FuHuo_Close";

    /// <summary>
    /// Filled on the first GetFuHuoLogic call and reused after that.
    /// </summary>
    LogicLibrary.FuHuoLogic fuHuoLogic;

    /// <summary>
    /// None of these delegates is null-checked before it is called, so each one must be assigned
    /// before its matching action runs.
    /// </summary>
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicAFUIInit;
    public DataCallLogic LogicFunction_Click;
    public DataCallLogic LogicNowRevival;
    public DataCallLogic LogicBackCityRevival;
    public DataCallLogic LogicZhanShenRevival;
    public DataCallLogic LogicChunGeFuTi = null;
    public DataCallLogic LogicClose;
    private void AddUIListeners()
    {
        UIEventListener.Get(down_go).onClick = DownClick;

        UIEventListener.Get(fuHuo1_go).onClick = FuHuo1Click;
        UIEventListener.Get(fuHuo2_go).onClick = FuHuo2Click;
        UIEventListener.Get(fuHuo3_go).onClick = FuHuo3Click;
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
    }
    private void AddListeners()
    {
        // Both keys are removed again in RemoveListeners, which OnDestroy calls.
        MsgDispatch.AddListener(closeStr, ClosePanel);

        MsgDispatch.AddListener(1000001, DisConnect);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(closeStr, ClosePanel);
        MsgDispatch.RemoveListener(1000001, DisConnect);
    }

    /// <summary>
    /// The down button leads to ChunGeFuTi, which calls LogicChunGeFuTi, a delegate that starts out
    /// as null.
    /// </summary>
    public void DownClick(GameObject go)
    {
        PlaySound();
        ChunGeFuTi();
    }

    public void FuHuo1Click(GameObject go)
    {
        PlaySound();
        BackCityRevival();
    }
    public void FuHuo2Click(GameObject go)
    {
        PlaySound();
        NowRevival();
    }
    public void FuHuo3Click(GameObject go)
    {
        PlaySound();
        ZhanShenRevival();
    }
    /// <summary>
    /// Clicking the mask does nothing.
    /// </summary>
    public void MaskCloseClick(GameObject go)
    {

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        // InitData receives this panel before the listeners are registered and before Start wires
        // the clicks.
        GetFuHuoLogic().InitData(this);
        AddListeners();
    }

    // Use this for initialization
    void Start()
    {
        AddUIListeners();
    }

    void Update()
    {
        // SetLayer is called whenever the parent's layer is not 12, so it is repeated every frame
        // until that check passes.
        if(mObj!=null && mObj.gameObject.activeSelf && mObj.parent.gameObject.layer!=12)
        {
            Global.SetLayer(mObj.parent.gameObject, "DIE");
        }
    }
    void OnDestroy()
    {
        RemoveListeners();
    }

    void DisConnect(object param)
    {
        // The param is cast straight to int, so a value of any other type throws here. A value of
        // 0 leaves the panel open, and any non-zero value closes it.
        if ((int)param != 0)
            ClosePanel();
    }


    LogicLibrary.FuHuoLogic GetFuHuoLogic()
    {
        if(fuHuoLogic == null)
        {
            fuHuoLogic = ModelManager.Instance.Get<LogicLibrary.FuHuoLogic>();
        }
        return fuHuoLogic;
    }

    public override void Init(object param)
    {
        if(!CommTipData.leaveLineIs)
        {
            GameObjectExpand.AFShow(mObj.gameObject);
            // The param passed to Init goes to the init delegate unchanged.
            LogicAFUIInit(param);
        }
        else
        {
            LoggerHelper.Debug("复活页面==掉线==关闭复活页面");
        }
    }

    public void Function_Click(GameObject sender)
    {
        LogicFunction_Click(sender);
    }

    //立即复活
    public void NowRevival()
    {
        LogicNowRevival(null);
    }

    //回城复活
    public void BackCityRevival()
    {
        LogicBackCityRevival(null);
    }

    //战神复活
    public void ZhanShenRevival()
    {
        LogicZhanShenRevival(null);
    }

    //锤哥复体
    public void ChunGeFuTi()
    {
        LogicChunGeFuTi(null);
    }
    //关闭界面
    public void Close()
    {
        // Close calls the back-city revival delegate, not LogicClose.
        LogicBackCityRevival(null);
    }

    public void ClosePanel(object param = null)
    {
        // The param is ignored, which lets this method serve as both the closeStr listener and the
        // close step of DisConnect.
        LogicClose(null);
    }

}
