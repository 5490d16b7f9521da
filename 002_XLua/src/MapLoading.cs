/*
 * Shows a full-screen map-loading overlay, driven by the three messages subscribed in Awake and
 * removed in OnDestroy. OpenMapLoading sets the shared IsActiveLoading flag, starts LoadProgress
 * to ease the bar toward 0.98, loads a random background, shows the next tip and arms a 30 s
 * watchdog in Update. QuitMapLoading fills the bar, and DelayHide hides the overlay after a short
 * wait. Start builds the tip list and loads the first background, and ComputeUI sizes both
 * textures to each loaded image.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using XLua;
using AllaNor;

public class MapLoading : MonoBehaviour
{
    public Transform mObj;
    public UITexture BG;
    public UITexture defaultLoadingTex;
    public UISprite progressSpr;
    public Transform effect;
    public UILabel loading_lbl;
    public AutoPointPointPoint autoPointPointPoint;
    /// <summary>
    /// Static and public. It stays true from OpenMapLoading until DelayHide or the watchdog clears
    /// it, and while true, further opens are ignored.
    /// </summary>
    public static bool IsActiveLoading = false;
    private List<string> randomProgressStr = new List<string>();
    private int randomStrID = 0;
    Coroutine loadProgressCor;
    bool isCountMapLoading = false;
    float mapLoadingCountTime = 0f;

    private void Awake()
    {
        MsgDispatch.AddListener(LocalMsgType.UPDATE_CHECK_COMPLETE, OnUpdateCheckComplete);
        MsgDispatch.AddListener(LocalMsgType.OPENMAPLOADING, OpenMapLoading);
        MsgDispatch.AddListener(LocalMsgType.END_MAP_LOADING, QuitMapLoading);
    }

    private void Start()
    {
        Global.ComputeAndSetUIScale(progressSpr.transform, false, 1280, 720);
        string[] _randomStrs = null;
        //加载地图显示随机文本
        _randomStrs = Global.GetGlobalConfig("MapLoadingTips").Split('#');

        if (_randomStrs.Length > 0)
        {
            for (int i = 0; i < _randomStrs.Length; i++)
            {
                if (!string.IsNullOrEmpty(_randomStrs[i]))
                {
                    randomProgressStr.Add(_randomStrs[i]);
                }
            }
        }
        LoadFirstBg();
    }

    /// <summary>
    /// 加载第一张显示的背景图片
    /// </summary>
    void LoadFirstBg()
    {
        // The index runs 0 to Length-1. A channel config entry supplies the path, otherwise
        // data_loginbjPath plus the name is used. MapLoadDown resizes once the texture arrives.
        int _bgIndex = UnityEngine.Random.Range(0, LoginController.bgNames.Length);
        ChannelAssetsConfigData _configData = AssetsManager._instance.GetChannelAssetsConfig(LoginController.bgNames[_bgIndex]);

        UITextureParam texParam = new UITextureParam(BG.gameObject);
        if (_configData == null)
        {
            texParam.texturePath = AssetsManager.data_loginbjPath + LoginController.bgNames[_bgIndex];
            texParam.texture = BG;
            texParam.loadDoneAction = MapLoadDown;
            UITextureManager.Instance.LoadTexture(texParam, true);
        }
        else
        {
            texParam.texturePath = _configData.GetPath();
            texParam.texture = BG;
            texParam.loadDoneAction = MapLoadDown;
            UITextureManager.Instance.LoadTexture(texParam, false);
        }       
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener(LocalMsgType.UPDATE_CHECK_COMPLETE, OnUpdateCheckComplete);
        MsgDispatch.RemoveListener(LocalMsgType.OPENMAPLOADING, OpenMapLoading);
        MsgDispatch.RemoveListener(LocalMsgType.END_MAP_LOADING, QuitMapLoading);
    }

    void Update()
    {
        // Keeps the effect at the bar's fill edge: fill 0.5 on a 600-wide bar gives x 300.
        TransformExpand.AFSetX(effect, ((float)progressSpr.fillAmount) * (float)(progressSpr.width));
        // Time counts only while armed. If mObj was hidden elsewhere, the count resets. At 30 s
        // the overlay is hidden and IsActiveLoading is cleared, so a later OpenMapLoading is not
        // blocked.
        if (isCountMapLoading)
        {
            mapLoadingCountTime += Time.deltaTime;
            if (!mObj.gameObject.activeSelf)
            {
                mapLoadingCountTime = 0f;
                isCountMapLoading = false;
            }
            if (mapLoadingCountTime >= 30f)
            {
                mapLoadingCountTime = 0f;
                isCountMapLoading = false;
                if (mObj.gameObject.activeSelf)
                {
                    mObj.gameObject.AFHide();
                    IsActiveLoading = false;
                }
            }
        }
        else
        {
            mapLoadingCountTime = 0f;
        }
    }

    /// <summary>
    /// 处理资源更新完毕事件
    /// </summary>

    void OnUpdateCheckComplete(System.Object param)
    {
        // Uses the same background choice, but into defaultLoadingTex with no done callback, then
        // scales it against a 1280x720 reference.
        int _bgIndex = UnityEngine.Random.Range(0, LoginController.bgNames.Length);
        ChannelAssetsConfigData _configData = AssetsManager._instance.GetChannelAssetsConfig(LoginController.bgNames[_bgIndex]);

        UITextureParam _texParam = new UITextureParam(defaultLoadingTex.gameObject);
        if(_configData == null)
        {
            _texParam.texturePath = AssetsManager.data_loginbjPath + LoginController.bgNames[_bgIndex];
            _texParam.texture = defaultLoadingTex;
            UITextureManager.Instance.LoadTexture(_texParam, true);
        }
        else
        {
            _texParam.texturePath = _configData.GetPath();
            _texParam.texture = defaultLoadingTex;
            UITextureManager.Instance.LoadTexture(_texParam, false);
        }
        if (Global.IsIPhoneX())
        {
            defaultLoadingTex.MakePixelPerfect();
        }
        Global.ComputeAndSetUIScale(defaultLoadingTex.transform, true, 1280, 720);
    }

    void Process_MAP_LEAVE(System.Object param)
    {       
        
    }

    public void OpenMapLoading(System.Object param)
    {
        int _type = (int)param;
        // param must be a boxed int.
        if (IsActiveLoading || _type == 1)//1为开场动画的类型
        {
            return;
        }
        IsActiveLoading = true;
        progressSpr.fillAmount = 0f;
        // Stops any earlier coroutine so two loops never add to fillAmount together.
        if (loadProgressCor != null)
        {
            StopCoroutine(loadProgressCor);
        }
        loadProgressCor = StartCoroutine(LoadProgress());
        int _bgIndex = UnityEngine.Random.Range(0, LoginController.bgNames.Length);
        ChannelAssetsConfigData _configData = AssetsManager._instance.GetChannelAssetsConfig(LoginController.bgNames[_bgIndex]);

        UITextureParam texParam = new UITextureParam(BG.gameObject);

        if (_configData == null)
        {
            texParam.texturePath = AssetsManager.data_loginbjPath + LoginController.bgNames[_bgIndex];
            texParam.texture = BG;
            texParam.loadDoneAction = MapLoadDown;
            texParam.clearNow = false;
            UITextureManager.Instance.LoadTexture(texParam, true);
        }
        else
        {
            texParam.texturePath = _configData.GetPath();
            texParam.texture = BG;
            texParam.loadDoneAction = MapLoadDown;
            texParam.clearNow = false;
            UITextureManager.Instance.LoadTexture(texParam, false);
        }


        // Sizes now from the texture defaultLoadingTex already holds (null returns at once).
        // MapLoadDown sizes again when BG's load completes.
        ComputeUI(defaultLoadingTex.mainTexture);

        mObj.localScale = DisplayMap.UICameraSize * Vector3.one;
        mObj.gameObject.AFShow();
        // Tips cycle in order: with three tips, the indices go 0, 1, 2, 0.
        if (randomStrID >= randomProgressStr.Count)
        {
            randomStrID = 0;
        }
        loading_lbl.text = randomProgressStr[randomStrID];
        randomStrID++;
        autoPointPointPoint.SetText(LoadingPanel.GetLoaingDes());
        UIManager.GetInstance().ChangeSpecificLayer(this.gameObject, UIManager.UILayerType.Loading);
        isCountMapLoading = true;
    }

    void LoadBgCompleted(System.Object retVal, System.Object param)
    {
        if (retVal == null)
        {
            LoggerHelper.Error("加载图片出错！！！");
            return;
        }
        Texture _tex = retVal as Texture;
        if (BG.mainTexture != null)
        {
            UITextureManager.Instance.ClearTexture(BG);
        }
        BG.mainTexture = _tex;
    }    

    IEnumerator LoadProgress()
    {
        yield return null;
        // From 0 it takes about 50 frames to reach 0.5, then about 96 more to reach 0.98, so the
        // bar stops short of full until QuitMapLoading.
        while (progressSpr.fillAmount < 0.98f)
        {
            if (progressSpr.fillAmount < 0.5f)
            {
                progressSpr.fillAmount += 0.01f;
            }
            else
            {
                progressSpr.fillAmount += 0.005f;
            }
            yield return null;
        }
    }

    void MapLoadDown(Texture tex, UITextureParam texParam)
    {
        ComputeUI(tex);
    }

    void ComputeUI(Texture tex)
    {
        if (tex == null)
        {
            return;
        }
        int _texW = tex.width;
        int _texH = tex.height;

        defaultLoadingTex.width = BG.width = _texW;
        defaultLoadingTex.height = BG.height = _texH;
        // True when the screen is not wider than the texture. A 1920x1080 screen with a 1280x720
        // texture (both about 1.78) gives true, while 2436x1125 (about 2.17) gives false.
        bool isLarge = !((float)Screen.width / (float)Screen.height > (float)BG.width / (float)BG.height);
        Global.ComputeAndSetUIScale(defaultLoadingTex.transform, isLarge, defaultLoadingTex.width, defaultLoadingTex.height);
        Global.ComputeAndSetUIScale(BG.transform, isLarge, BG.width, BG.height);
    }

    public void QuitMapLoading(System.Object param)
    {
        // A fill of 1 ends LoadProgress's loop at its next check, because 1 is at least 0.98.
        progressSpr.fillAmount = 1f;        
        StartCoroutine(DelayHide());
        // Shows the map tip only when a client and map exist, this is not a same-map entry, and
        // the map's config flag is 1.
        if (Global.mInterClient != null && Global.mInterClient.mMap != null && !DisplayMap.mIsEnterSameVDMMap)
        {
            mapinfoDB _infoDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            if (_infoDB != null && _infoDB._map_if_show_mapname == 1)
            {
                Global.uiMsgReceive.ShowMapCrossTips();
            }
        }        
    }

    IEnumerator DelayHide()
    {
        // The wait lets the full bar show. Update's watchdog disarms itself once it sees mObj
        // inactive.
        yield return WaitForSecondsCache.WaitForSeconds_05;
        IsActiveLoading = false;
        mObj.gameObject.AFHide();
        if (Global.mInterClient != null)
        {
            Global.mInterClient.LuaMsg("copy", 105, "");
        }
        LoggerHelper.Debug("地图进度条==已完成");
    }

}
