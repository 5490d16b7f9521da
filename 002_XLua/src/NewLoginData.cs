/*
 * Drives the login screen from hot-loaded logic. Awake creates the "LogicLibrary.NewLoginLogic"
 * object, announces itself with a "NewLogin_Awake" message, hides the listed buttons and loads the
 * background texture, which LoadDone then scales to the screen. Start, OnDestroy and the UI
 * handlers forward to the public DataCallLogic fields. This class never assigns those fields, so
 * they must be set before those calls, or invoking a null delegate throws.
 */
using UnityEngine;
using System.Collections.Generic;
using AllaNor;
using BrinoBexMessage;

public partial class NewLoginData : MonoBehaviour{
    #region ---- 数据 ----
    //渠道对应的下载连接
    public static string ItunsUrl { get; set; }
    public static string WindowsUrl { get; set; }
    #region --- 界面元素


    public Transform changeServer_tf;
    public GameObject closePcLogin_go;

    public GameObject loginPanel;
    
    public UILabel mID;//ID            
    public UILabel CurServer;	
    public UILabel mVer;//版本号            

    public UIInput IDInput;
    public BoxCollider StartCollider;
    public UIButtonMessage mStartFunction;            
    public UIInput mIPInput;                   
    public UIInput mServerInput;
    public UILabel DownText;

    public List<GameObject> hideButtons;
    public UISprite statePoint;//服务器状态小绿点
    public Transform mEffectParent;
    public UITexture gameLogoTex;
    public UITexture bgTex;
    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicChange_Server;
    public DataCallLogic LogicEnter_Game;
    public DataCallLogic LogicIPInput;
    public DataCallLogic LogicServerInput;
    public DataCallLogic LogicChangeAccount;   
    public DataCallLogic LogicHelp;
    #endregion

    #endregion

    #region ---- UI事件 ----
    #region - - - UIButtonMessage

    void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }
    #endregion
    void Awake(){
        HotInterface.InitObject("LogicLibrary.NewLoginLogic");

        // 发送 NewLogin_Awake 事件
        MsgDispatch.SendMsg("NewLogin_Awake", this);
        AddUIListeners();
        AddListeners();
        hideButtons.ForEach(x => x.AFHide());
        // A channel-specific "login" entry overrides the default background; without one, the
        // default path is loaded and the method returns before the config-based load.
        ChannelAssetsConfigData config = AssetsManager._instance.GetChannelAssetsConfig("login");
        if (config == null)
        {
            Global.netload.LoadTexture(AssetsManager.data_loginbjPath + "login", LoadDone);
            return;
        }
        Global.netload.LoadTextureNoBytes(config.GetPath(), LoadDone);
    }
    private void LoadDone(object retValue, object param)
    {
        bgTex.mainTexture = (Texture2D)retValue;
        // Stops before resizing when the load produced no texture.
        if (bgTex.mainTexture == null) { return; }

        // MakePixelPerfect sets the widget to the texture's own size, so the width and height read
        // next are the texture's.
        bgTex.MakePixelPerfect();
        // True when the screen is not wider than the texture. A 1920x1080 screen (1.78) with a
        // 1280x720 texture (1.78) gives true; a 2400x1080 screen (2.22) gives false.
        bool isHeightMatched = !((float)Screen.width / Screen.height > (float)bgTex.width / bgTex.height);
        Global.ComputeAndSetUIScale(bgTex.transform, isHeightMatched, bgTex.width, bgTex.height);
    }

    void Start(){

        // Hot logic runs first; the bulletin check follows, and clearing the flag shows the
        // bulletin only once per request.
        LogicStart(null);

        //上一次下线
        if(Global.uiMsgReceive.needPushBullentinPanel){
            ShowBullentinPanel();
            Global.uiMsgReceive.needPushBullentinPanel = false;
        }

    }
    void OnDestroy(){
        LogicOnDestroy(null);

        RemoveListeners();
    }

    /// <summary>
    /// 通知更新服务器列表
    /// </summary>
    public void Change_Server()
    {
        LogicChange_Server(null);
    }

    /// <summary>
    /// 正式进入游戏
    /// </summary>
    void Enter_Game()
    {
        // The SDK login attempt is started before the hot logic handles entering.
        GameSdkManager._instance.ToWaitAndTryLogin();
        LogicEnter_Game(null);
    }

    /// <summary>
    /// UIInput IP输入，目前废弃
    /// </summary>
    public void IPInput()
    {
        LogicIPInput(null);
    }

    /// <summary>
    /// UIInput 服务器输入
    /// </summary>
    public void ServerInput()
    {
        LogicServerInput(null);
    }

    /// <summary>
    /// 切换账户,使其能重新输入ID
    /// </summary>
    public void ChangeAccount()
    {
        LogicChangeAccount(null);
    }

    /// <summary>
    /// 调出HelpPanel界面，目前废弃
    /// </summary>
    public void Help()
    {
        LogicHelp(null);
    }

    /// <summary>
    /// 播放PVP视频
    /// </summary>
    public void Play_Movie()
    {
        MsgDispatch.SendMsg((int)BrinoBexMessage.PushMsg.PUSH_PLAY_MOVIE, "movie1", false);
    }

    public void ShowBullentinPanel(){
        MsgDispatch.SendMsg((int)BrinoBexMessage.PushMsg.PUSH_SITE_BULLENTIN, null, false);
    }
    #endregion
}
