/*
 * Bootstraps the client scene. Awake publishes the component through the static _instance. Start
 * then creates helper objects, instantiates the manager prefabs and builds the persistent UI in a
 * fixed order. The UI root is instantiated before the loaders that parent their prefabs under the
 * outputPanel, Login and longstandingWindow transforms of Global.uiMsgReceive.
 * LoadLongstandingWindow is public and separate: it requests each panel named in
 * dontDestroyWindowName asynchronously, and LoadPanelComplete places each one as its asset
 * arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;
public class ProjectRoot : MonoBehaviour
{
    public GameObject sceneGamePrefab;

    public GameObject assetCachePrefab;
    public GameObject audioManagerPrefab;
    public GameObject poolManagerPrefab;
    public GameObject uiRootPrefab;
    public GameObject loadingPrefab;
    public GameObject loginControllerPrefab;
    public GameObject playerAttributePrefab;
    public GameObject lessLeftWarnPrefab;
    public GameObject voiceControllerPrefab;
    public GameObject commonTipsPanelPrefab;

    /// <summary>
    /// Names of the panels fetched by LoadLongstandingWindow; each name is lowercased into an asset
    /// bundle path.
    /// </summary>
    public List<string> dontDestroyWindowName = new List<string>();

    private static ProjectRoot instance = null;
    /// <summary>
    /// Set in Awake, so it reads null for any caller that runs before this component's Awake.
    /// </summary>
    public static ProjectRoot _instance
    {
        get { return instance; }
    }

    /// <summary>
    /// One-shot guard: LoadLongstandingWindow clears it after queuing its requests, so later calls
    /// return at once.
    /// </summary>
    public bool needLoadLongstandingWindow = true;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        StartGame();
    }

    void StartGame()
    {
        // Each helper object is created with its component already added; the AF_Recieve and
        // Notification locals are not used further here.
        new GameObject("Dispatcher", typeof(UnityMainThreadDispatcher));

        var recieveObj = new GameObject("AF_Recieve", typeof(Recieve));

        var notificationObj = new GameObject("Notification", typeof(NewNotification));

        //全局管理类
        Instantiate(poolManagerPrefab);
        Instantiate(audioManagerPrefab);
        // The config and HTTP singletons are read between the prefab instantiations; the returned
        // values are unused.
        var config = GameConfigManager._instance;
        Instantiate(assetCachePrefab);
        var http = GameHttpManager._instance;

        // 资源加载
        LoadUIRoot();
        LoadLoading();
        LoadLoginController();
        LoadPlayerAttribute();
        LoadLessLifeWarn();
        LoadVoiceController();
        LoadCommonTipsPanel();
        GameObjectExpand.AFShow(sceneGamePrefab);
    }

    void LoadUIRoot()
    {
        GameObject go = Instantiate(uiRootPrefab);
        go.name = uiRootPrefab.name;
        // Placed first among its siblings and raised 2000 units on y relative to its parent.
        go.transform.SetAsFirstSibling();
        go.transform.localPosition = new Vector3(0, 2000, 0);
    }

    void LoadLoading()
    {
        GameObject go = Instantiate(loadingPrefab, Global.uiMsgReceive.outputPanel);
        go.name = loadingPrefab.name;
        // The loading instance is handed to UIMsgReceive as its network loading icon.
        UIMsgReceive.instance.mNetLoadingIcon = go;
    }

    void LoadLoginController()
    {
        GameObject go = Instantiate(loginControllerPrefab, Global.uiMsgReceive.Login);
        go.name = loginControllerPrefab.name;
        Global.uiMsgReceive.loginController = go.GetComponent<LoginController>();
    }

    public void LoadLongstandingWindow()
    {
        if (!this.needLoadLongstandingWindow)
        {
            return;
        }

        // The Contains check keeps FactionBattlePanel from being added twice when the list already
        // holds it.
        if (!dontDestroyWindowName.Contains("FactionBattlePanel"))
        {
            dontDestroyWindowName.Add("FactionBattlePanel");
        }

        for (int i = 0; i < dontDestroyWindowName.Count; i++)
        {
            // For example, MainPanel becomes AssetsManager.ab_dir + "mainpanel.assetbundle"; the
            // unchanged name is passed as the callback parameter so LoadPanelComplete can name and
            // route the instance.
            string dontDestroyWindowAssetName = AssetsManager.ab_dir + dontDestroyWindowName[i].ToLower() + ".assetbundle";

            // 代码中使用异步加载书籍、面板，不在xlua中处理书籍、奇遇等不声明module即可不加载模块
            Global.netload.LoadPanelAsset(dontDestroyWindowAssetName, LoadPanelComplete, dontDestroyWindowName[i]);
        }
        // Cleared once the requests are queued, not when they finish, so a second call made while
        // loads are pending requests nothing.
        this.needLoadLongstandingWindow = false;
    }

    void LoadPanelComplete(object retValue, object param)
    {
        string panelName = param as string;

        // A null result is ignored, so a failed load creates no panel and raises no error.
        if (retValue != null)
        {
            // MainPanel is the one special case: it goes under outputPanel as first sibling, and
            // its GamePanelController and UIPanel are registered on UIMsgReceive. Every other
            // panel is only parented under longstandingWindow.
            if (panelName.Equals("MainPanel"))
            {
                GameObject go = Instantiate(retValue as GameObject, Global.uiMsgReceive.outputPanel);
                go.name = panelName;
                UIMsgReceive.instance._GamePanelController = go.GetComponent<GamePanelController>();
                UIMsgReceive.instance.mMainPanel = go.GetComponent<UIPanel>();
                go.transform.SetAsFirstSibling();
                return;
            }

            GameObject go1 = Instantiate(retValue as GameObject, Global.uiMsgReceive.longstandingWindow);
            go1.name = panelName;
        }

    }

    void LoadPlayerAttribute()
    {
        GameObject go = Instantiate(playerAttributePrefab, Global.uiMsgReceive.longstandingWindow);
        go.name = playerAttributePrefab.name;
        // GetComponent yields null when the prefab root lacks FriendAttributePanelView, leaving
        // this reference null.
        Global.uiMsgReceive._PlayerAttributePanel = go.GetComponent<FriendAttributePanelView>();
    }

    void LoadLessLifeWarn()
    {
        GameObject go = Instantiate(lessLeftWarnPrefab, Global.uiMsgReceive.longstandingWindow);
        go.name = lessLeftWarnPrefab.name;
        Global.uiMsgReceive._LessLifeWarn = go.GetComponent<LessLifeWarn>();
    }

    void LoadVoiceController()
    {
        GameObject go = Instantiate(voiceControllerPrefab, Global.uiMsgReceive.outputPanel);
        go.name = voiceControllerPrefab.name;
    }

    void LoadCommonTipsPanel()
    {
        GameObject go = Instantiate(commonTipsPanelPrefab, Global.uiMsgReceive.longstandingWindow);
        go.name = commonTipsPanelPrefab.name;
    }

    private void OnApplicationQuit()
    {
        LoggerHelper.Debug("OnApplicationQuit----------------ProjectRoot>>>>>");
    }

    private void OnApplicationPause()
    {
        LoggerHelper.Debug("OnApplicationPause----------------ProjectRoot>>>>>");
    }
}
