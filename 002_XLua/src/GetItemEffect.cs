/*
 * Shows a popup of gained items, driven by messages from the dispatcher. A Lua-forwarded message
 * with window id 84 carries a protobuf DisplayPanel, and a direct "GetItemEffect_ShowAward"
 * message carries one already built. Talk id 1 and ShowAward build item cells into the grid and
 * reveal them one at a time. Talk id 2 waits, then assigns info, which loads any uncached icons
 * through DownIcons and LoadDone and then shows the panel through ShowItems. Each show restarts
 * one shared countdown label. Close clears the grid, removes the panel layer and notifies
 * listeners.
 */
#region Header
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using AllaNor;
using System.IO;
using ProtoBuf;
#endregion

/******************
**  获得物品特效表现
*******************/
public class GetItemEffect : MonoBehaviour
{
    #region Variables&Property
    public Transform mObj;      // 弹出表现
    public UIGrid mGrid;        // 物品列表
    public UILabel mBtnTimeLab; // 倒计时
    public UIScrollView ItemSv;
    public GameObject btnGo;
    public UISprite effectSpr;

    /// <summary>
    /// Set true only on the talk id 2 path; Close then also sends "TreasureEffect_StartOver". Close
    /// does not reset it.
    /// </summary>
    private bool isXunBao = false;

    // 第几个图完成了异步加载
    private int LoadCount;
    /// <summary>
    /// Item ids whose icons are being loaded for the current info; LoadDone finishes once its
    /// callback count reaches this list's count.
    /// </summary>
    private List<int> ids;
    private DisItem.DisplayPanel _info;
    /// <summary>
    /// Assigning a non-null panel immediately starts icon loading; assigning null only stores it.
    /// </summary>
    private DisItem.DisplayPanel info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            if (_info != null)
            {
                DownIcons();
            }
        }
    }
    private Coroutine mCoroutine = null;
    /// <summary>
    /// Shared out target for the TryGetValue checks; only the bool result is used.
    /// </summary>
    Texture2D valueout;
    private List<GetItem> ItemList = new List<GetItem>();
    // 物品图标存储，防止反复加载卸载图片
    public Dictionary<int, Texture2D> allicons = new Dictionary<int, Texture2D>();
    /// <summary>
    /// Texture paths of the icons cached in allicons, kept so OnDestroy can release each one.
    /// </summary>
    private List<string> allIconsStr = new List<string>();
    #endregion

    #region Callback
    /// <summary>
    /// Every listener added here has a matching removal in OnDestroy; Close takes an optional
    /// parameter so it can serve directly as a message handler.
    /// </summary>
    void Awake()
    {
        MsgDispatch.AddListener(219, CommonLuaMsg);
        MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, Close);
        MsgDispatch.AddListener(LocalMsgType.BACKSELECTCHAR, Close);
        MsgDispatch.AddListener(17, Close);
        MsgDispatch.AddListener(1000001, DisConnect);
        MsgDispatch.AddListener(1073, Close);
        MsgDispatch.AddListener("GetItemEffect_ShowAward", ShowAward);
    }

    void Start()
    {
        // Hides the popup at startup; this also sends "GetItemEffectClose" once.
        Close();
        StartCoroutine(SetLayer());
    }

   IEnumerator SetLayer()
    {
        // Real-time wait, so it still elapses when the time scale is zero.
        yield return new WaitForSecondsRealtime(0.05f);
        UIManager.GetInstance().ChangeSpecificLayer(gameObject, UIManager.UILayerType.Foreground);
    }
    void OnDestroy()
    {
        MsgDispatch.RemoveListener(219, CommonLuaMsg);
        MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN, Close);
        MsgDispatch.RemoveListener(LocalMsgType.BACKSELECTCHAR, Close);
        MsgDispatch.RemoveListener(17, Close);
        MsgDispatch.RemoveListener(1000001, DisConnect);
        MsgDispatch.RemoveListener(1073, Close);
        MsgDispatch.RemoveListener("GetItemEffect_ShowAward", ShowAward);
        allicons.Clear();
        for (int i = 0; i < allIconsStr.Count; i++)
        {
            UITextureManager.Instance.ClearTexture(allIconsStr[i]);
        }
        allIconsStr.Clear();
    }

    void CommonLuaMsg(object param)
    {
        try
        {
            // A wrong parameter type or a missing key throws here; the catch below only logs the
            // message.
            Dictionary<object, object> result = (Dictionary<object, object>)param;
            int windowid = (int)result["windowid"];
            int talkid = (int)result["talkid"];
            // Other window ids and talk ids are ignored.
            if (windowid == 84)
            {
                LoggerHelper.Debug(windowid + "talk" + talkid);
                Stream stream1 = (Stream)result["msg"];
                switch (talkid)
                {
                    case 1:
                        isXunBao = false;
                        GameObjectExpand.AFShow(mObj.gameObject);
                        // CountTime shows 15, 14, … 0, one value per real second, then exits at
                        // -1.
                        mCountTime = 15;
                        // Without stopping the old countdown, two coroutines would decrement the
                        // same counter, halving each step.
                        if (mCountTimeCor != null)
                            StopCoroutine(mCountTimeCor);
                        LoggerHelper.Debug(windowid + "talk" + talkid);
                        mCountTimeCor = StartCoroutine(CountTime());
                        UIManager.GetInstance().AddOtherPanelLayer(gameObject, false, 1000);
                        DisItem.DisplayPanel dp = Global.ProtoDeserialize<DisItem.DisplayPanel>(stream1);
                        StartCoroutine(CreateItems(dp));
                        break;
                    case 2:
                        {
                            isXunBao = true;
                            DisItem.DisplayPanel dp2 = Global.ProtoDeserialize<DisItem.DisplayPanel>(stream1);
                            StartCoroutine(InvokeShow(dp2));
                            break;
                        }
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.Error(ex.Message);
        }
    }

    /// <summary>
    /// Same sequence as talk id 1, but the panel arrives already deserialized; a wrong parameter
    /// type throws here with no catch.
    /// </summary>
    void ShowAward(object param)
    {
        isXunBao = false;
        GameObjectExpand.AFShow(mObj.gameObject);
        mCountTime = 15;
        if (mCountTimeCor != null)
            StopCoroutine(mCountTimeCor);
        mCountTimeCor = StartCoroutine(CountTime());
        UIManager.GetInstance().AddOtherPanelLayer(gameObject, false, 1000);
        DisItem.DisplayPanel dp = (DisItem.DisplayPanel)param;
        StartCoroutine(CreateItems(dp));
    }

    IEnumerator InvokeShow(DisItem.DisplayPanel dp)
    {
        // The panel and its icon loading start only after this real-time delay.
        yield return new WaitForSecondsRealtime(1.2f);
        info = dp;
    }

    void OnEnable()
    {

    }

    void OnDisable()
    {
        UIManager.GetInstance().RemoveOtherPanelLayer(gameObject);
    }

    bool canClose = true;

    /// <summary>
    /// Locks Close_Click until every cell has been revealed. With more than 10 received items the
    /// grid is pinned to the top of the scroll view, otherwise it is centred.
    /// </summary>
    IEnumerator CreateItems(DisItem.DisplayPanel dpinfo)
    {
        canClose = false;
        GameObjectExpand.AFHide(btnGo);
        yield return WaitForSecondsCache.WaitForSeconds_03;
        if (dpinfo.listRealGet.Count > 10)
        {
            mGrid.pivot = UIWidget.Pivot.Top;
            ItemSv.contentPivot = UIWidget.Pivot.Top;
        }
        else
        {
            mGrid.pivot = UIWidget.Pivot.Center;
            ItemSv.contentPivot = UIWidget.Pivot.Center;
        }
        bool isFirst = true;
        for (int i = 0; i < dpinfo.listRealGet.Count; i++)
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = mGrid.transform;
            param.mTypeID = dpinfo.listRealGet[i].nItemId;
            param.mZipNum = dpinfo.listRealGet[i].nCount;

            // param is declared inside the loop, so each cell's click sends its own type id.
            param.BgClick = (tempGo) =>
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("typeid", param.mTypeID);
                MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", data, false);
            };
            GameObject newItem = Global.uiMsgReceive.CreatPubItem(param).gameObject;
            // Repositions after each new cell; the scroll view is reset only once, after the first
            // cell.
            mGrid.Reposition();
            if (isFirst)
            {
                isFirst = false;
                ItemSv.ResetPosition();
            }
            // Cells start hidden so the loop below can reveal them in sequence.
            GameObjectExpand.AFHide(newItem);
        }
        // Shows and shakes each grid child in turn, with a cached wait between them.
        foreach (Transform child in mGrid.transform)
        {
            GameObjectExpand.AFShow(child.gameObject);
            Global.DoShake(child.gameObject);
            yield return WaitForSecondsCache.WaitForSeconds_01;
        }
        yield return WaitForSecondsCache.WaitForSeconds_03;
        // Reached only if the coroutine runs to completion.
        canClose = true;
    }

    /// <summary>
    /// 下载物品图标
    /// </summary>
    private void DownIcons()
    {
        // Ids found in both lists, or repeated, are added once per occurrence. Example:
        // listAllItem [5,7], listRealGet [7], nothing cached gives [5,7,7], so three loads and
        // three callbacks.
        ids = new List<int>();

        for (int i = 0; i < info.listAllItem.Count; i++)
        {
            if (!allicons.TryGetValue(info.listAllItem[i].nItemId, out valueout))
                ids.Add(info.listAllItem[i].nItemId);
        }
        for (int i = 0; i < info.listRealGet.Count; i++)
        {
            if (!allicons.TryGetValue(info.listRealGet[i].nItemId, out valueout))
                ids.Add(info.listRealGet[i].nItemId);
        }
        // If every icon is already cached, the panel is shown at once.
        if (ids.Count == 0)
        {
            AllIconLoadDone();
            return;
        }
        LoadCount = 0;
        for (int i = 0; i < ids.Count; i++)
        {
            UITextureParam lp = new UITextureParam(gameObject);
            lp.texturePath = AssetsManager.data_GoodIconPath + InterClient.mItemDesp2[ids[i]]._DB._icon_id.ToString();
            lp.loadDoneAction = LoadDone;
            // Carries the item id back to LoadDone.
            lp.otherParam = ids[i];
            UITextureManager.Instance.LoadTexture(lp, true);
        }
    }

    /// <summary>
    /// （下载完成一张图）
    /// </summary>
    /// <param name="tex">纹理</param>
    /// <param name="texParam">携带参数</param>
    private void LoadDone(Texture tex, UITextureParam texParam)
    {
        int id = (int)texParam.otherParam;
        // A repeated id's second load finds the entry present and clears that path instead of
        // adding it.
        if (!allicons.TryGetValue(id, out valueout))
        {
            allicons.Add(id, tex as Texture2D);
            allIconsStr.Add(texParam.texturePath);
        }
        else
        {
            UITextureManager.Instance.ClearTexture(texParam.texturePath);
        }

        LoadCount++;
        // Completion assumes each requested load calls back once; fewer callbacks would never show
        // the panel.
        if (LoadCount >= ids.Count)//已经加载完全部图片
        {
            AllIconLoadDone();
        }
    }

    /// <summary>
    /// （全部图片下载完成）
    /// </summary>
    private void AllIconLoadDone()
    {
        try
        {
            // Stops any running ShowItems before starting a new one; exceptions here are
            // swallowed.
            StopCoroutine();
            mCoroutine = StartCoroutine(ShowItems());

        }
        catch { }
    }
    /// <summary>
    /// (显示物品)
    /// </summary>
    IEnumerator ShowItems()
    {
        // Hides ItemList entries beyond the number of received items.
        for (int i = info.listRealGet.Count; i < ItemList.Count; i++)
        {
            GameObjectExpand.AFHide(ItemList[i].gameObject);
        }
        GameObjectExpand.AFShow(mObj.gameObject);
        mCountTime = 15;
        if (mCountTimeCor != null)
            StopCoroutine(mCountTimeCor);
        mCountTimeCor = StartCoroutine(CountTime());
        UIManager.GetInstance().AddOtherPanelLayer(gameObject, false, 1000);
        // Each yield waits one frame, so the grid is repositioned on two successive frames.
        yield return 1;
        mGrid.Reposition();
        yield return 1;
        mGrid.Reposition();
    }

    public void Close_Click()
    {
        // Ignored while CreateItems is still revealing cells.
        if (!canClose)
            return;
        Global.OpenCloseSound();
        Close();
    }

    /// <summary>
    /// (心跳消息)
    /// </summary>
    /// <param name="param"></param>
    void DisConnect(object param)
    {
        // A non-zero value closes the popup; a parameter that is not a boxed int throws.
        if ((int)param != 0)
        {
            Close();
        }
    }

    void Close(object param = null)
    {
        UIManager.GetInstance().RemoveOtherPanelLayer(gameObject);
        GameObjectExpand.AFHide(mObj.gameObject);
        NGUITools.DestroyChildren(mGrid.transform);
        MsgDispatch.SendMsg("GetItemEffectClose", null, true);
        // Stops only ShowItems; the countdown and any CreateItems coroutine keep running.
        StopCoroutine();
        if (isXunBao)
        {
            MsgDispatch.SendMsg("TreasureEffect_StartOver", null, false);
        }
    }
    /// <summary>
    /// Overload with no arguments, separate from MonoBehaviour.StopCoroutine(Coroutine); it clears
    /// the handle so it can be called again safely.
    /// </summary>
    private void StopCoroutine()
    {
        if (mCoroutine != null)
        {
            StopCoroutine(mCoroutine);
            mCoroutine = null;
        }
    }

    Coroutine mCountTimeCor = null;
    int mCountTime = 0;

    IEnumerator CountTime()
    {

        // Nothing here closes the popup when the count runs out; the label simply stops at 0.
        while (mCountTime >= 0)
        {
            mBtnTimeLab.text = Global.GetTip("G_I_E_11315", mCountTime);
            yield return new WaitForSecondsRealtime(1f);
            mCountTime--;
        }
    }
    #endregion
}
