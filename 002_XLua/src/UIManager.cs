/*
 * Keeps one shared manager that loads UI panels by name from asset bundles, instantiates them
 * under a parent and tracks them by name in displayDic. Open hands the load to Global.netload, and
 * LoadResourceDone finishes it. LoadResourceDone registers the panel, runs its init and callback,
 * then gives it either fixed depth and Z values or a place on a stack of layered panels. That
 * stack, in defaultPanelDic and defaultPanelList, supplies the depth and Z that the next stacked
 * panel builds on, so closed panels must leave it. The name "afmenu" goes to delegates set from
 * outside instead of the loader.
 */
using System.Diagnostics;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class UIManager
{
    #region FullShield
    /// <summary>
    /// Called with true by CloseAllAfwindow and with false by Close("afmenu"); nothing runs while
    /// no implementation has been set.
    /// </summary>
    public delegate void FullShiledCloseImpl(bool all);
    /// <summary>
    /// Receives the param given to Open when the name is "afmenu"; that name never reaches the
    /// asset loader.
    /// </summary>
    public delegate void FullShiledOpenImpl(object param);
    /// <summary>
    /// Run by LoadResourceDone after the panel is instantiated, parented and initialised but before
    /// its depths and Z are set, so the depth order it leaves among child panels is what
    /// SetLayerData sorts on.
    /// </summary>
    public delegate void OpenCallBack(GameObject go, object param);
    #endregion
    /// <summary>
    /// One entry of the layering stack, created by AddCacheUIPanel when ChangeSortLayer places a
    /// panel.
    /// </summary>
    public class CacheUIPanelData
    {
        /// <summary>
        /// Last depth SetLayerData gave the panel's child UIPanels at push time;
        /// ChangeInternalLayer adds its depth offsets to this.
        /// </summary>
        public int _baseDepth;
        /// <summary>
        /// Local Z the panel got at push time; RefreshOtherPanelPos with useLastZ false restores
        /// it.
        /// </summary>
        public int _baseZ;
        /// <summary>
        /// Holds the negated zInterval from ChangeSortLayer, e.g. -1000 for the default 1000, not
        /// an absolute Z; RefreshInternalPanelPos writes it as the local Z.
        /// </summary>
        public int _panelZ;
        /// <summary>
        /// Starts equal to _baseDepth and only rises, through ChangeInternalLayer; while this entry
        /// is on top, the next external panel starts 100 above it and an internal one starts at it.
        /// </summary>
        public int _lastDepth;
        /// <summary>
        /// Starts equal to _baseZ and only rises (toward zero for negative Z) through
        /// ChangeInternalLayer; the next stacked panel measures its Z from it.
        /// </summary>
        public int _lastZ;
        public string objName;
    }
    /// <summary>
    /// Carries Open's arguments through the load to LoadResourceDone.
    /// </summary>
    public class LoadResourceData
    {
        public string name;
        public object param;
        public Transform tfParent;
        public OpenCallBack openCallBack;
        public bool clearOther;
        public UILayerType layerT;
		/// <summary>
		/// Open always overwrites this with its own modelZ argument, whose default is 0, so a
		/// default Open does not use this -1000.
		/// </summary>
		public int modelZ = -1000;
        /// <summary>
        /// Started in Open and stopped at the top of LoadResourceDone, so it times the load alone;
        /// instantiation is timed separately.
        /// </summary>
        public Stopwatch watchTime;
    };

    private static UIManager instance;

    /// <summary>
    /// Mirrors whether the layering stack has any entry; updated after every add to it and every
    /// remove from it.
    /// </summary>
    public static bool HasUIPanel = false;

    #region UI 
    /// <summary>
    /// Default panels are stacked by ChangeSortLayer; every other value gets fixed depth and Z from
    /// ChangeSpecificLayer and never enters the stack.
    /// </summary>
    public enum UILayerType
    {
        Background,
        BackgroundTip,
        Default,
        Foreground,
        ForegroundTip,
        ForegroundPanel,
        Loading,
        SystemTip,
        ItemTips,
        Chapter     //章节专用层级，相对个人  ForegroundTip
    }
    public int UILayerTypeLastDepth
    {
        // The top stack entry's _lastDepth, or 100 when the stack is empty; ChangeSortLayer builds
        // the next panel's depth from this.
        get { if (defaultPanelList.Count > 0) { var _c = defaultPanelList.Count; return defaultPanelList[_c - 1]._lastDepth; } else { return UIBaseDepth; } }
        set { uILayerTypeLastDepth = value; }
    }
    public int UILayerTypeLastZ
    {
        // Same rule for Z: the top entry's _lastZ, or -1000 with an empty stack.
        get { if (defaultPanelList.Count > 0) { var _c = defaultPanelList.Count; return defaultPanelList[_c - 1]._lastZ; } else { return UIBaseZ; } }
        set { uILayerTypeLastZ = value; }
    }
    
    /// <summary>
    /// 层级间隔的深度值，用于bg与fg中间的层级不会重合
    /// </summary>
    private int UILayerIntervalDepth = 100;
    /// <summary>
    /// 界面层级默认值是100
    /// </summary>
    private int UIBaseDepth = 100;
    /// <summary>
    /// 界面层级Z坐标的基础默认值
    /// </summary>
    private int UIBaseZ = -1000;

    
    /// <summary>
    /// 记录上一次的深度值
    /// </summary>
    private int uILayerTypeLastDepth;
    /// <summary>
    /// 记录上一次的Z坐标
    /// </summary>
    private int uILayerTypeLastZ;

    /// <summary>
    /// Panel name to instantiated root object; a name stays here from LoadResourceDone until Close,
    /// and Open refuses a name already present.
    /// </summary>
    Dictionary<string, GameObject> displayDic = new Dictionary<string, GameObject>();
    /// <summary>
    /// Stack entries keyed by the root GameObject's instance id, for lookup by panel; holds the
    /// same objects as defaultPanelList.
    /// </summary>
    Dictionary<int, CacheUIPanelData> defaultPanelDic = new Dictionary<int, CacheUIPanelData>();
    /// <summary>
    /// The same entries in push order; the last element is the top that supplies depth and Z for
    /// the next panel, though removal may take any element.
    /// </summary>
    List<CacheUIPanelData> defaultPanelList = new List<CacheUIPanelData>();
    #endregion


    #region full shield impl   
    FullShiledOpenImpl fullShiledOpenImpl;
    FullShiledCloseImpl fullShiledCloseImpl;
    public void SetFullShiledOpenImpl(FullShiledOpenImpl openImpl)
    {
        fullShiledOpenImpl = openImpl;
    }
    public void SetFullShiledCloseImpl(FullShiledCloseImpl closeImpl)
    {
        fullShiledCloseImpl = closeImpl;
    }
    #endregion

    #region UI
    #region Instance
    /// <summary>
    /// Creates the manager on the first call; every later call returns that same object.
    /// </summary>
    public static UIManager GetInstance()
    {
        if (instance == null)
        {
            instance = new UIManager();
            instance.InitDepthAndZ();
        }
        return instance;
    }
    #endregion
    #region InitDepthAndZ

    private void InitDepthAndZ()
    {
        UILayerTypeLastDepth = UIBaseDepth;
        UILayerTypeLastZ = UIBaseZ;
    }
    #endregion
    #region Open
    /// <summary>
    /// modelZ counts only for the Default layer, where ChangeSortLayer uses it as the Z step that
    /// moves the new panel back; other layers ignore it.
    /// </summary>
    public void Open(string name, object param = null, int modelZ = 0, Transform tfParent = null, OpenCallBack callback = null, bool clearOther = false, UILayerType layerT = UILayerType.Default)
    {
        
        // "afmenu" goes to the full shield delegate and returns, so clearOther and the other
        // arguments have no effect for it.
        if (name == "afmenu")
        {
            if (fullShiledOpenImpl != null)
            {
                fullShiledOpenImpl(param);
            }
            return;
        }
        // Clearing runs before the duplicate check, so with clearOther a name that is already open
        // is closed and then loaded again.
        if (clearOther)
        {
            this.CloseAll("");
        }
        // Only names already instantiated are caught here; a load still in progress is caught
        // again in LoadResourceDone.
        if (displayDic.ContainsKey(name))
        {
            LoggerHelper.Warning("same key: " + name);
            return;
        }
        if (tfParent == null)
        {
            tfParent = UIMsgReceive.instance.Windows.transform;
        }
        LoadResourceData data = new LoadResourceData();
        data.name = name;
        data.param = param;
        data.tfParent = tfParent;
        data.openCallBack = callback;
        data.clearOther = clearOther;
        data.layerT = layerT;
        data.modelZ = modelZ;
        data.watchTime = new Stopwatch();
        data.watchTime.Start();
        // The bundle path is ab_dir followed by the panel name and ".assetbundle", e.g. name "bag"
        // gives ab_dir + "bag.assetbundle".
        string path = AssetsManager.ab_dir + name + ".assetbundle";
        LoggerHelper.Debug("PanelPath==" + path);
        // A non-null return is treated as an asset already available and finished here at once;
        // otherwise the open completes only if the loader later calls LoadResourceDone with data.
        var retval = Global.netload.LoadPanelAsset(path, LoadResourceDone, data);
        if (retval != null)
            LoadResourceDone(retval, data);
    }

    #endregion

    #region CloseAll
    /// <summary>
    /// Closes named panels first, then the full shield side with all set to true, then posts
    /// PubHelp_Close_Click.
    /// </summary>
    public void CloseAll(string ignore = "")
    {
        //互相关闭
        CloseAllCommon(ignore);
        CloseAllAfwindow();
        MsgDispatch.SendMsg("PubHelp_Close_Click");
    }
    /// <summary>
    /// Closes every named panel except ignore, and also spares changenamepanel while
    /// ChangeNamePanelData.instance has changeNameFlag 2.
    /// </summary>
    public void CloseAllCommon(string ignore = "")
    {
        if (displayDic.Count == 0)
        {
            return;
        }
        bool needChangeNameClose = true;
        if (ChangeNamePanelData.instance != null)
        {
            if (ChangeNamePanelData.instance.changeNameFlag == 2)
            {
                needChangeNameClose = false;
            }
        }
        // Names are copied first because Close removes from displayDic, and removing while
        // enumerating the dictionary would throw.
        Dictionary<string, GameObject> newDic = new Dictionary<string, GameObject>();
        foreach (KeyValuePair<string, GameObject> item in displayDic)
        {
            if (!item.Key.Equals(ignore))
            {
                if (needChangeNameClose == false && item.Key.Equals("changenamepanel"))
                {
                }
                else
                {
                    newDic.Add(item.Key, item.Value);
                }
            }
        }
        foreach (KeyValuePair<string, GameObject> item in newDic)
        {
            this.Close(item.Key);
        }
    }
    public void CloseAllAfwindow()
    {
        if (fullShiledCloseImpl != null)
        {
            fullShiledCloseImpl(true);
        }
    }
    #endregion

    #region Close
    /// <summary>
    /// Every call first destroys the current UI effect node, whatever the name, and ends by posting
    /// the closeui sound message even when the name was not open.
    /// </summary>
    public void Close(string name = "afmenu")
    {
        if (UIMsgReceive.instance.mUIEffectNode != null)
        {
            UIMsgReceive.instance.mUIEffectNode.DestroyNow();
            UIMsgReceive.instance.mUIEffectNode = null;
        }
        if (name.Equals("afmenu"))
        {
            if (fullShiledCloseImpl != null)
            {
                fullShiledCloseImpl(false);
            }
        }
        else
        {
            if (displayDic.ContainsKey(name))
            {
                // The stack entry goes before the object is destroyed, so later panels no longer
                // build on this panel's depth and Z.
                RemoveCacheUIPanel(displayDic[name]);
                if (displayDic[name] != null)
                {
                    GameObject.Destroy(displayDic[name]);
                }
                displayDic.Remove(name);
            }
        }
        //UI关闭界面控制
        MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "closeui", true);
    }
    #endregion

    #region GetPanelName
    /// <summary>
    /// Linear search by reference; returns an empty string when the object is not a registered
    /// panel.
    /// </summary>
    public string GetPanelName(GameObject panel)
    {
        foreach (KeyValuePair<string, GameObject> item in displayDic)
        {
            if (item.Value == panel)
            {
                return item.Key;
            }
        }
        return "";
    }
    #endregion

    #region LoadResource
    /// <summary>
    /// Runs once the asset is available, either from Open directly or with the LoadResourceData as
    /// param.
    /// </summary>
    private void LoadResourceDone(object retval, object param)
    {
        LoadResourceData data = (LoadResourceData)param;
        data.watchTime.Stop();
        Stopwatch watch2 = new Stopwatch();
        watch2.Start();
        // A result that is not a UnityEngine.Object ends the open silently and leaves nothing
        // registered.
        var go = retval as Object;
        if (go == null)
        {
            return;
        }
        // Two Opens of one name before either load finishes both pass Open's check; this keeps
        // only the first instance.
        if (displayDic.ContainsKey(data.name))
        {
            LoggerHelper.Warning("same key: " + data.name);
            return;
        }
        GameObject temp = Object.Instantiate(go) as GameObject;
        if (temp == null)
        {
            LoggerHelper.Debug("Instantiate asset result is null!");
            return;
        }
        // Keeps the asset's name instead of the clone name that Instantiate gives.
        temp.name = go.name;
        temp.transform.parent = data.tfParent;
        temp.transform.localScale = Vector3.one;
        temp.transform.localPosition = Vector3.zero;
        // Registered before Init and the callback run, so code in them already sees the panel as
        // displayed.
        displayDic.Add(data.name, temp);
        var behaviour = temp.GetComponent<CustomBehavior>();
        if (behaviour != null)
        {
            // PanelInstanceId matches the key the layering stack uses for this panel; Init
            // receives Open's param.
            behaviour.PanelInstanceId = temp.GetInstanceID();
            behaviour.Init(data.param);
        }
        if (data.openCallBack != null)
        {
            data.openCallBack(temp, data.param);
        }
        watch2.Stop();
        LoggerHelper.Debug(string.Format("Total-->name: {0} \t LoadTime: {1} \t InstantiateTime: {2} ms", data.name, data.watchTime.ElapsedMilliseconds,watch2.ElapsedMilliseconds), temp, false);
        // Layering comes last, after Init and the callback, so depths they set inside the panel
        // are renumbered but keep their relative order.
        if (data.layerT == UILayerType.Default)
            ChangeSortLayer(temp, data.modelZ);
        else
            ChangeSpecificLayer(temp, data.layerT);
    }

    #endregion


    /// <summary>
    /// Fixed depth and Z per layer, not cached, so these panels neither read nor move the stack;
    /// Default and any unlisted value leave the object untouched.
    /// </summary>
    public void ChangeSpecificLayer(GameObject fullshiled, UILayerType otherlayerType)
    {
        switch (otherlayerType)
        {
            case UILayerType.Background:
                SetLayerData(fullshiled, 10, 0);
                break;
            case UILayerType.BackgroundTip:
                SetLayerData(fullshiled, 20, 10);
                break;
            case UILayerType.Foreground:
                SetLayerData(fullshiled, 5000, -28000);
                break;
            case UILayerType.ForegroundTip:
                SetLayerData(fullshiled, 5100, -29000);
                break;
            case UILayerType.ItemTips:
                SetLayerData(fullshiled, 5150, -29500);
                break;
            case UILayerType.ForegroundPanel:
                SetLayerData(fullshiled, 5200, -30000);
                break;
            case UILayerType.Chapter:
                SetLayerData(fullshiled, 5250, 0);
                break;
            case UILayerType.Loading:
                SetLayerData(fullshiled, 6000, -31000);
                break;
            case UILayerType.SystemTip:
                SetLayerData(fullshiled, 6100, -32000);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Places a child of the top stack entry at that entry's _baseDepth plus depth, e.g. base 203
    /// with depth 10 numbers its UIPanels from 214. The entry's _lastDepth and _lastZ are raised to
    /// base plus offset when that is higher, so the next stacked panel clears the child. zInterval
    /// becomes the local Z as given, not added to the base.
    /// </summary>
    public void ChangeInternalLayer(GameObject fullshiled,int depth = 10,int zInterval=0)
    {
        if (defaultPanelList.Count>0)
        {
            CacheUIPanelData data = defaultPanelList[defaultPanelList.Count-1];
            int _lastd = data._baseDepth + depth;
            if(_lastd > data._lastDepth)
            {
                data._lastDepth = _lastd;
            }
            int _last = data._baseZ + zInterval;
            if(_last>data._lastZ)
            {
                data._lastZ = _last;
            }
            SetLayerData(fullshiled, data._baseDepth + depth, zInterval);
        }
        else
        {
            LoggerHelper.Warning("ChangeInternalLayer---------------------------------->>>defaultPanelList count is 0 " + fullshiled.gameObject.name, fullshiled.gameObject);
        }
    }
	
	/// <summary>
    /// 修改内部界面层级时，传父界面的Id
    /// </summary>
    /// <param name="parentId"></param>
    /// <param name="fullshiled"></param>
    /// <param name="depth"></param>
    /// <param name="zInterval"></param>
    public void ChangeInternalLayer(int parentId, GameObject fullshiled, int depth = 10, int zInterval = 0)
    {
        // Same as the overload above, but the parent entry is looked up by instance id rather than
        // taken from the top, so a parent below the top can be used.
        if (defaultPanelDic.TryGetValue(parentId, out CacheUIPanelData data))
        {
            int _lastd = data._baseDepth + depth;
            if (_lastd > data._lastDepth)
            {
                data._lastDepth = _lastd;
            }
            int _last = data._baseZ + zInterval;
            if (_last > data._lastZ)
            {
                data._lastZ = _last;
            }
            SetLayerData(fullshiled, data._baseDepth + depth, zInterval);
        }
        else
        {
            LoggerHelper.Warning("ChangeInternalLayer---------------------------------->>>parentId is 0  " + fullshiled.gameObject.name, null);
        }
    }

    /// <summary>
    /// 内部窗口 （window之内的窗口）
    /// </summary>
    /// <param name="fullshiled">UI.</param>
    /// <param name="haveModel">如果有背景 true 没有false.</param>
    public void AddInternalPanelLayer(GameObject fullshiled, bool haveModel = false, int zInterval = 1000)
    {
        // Internal panels take the current top depth and Z without the 100 depth gap; see
        // ChangeSortLayer.
        ChangeOtherPanelLayer(fullshiled, true, haveModel, zInterval);
    }
    public void RefreshInternalPanelPos(GameObject fullshiled)
    {
        int instanceId = fullshiled.GetInstanceID();
        if (defaultPanelDic.TryGetValue(instanceId, out CacheUIPanelData data))
        {
            // Writes _panelZ, the stored negated zInterval, as the local Z; panels not in the
            // stack are left alone.
            fullshiled.transform.localPosition = new Vector3(fullshiled.transform.localPosition.x, fullshiled.transform.localPosition.y, data._panelZ);
        }
    }
    
    /// <summary>
    /// 外部窗口
    /// </summary>
    /// <param name="fullshiled"></param>
    /// <param name="haveModel"></param>
    public void AddOtherPanelLayer(GameObject fullshiled, bool haveModel = false, int zInterval = 1000)
    {
        // External panels start 100 depths above the current top and step back in Z by zInterval
        // only when haveModel is set.
        ChangeOtherPanelLayer(fullshiled, false, haveModel, zInterval);
    }

    /// <summary>
    /// 刷新位置（用于会打击的界面）
    /// </summary>
    /// <param name="fullshiled"></param>
    /// <param name="useLastZ">false=ModelZ,true=LastZ</param>
    public void RefreshOtherPanelPos(GameObject fullshiled,bool useLastZ=true)
    {
        // useLastZ picks _lastZ, which ChangeInternalLayer may have raised, over _baseZ from the
        // push; unknown panels are ignored.
        int instanceId = fullshiled.GetInstanceID();
        if (defaultPanelDic.TryGetValue(instanceId, out CacheUIPanelData data))
        {
            if (useLastZ)
            {
                fullshiled.transform.localPosition = new Vector3(fullshiled.transform.localPosition.x, fullshiled.transform.localPosition.y, data._lastZ);
            }
            else
            {
                fullshiled.transform.localPosition = new Vector3(fullshiled.transform.localPosition.x, fullshiled.transform.localPosition.y, data._baseZ);
            }
        }
    }
    private void ChangeOtherPanelLayer(GameObject fullshiled, bool internalPanel = false, bool haveModel = false, int zInterval = 1000)
    {
        int instanceId = fullshiled.GetInstanceID();
        //如果已经存在则弹出来
        if (defaultPanelDic.TryGetValue(instanceId, out CacheUIPanelData data))
        {
            LoggerHelper.Debug("-----------------------?????直接删除旧的，重新创建一个,,," + fullshiled.name);
            RemoveCacheUIPanel(fullshiled);
        }
        if (haveModel) //有模态窗
        {
            ChangeSortLayer(fullshiled, zInterval, internalPanel);
        }
        else                //无模态窗
        {
            // Without a modal background the panel gets no Z step, so zInterval 0 is passed.
            ChangeSortLayer(fullshiled, 0, internalPanel);
        }
    }
    public void RemoveOtherPanelLayer(GameObject fullshiled)
    { 
        RemoveCacheUIPanel(fullshiled);  
    }
    public void RemoveInternalPanelLayer(GameObject fullshiled)
    {
        RemoveCacheUIPanel(fullshiled);
    }
    /// <summary>
    /// 修改层级，内部窗口
    /// </summary>
    /// <param name="fullshiled"></param>
    /// <param name="haveModel">是否含有模态窗 （比如tips）</param>
    /// <param name="internalPanel">是否是窗体内部蒙版 （PackCommonWindow打开ItemTips）</param>
    public void ChangeSortLayer(GameObject fullshiled, int zInterval = 1000,bool internalPanel=false)
    {
        // Example with an empty stack, an external panel and zInterval 1000: depth 100+100=200 and
        // Z -1000-1000=-2000; three child UIPanels get 201, 202 and 203, and the entry stores base
        // depth 203, base Z -2000 and _panelZ -1000. An internal panel would use 100 and -1000
        // unchanged.
        int _panelDepth = 0;
        int _lastZDistance = 0;
        int panelZInterval = -1 * zInterval;
        int panelZ = 0;
        if (internalPanel)
        {
            _panelDepth = UILayerTypeLastDepth;
            if (zInterval != 0)
                _lastZDistance = panelZInterval;
            else
                _lastZDistance = 0;
            panelZ = UILayerTypeLastZ;
        }
        else
        {
            _panelDepth = UILayerTypeLastDepth + UILayerIntervalDepth;
            if (zInterval != 0) 
                _lastZDistance = UILayerTypeLastZ + panelZInterval;
            else
                _lastZDistance = UILayerTypeLastZ;
            panelZ = _lastZDistance;
        }

        // The last depth actually given is cached, not _panelDepth, so the next panel starts above
        // every child UIPanel of this one.
        int lastdepth = SetLayerData(fullshiled, _panelDepth, panelZ);
        // Arguments match AddCacheUIPanel's parameters by position: panelZ becomes the base Z, and
        // the negated zInterval becomes _panelZ.
        AddCacheUIPanel(fullshiled, lastdepth, panelZ, panelZInterval);
    }
    public void ChangePanelDepthsFromAPanel(Transform startPanel, Transform target)
    {
        // Gives the target's active child UIPanels depths right after startPanel's, in
        // GetComponentsInChildren order, e.g. start depth 50 yields 51, 52 and so on; nothing
        // happens if either side is missing.
        UIPanel pan = startPanel != null ? startPanel.GetComponent<UIPanel>() : null;
        if (target != null && pan != null)
        {
            UIPanel[] uipans = target.GetComponentsInChildren<UIPanel>();
            if (uipans.Length != 0)
                for (int i = 0; i < uipans.Length; i++)
                {
                    int dep = pan.depth + 1 + i;
                    uipans[i].depth = dep;
                }
        }
    }
    private int SetLayerData(GameObject fullshiled, int panelDepth, float panelZ)
    {
        // Inactive UIPanels are included, and sorting by current depth keeps the panel's own
        // relative order through the renumbering.
        List<UIPanel> panels = new List<UIPanel>(fullshiled.GetComponentsInChildren<UIPanel>(true));
        panels.Sort(sortPanel);

        int count = panels.Count;
        int last_depth = 0;
        for (int i = 0; i < count; i++)
        {
            // Depths run on from panelDepth+1; e.g. panelDepth 200 with three panels gives 201 to
            // 203 and returns 203. With no UIPanel the Z is still set and 0 is returned.
            last_depth = panelDepth + i + 1;
            panels[i].depth = last_depth;
        }
        fullshiled.transform.localPosition = new Vector3(fullshiled.transform.localPosition.x, fullshiled.transform.localPosition.y, panelZ);
        return last_depth;
    }

    private int sortPanel(UIPanel p1, UIPanel p2)
    {
        // Ascending by depth for List.Sort, which is not stable, so panels with equal depth may
        // come out in either order.
        return p1.depth - p2.depth;
    }

    #region CacheUIPanel
    private void AddCacheUIPanel(GameObject obj, int lastdepth, int lastZDistance, int panelZ)
    {
        int cacheIntanceId = obj.GetInstanceID();
        // Pushes a new entry only for an unknown instance id; a known id keeps its old values and
        // its place in the list.
        if (defaultPanelDic.ContainsKey(cacheIntanceId) == false)
        {
            var data = new CacheUIPanelData();
            data._lastDepth = lastdepth;
            data._lastZ = lastZDistance;
            data._baseDepth = lastdepth;
            data._baseZ = lastZDistance;
            data._panelZ = panelZ;
            data.objName = obj.name;
            defaultPanelDic.Add(cacheIntanceId, data);
            defaultPanelList.Add(data);
        }

        // After this call the dictionary always has at least one entry, so HasUIPanel ends true.
        if (defaultPanelDic.Count > 0)
        {
            HasUIPanel = true;
        }
        else
        {
            HasUIPanel = false;
        }
    }
    public void RemoveCacheUIPanel(GameObject obj)
    {
        if (obj == null) return;
        int cacheIntanceId = obj.GetInstanceID();
        // The entry is removed wherever it sits in the list, so the top, and with it the next
        // panel's depth and Z, can fall back to an earlier panel.
        if (defaultPanelDic.ContainsKey(cacheIntanceId))
        {
            var data = defaultPanelDic[cacheIntanceId];
            if (defaultPanelList.Contains(data))
            {
                defaultPanelList.Remove(data);
            }
            defaultPanelDic.Remove(cacheIntanceId);
        }
        if (defaultPanelDic.Count > 0)
        {
            HasUIPanel = true;
        }
        else
        {
            HasUIPanel = false;
        }
    }
    #endregion

    #region IsDisplay
    public bool IsPanelDisplay(string name)
    {
        // True from LoadResourceDone until Close; a panel that is still loading does not count.
        if (displayDic.ContainsKey(name))
            return true;
        else
            return false;
    }
    #endregion
    public GameObject GetCurrentUIGo()
    {
        // Returns null when no named panel is open, even if a window content is showing.
        if (displayDic.Count == 0)
        {
            return null;
        }
        GameObject curgo = null;
        int depth = 0;
        // Only a UIPanel on the root object counts; the first one found is taken, and a later one
        // replaces it only with a strictly higher depth.
        foreach (GameObject go in displayDic.Values)
        {
            var uipan = go.GetComponent<UIPanel>();
            if (uipan != null)
            {
                if (curgo == null || uipan.depth > depth)
                {
                    curgo = go;
                    depth = uipan.depth;
                }
            }
        }
        // The window manager's current content wins only if its depth is strictly above the best
        // named panel.
        if (AfWindowMgrView.Instance != null
            && AfWindowMgrView.Instance.curWindow != null
            && AfWindowMgrView.Instance.curWindow.afContent != null
            && AfWindowMgrView.Instance.curWindow.afContent.curContent != null)
        {
            var uipan = AfWindowMgrView.Instance.curWindow.afContent.curContent.GetComponent<UIPanel>();
            if (uipan != null && uipan.depth > depth)
            {
                curgo = uipan.gameObject;
            }
        }
        return curgo;
    }
    public bool HasStopTaskPanel()
    {
        if (this.GetDisplayPanelCount() > 0)
        {
            // True as soon as any registered object exists and is itself active; the state of its
            // parents is not checked.
            foreach (GameObject item in displayDic.Values)
            {
                if (item != null)
                {
                    if (item.activeSelf)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        else
        {
            return false;
        }
    }
    public int GetDisplayPanelCount()
    {
        return displayDic.Count;
    }
    public bool HasLimitFramePanel()
    {
        // Counts active panels, leaving out the special chat panel when needSpecialGoChatLimitFull
        // is set, and returns CheckLimitFrame's answer only when the count is one. With that flag
        // set the count starts at 1, so any counted panel makes it at least 2 and the result is
        // false. With the flag off, one active panel whose name CheckLimitFrame accepts gives
        // true, and a second active panel gives false.
        if (this.GetDisplayPanelCount() > 0)
        {
            bool flag = false;
            int count = 0;
            if( SpecialProcessHelper.needSpecialGoChatLimitFull)
            {
                count = 1;
            }
            foreach (KeyValuePair<string, GameObject> item in displayDic)
            {
                if (item.Value.activeSelf == true)
                {
                    if ((SpecialProcessHelper.needSpecialGoChatLimitFull == true && (SpecialProcessHelper.specialGoChatPanel == null || item.Value != SpecialProcessHelper.specialGoChatPanel))
                        || (SpecialProcessHelper.needSpecialGoChatLimitFull == false))
                    {
                        count++;
                        if (ConfigParser.instance.CheckLimitFrame(item.Key) == true)
                        {
                            flag = true;
                        }
                    }                                               
                }
            }
            if (count > 1)
                return false;
            else
                return flag;
        }
        else
        {
            return false;
        }
    }
    #endregion

    /// <summary>
    /// Depth and Z values callers pass as ints: Default is 10, the default depth of
    /// ChangeInternalLayer; FlyText is 1000, the modelZ every other opener of the item tip panel
    /// passes. Nothing gives Main; it keeps its place, first in the declaration.
    /// </summary>
    public enum UILayer
    {
        Main = 0,
        Default = 10,
        FlyText = 1000
    }

    /// <summary>
    /// modelZ passed to Open. Nothing gives Normal; it keeps declaration order.
    /// </summary>
    public enum Order
    {
        Normal
    }

    /// <summary>
    /// modelZ the story panels open with: the normal one, Open's own default of 0.
    /// </summary>
    public static class UILayerNum
    {
        public const int NormalLayer = 0;
    }

    /// <summary>
    /// modelZ of a shown tip panel: 1000, as every other opener of the item tip panel passes.
    /// </summary>
    public static class ShowOptions
    {
        public const int SHOW = 1000;
    }

    /// <summary>
    /// zInterval of an inner pop-up panel: 1000, AddInternalPanelLayer's default and the value its
    /// other callers pass.
    /// </summary>
    public static class PanelLayer
    {
        public const int PopUI = 1000;
    }
}
