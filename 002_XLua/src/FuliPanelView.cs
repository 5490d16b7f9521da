/*
 * Runs a tabbed reward panel with four sub-panels: QianDaoPanelView, ZaiXianPanelView,
 * DengJiLiBaoPanelView and DuiHuanPanelView, with tab ids 0 to 3. Awake binds the tab buttons and
 * three red-point messages, then Init opens tab 0 and sends two Lua notifications. Every tab click
 * goes through PanelView, which builds the sub-panel from its prefab on first use, caches it by id
 * and calls ChangePanel to restyle the buttons, swap the visible sub-panel and load the side
 * picture. ClickPanel is the shared state: it blocks repeat clicks and tells ChangePanel which tab
 * to restore. OnDestroy unregisters the messages and clears three model data stores.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;

public class FuliPanelView : MonoBehaviour
{
    public UITexture backPanel;
    public Transform effectParent_tf;
    public GameObject cbox_go;
    public UITexture chartlet_tex;
    public GameObject fanhui_go;
    public GameObject qiandao_go;
    public GameObject zaixian_go;
    public GameObject dengji_go;
    public GameObject duihuan_go;
    public UIPanel tagPanel;

    public GameObject qiandaoPanel_pref;
    public GameObject zaixianPanel_pref;
    public GameObject dengjlibaoPanel_pref;
    public GameObject duihuanPanel_pref;

    QianDaoPanelView qianDaoData;
    ZaiXianPanelView zaiXianData;
    DengJiLiBaoPanelView dengjiData;
    DuiHuanPanelView duihuanData;

    public GameObject qiandaoRedPoint_go;
    public GameObject zaixianRedPoint_go;
    public GameObject dengjiRedPoint_go;
    /// <summary>
    /// -1 means no tab has been selected yet, so ChangePanel has no previous button to restore.
    /// </summary>
    int ClickPanel = -1;

    /// <summary>
    /// Maps tab id to its instantiated sub-panel, filled by PanelView. ChangePanel indexes it for
    /// both the old and the new id, so a panel must exist before it is switched to.
    /// </summary>
    Dictionary<int, GameObject> m_CachePanel = new Dictionary<int, GameObject>();

    public const string panelName = "fulipanel";
    public const string uIEffect_1 = "fuli_beijing_effect";

    /// <summary>
    /// Loaded effect objects keyed by effect name. They are stored only in LoadEffect's load
    /// callback.
    /// </summary>
    Dictionary<string, GameObject> allEffObjs = new Dictionary<string, GameObject>();

    //滑动按钮名字
    public List<string> BtnNames_list = new List<string>();
    #region 更改数据文本
    /// <summary>
    /// 更改文本颜色
    /// </summary>
    /// <param name="label">待修改对象</param>
    void UpdataColor(UILabel label, int r, int g, int b)
    {
        label.color = AFUtil.BuildColor(r, g, b);
    }
    /// <summary>
    /// 更改文本信息
    /// </summary>
    /// <param name="str">名称</param>
    /// <param name="data">值</param>
    T UpdataView<T>(Transform parent, string str, string data, bool isBool) where T : Component
    {
        var go = Global.GetComponentInChild<T>(parent, str);
        // Only a UISprite is changed, and its sprite name becomes data. A null data or any other
        // component type returns the found component unchanged.
        if (data != null)
        {
            if (go is UISprite)
            {
                (go as UISprite).spriteName = data;
            }
        }
        return go;
    }
    #endregion
    void SetTexTure(UITexture uITexture, Texture texture)
    {
        uITexture.mainTexture = texture;
    }
    void SetUIDragScrollView(GameObject go, UIScrollView view)
    {
        go.GetComponent<UIDragScrollView>().scrollView = view;
    }
    private void LoadFullShieldBgTex()
    {
    }

    void LoadComple(UITexture tex, string url)
    {
        var param = new UITextureParam(tex.gameObject);
        // The full path is AssetsManager.data_CommonTexPath followed by url, for example a name
        // from GetPanelTex. isMakePixelPerfect sizes the widget to the loaded texture.
        param.texturePath = AssetsManager.data_CommonTexPath + url;
        param.texture = tex;
        param.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(param);
    }
    /// <summary>
    /// 绑定事件
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(fanhui_go).onClick = FanhuiClick;
        UIEventListener.Get(qiandao_go).onClick = QiandaoClick;
        UIEventListener.Get(zaixian_go).onClick = ZaixianClick;
        UIEventListener.Get(dengji_go).onClick = DengjiClick;
        UIEventListener.Get(duihuan_go).onClick = DuihuanClick;
    }

    void Awake()
    {
        AddUIListeners();
        // These three registrations are undone in OnDestroy with the same names and handlers.
        AllaNor.MsgDispatch.AddListener("FuLiPanelView_ChangeQiaoDaoRed", ChangeQianDaoRed);
        AllaNor.MsgDispatch.AddListener("FuLiPanelView_ChangeZaiXianRed", ChangeZaiXianRed);
        AllaNor.MsgDispatch.AddListener("FuLiPanelView_ChangeDengJiRed", ChangeDengJiRed);
        // Init runs in Awake, so qianDaoData already exists before any red-point message arrives.
        // ChangeQianDaoRed reads it without a null check.
        Init();
    }

    void Start()
    {
        // Loads the background effect under effectParent_tf. LoadEffect does nothing if that
        // transform is unassigned.
        LoadEffect(uIEffect_1, effectParent_tf);
    }

    /// <summary>
    /// Panel操作
    /// </summary>
    void PanelView<T>(ref T Data, GameObject pref, int id) where T : MonoBehaviour
    {
        // A click on the tab already shown returns here, so it plays no sound and reloads nothing.
        if (ClickPanel == id)
            return;
        // This also plays during Init, because ClickPanel is still -1 then.
        PlaySound();
        if (Data == null)
        {
            // Data is passed by ref, so the new view is stored in the matching field, such as
            // qianDaoData. Later clicks reuse it and skip instantiation.
            Data = Global.AddWidget<T>(transform, pref);
            //个人认为，最简单的方式是用缓存
            if (!m_CachePanel.ContainsKey(id))
            {
                m_CachePanel[id] = Data.gameObject;
            }
        }
        ChangePanel(id);
        UIManager.GetInstance().ChangeInternalLayer(Data.gameObject, 10);
        // The tag panel is put 10 depth units above the sub-panel's UIPanel so that it draws over
        // it. For example, a sub-panel depth of 5 gives tagPanel a depth of 15.
        tagPanel.depth = Data.GetComponent<UIPanel>().depth + 10;
    }

    void LoadTexData(string path)
    {
        var url = "data/" + path + "/" + this.name;
    }
    void OnDisable()
    {

    }
    /// <summary>
    /// 初始化
    /// </summary>
    void Init()
    {
        // Opens tab 0 by default through the same path as a click.
        PanelView<QianDaoPanelView>(ref qianDaoData, qiandaoPanel_pref, 0);
        // Sends NOTIFY_C_CLIENT_IS_NEEDSHOW_REWARD_NOTIFY to the OnLineReward and djlb Lua modules
        // with an empty string payload.
        Global.SendLuaMsg<string>("OnLineReward", (int)OnLineReward.SID.NOTIFY_C_CLIENT_IS_NEEDSHOW_REWARD_NOTIFY, "");
        Global.SendLuaMsg<string>("djlb", (int)djlb.SID.NOTIFY_C_CLIENT_IS_NEEDSHOW_REWARD_NOTIFY, "");
    }

    void ChangePanel(int _id)
    {
        GameObject btn;
        // The previous tab is restored first: its label sprite is rebuilt with 1, its background
        // set to img_fl_yq1 and its panel hidden. The new tab then gets 2 and img_fl_yq2.
        // BtnNames_list therefore needs an entry for each id from 0 to 3.
        if (ClickPanel != -1)
        {
            btn = SetSwitch(ClickPanel);
            btn.transform.GetChild(0).GetComponent<UISprite>().spriteName = StringHelper.BuildString(BtnNames_list[ClickPanel], 1);
            btn.GetComponent<UISprite>().spriteName = "img_fl_yq1";
            GameObjectExpand.AFHide(m_CachePanel[ClickPanel]);
        }
        ClickPanel = _id;
        btn = SetSwitch(_id);
        // Tab 3 has no side picture, so the texture object is hidden instead of loaded.
        if (_id == 3)
        {
            GameObjectExpand.AFHide(this.chartlet_tex.gameObject);
        }
        else
        {
            GameObjectExpand.AFShow(this.chartlet_tex.gameObject);
            LoadComple(chartlet_tex, GetPanelTex(_id));
        }
        btn.transform.GetChild(0).GetComponent<UISprite>().spriteName = StringHelper.BuildString(BtnNames_list[ClickPanel], 2);
        btn.GetComponent<UISprite>().spriteName = "img_fl_yq2";
        GameObjectExpand.AFShow(m_CachePanel[_id]);
    }

    GameObject SetSwitch(int ClickPanel)
    {
        // Maps tab ids 0 to 3 to their buttons. Any other id returns null.
        GameObject btn = null;
        switch (ClickPanel)
        {
            case 0:
                btn = qiandao_go;
                break;
            case 1:
                btn = zaixian_go;
                break;
            case 2:
                btn = dengji_go;
                break;
            case 3:
                btn = duihuan_go;
                break;
        }
        return btn;
    }


    string GetPanelTex(int _panelId = -1)
    {
        string texName = "";

        // Gives the side picture for tabs 0 to 2. Tab 3 and unknown ids get no name, and
        // ChangePanel never loads a picture for tab 3.
        switch (_panelId)
        {
            case 0:
                texName = "img_fuli_rwu1";
                break;
            case 1:
                texName = "img_fuli_rwu2";
                break;
            case 2:
                texName = "img_fuli_rwu3";
                break;
            case 3:
                texName = "";
                break;
        }
        return texName;
    }


    void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener("FuLiPanelView_ChangeQiaoDaoRed", ChangeQianDaoRed);
        AllaNor.MsgDispatch.RemoveListener("FuLiPanelView_ChangeZaiXianRed", ChangeZaiXianRed);
        AllaNor.MsgDispatch.RemoveListener("FuLiPanelView_ChangeDengJiRed", ChangeDengJiRed);
        // Clears the data held by the sign-in, level and online models so that a reopened panel
        // starts empty.
        ModelManager.Instance.Get<LogicLibrary.QianDaoPanelViewDataLogic>().ClearData();
        ModelManager.Instance.Get<LogicLibrary.DengJiLiBaoPanelViewDataLogic>().DicClear();
        ModelManager.Instance.Get<LogicLibrary.ZaiXianPanelViewDataLogic>().DicClear();
    }

    #region 红点判断
    public void ChangeQianDaoRed(object param)
    {
        // A null payload leaves the red point as it is. Otherwise the payload is not read: the
        // tab's red point shows if any object in qianDaoData.redpoints_list is active or
        // RedPoint_spr is active, and hides if none is.
        if (param != null)
        {
            for (int i = 0; i < qianDaoData.redpoints_list.Count; i++)
            {
                if (qianDaoData.redpoints_list[i].activeSelf)
                {
                    qiandaoRedPoint_go.SetActive(true);
                    return;
                }
            }
            if (qianDaoData.RedPoint_spr.activeSelf)
            {
                qiandaoRedPoint_go.SetActive(true);
                return;
            }
            qiandaoRedPoint_go.SetActive(false);
        }
    }

    //判断等级奖励红点
    public void ChangeDengJiRed(object param)
    {
        if (param != null)
        {
            // Two payload shapes are accepted, matched by exact type: a list of OneLevelStateInfo
            // and a dictionary of int values. A payload of any other type changes nothing.
            if (param.GetType() == typeof(List<djlb.OneLevelStateInfo>))
            {
                var list = param as List<djlb.OneLevelStateInfo>;
                for (int i = 0; i < list.Count; i++)
                {
                    // The first entry with nState 1 shows the red point and stops the loop. An
                    // empty list, or one with no such entry, hides it.
                    if (list[i].nState == 1)
                    {
                        GameObjectExpand.AFShow(dengjiRedPoint_go);
                        return;
                    }
                }
                GameObjectExpand.AFHide(dengjiRedPoint_go);
            }
            else if (param.GetType() == typeof(Dictionary<int, int>))
            {
                var dic = param as Dictionary<int, int>;
                foreach (var item in dic.Values)
                {
                    // The dictionary keys are ignored. For example, values {0, 1, 0} show the red
                    // point, and all zeros hide it.
                    if (item == 1)
                    {
                        GameObjectExpand.AFShow(dengjiRedPoint_go);
                        return;
                    }
                }
                GameObjectExpand.AFHide(dengjiRedPoint_go);
            }
        }
    }

    public void ChangeZaiXianRed(object param)
    {
        if (param != null)
        {
            // The payload is expected as a list of sOnLineRewardInfo. Any entry with nState 1
            // shows the online tab's red point, and otherwise it is hidden.
            var list = param as List<OnLineReward.sOnLineRewardInfo>;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].nState == 1)
                {
                    GameObjectExpand.AFShow(zaixianRedPoint_go);
                    return;
                }
            }
            GameObjectExpand.AFHide(zaixianRedPoint_go);
        }
    }
    #endregion

    #region 图片加载  
    void LoadEffect(string effectName = "", Transform effTran = null)
    {
        if (effTran != null)
        {
            // A new load starts when there is no entry yet or the stored object has been
            // destroyed, since Unity's == null is true for destroyed objects. The load is
            // asynchronous, and the object is recorded only when loadDoneAction runs.
            if (!allEffObjs.ContainsKey(effectName) || allEffObjs[effectName] == null)
            {
                UIEffectParam effParam = new UIEffectParam();
                effParam.effectName = effectName;
                effParam.uiCenterSprite = effTran.GetComponent<UISprite>();
                effParam.parentTf = effTran;
                effParam.loadDoneAction = (GameObject go) =>
                {
                    if (!allEffObjs.ContainsKey(effectName))
                        allEffObjs.Add(effectName, go);
                    else
                        allEffObjs[effectName] = go;
                };
                UIEffectManager.Instance.LoadUIEffect(effParam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
            else
            {
                // The effect is already loaded, so the existing object goes to AFHideShow instead
                // of being loaded again.
                GameObjectExpand.AFHideShow(allEffObjs[effectName]);
            }
        }
    }
    #endregion


    #region Onclick Methods
    /// <summary>
    /// 返回按钮点击事件
    /// </summary>
    public void FanhuiClick(GameObject go)
    {
        // Closes the whole panel by its registered name, panelName.
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// 立即签到事件
    /// </summary>
    public void QiandaoClick(GameObject go)
    {
        PanelView<QianDaoPanelView>(ref qianDaoData, qiandaoPanel_pref, 0);
    }

    /// <summary>
    /// 在线奖励
    /// </summary>
    public void ZaixianClick(GameObject go)
    {
        PanelView<ZaiXianPanelView>(ref zaiXianData, zaixianPanel_pref, 1);
    }

    /// <summary>
    /// 等级奖励
    /// </summary>
    public void DengjiClick(GameObject go)
    {
        PanelView<DengJiLiBaoPanelView>(ref dengjiData, dengjlibaoPanel_pref, 2);
    }

    /// <summary>
    /// 兑换码
    /// </summary>
    public void DuihuanClick(GameObject go)
    {
        PanelView<DuiHuanPanelView>(ref duihuanData, duihuanPanel_pref, 3);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
