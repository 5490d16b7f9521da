/*
 * Hosts a panel that lists activity buttons for one entry id and loads the selected activity's own
 * panel beneath them. Init reads "enterId" from a dictionary and turns it into a layout index (1
 * for 30008, otherwise 0). It shows the matching layout object, takes the matching button
 * template, builds one button per opened icon and simulates a click on the first. Clicks come back
 * through MsgDispatch as "GameActivityView_ClickBtn". The handler records the selection in
 * curSelectBtnView, builds an asset bundle path from one of two config tables and loads it
 * asynchronously, replacing any earlier activityPanel under panel_tf.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class GameActivityAllPanelView : CustomBehavior
{
    public UISprite effect_spr;
    public GameObject getCommonAward_go;
    public GameObject commonAwardRp_go;
    public Transform panel_tf;
    public UIScrollView item_sv;
    public UIGrid item_grid;
    public UILabel tip2_lbl;
    public UILabel tip_lbl;
    public GameObject close_go;
    /// <summary>
    /// Indexed by the layout index from ShowUIType; the entry at that index becomes the template
    /// typeBtn.
    /// </summary>
    public List<GameObject> btnList;
    /// <summary>
    /// Indexed by the same layout index; Init shows only the entry at that index.
    /// </summary>
    public List<GameObject> uiTypeList;
    /// <summary>
    /// Instantiated activity prefab; LoadResourceDone destroys it before adopting a new one, so at
    /// most one sits under panel_tf.
    /// </summary>
    private GameObject activityPanel;
    private int curActivityId;
    /// <summary>
    /// Null until the first click message arrives; CheckCommonAwardRP and GetCommonAwardClick do
    /// nothing while it is null.
    /// </summary>
    private GameActivityBtnView curSelectBtnView;
    /// <summary>
    /// Every activity button is cloned from this; it stays null if the layout index is beyond
    /// btnList.
    /// </summary>
    private GameObject typeBtn;

    private void AddUIListeners()
    {
        UIEventListener.Get(this.close_go).onClick = new UIEventListener.VoidDelegate(this.CloseClick);
        UIEventListener.Get(this.getCommonAward_go).onClick = new UIEventListener.VoidDelegate(this.GetCommonAwardClick);
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("GameActivityView_ClickBtn", new Action<object>(this.GameActivityViewClickBtn));
        MsgDispatch.AddListener("GameActivityView_RefreshCommonAwardRP", new Action<object>(this.RefreshCommonAwardRP));
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("GameActivityView_ClickBtn", new Action<object>(this.GameActivityViewClickBtn));
        MsgDispatch.RemoveListener("GameActivityView_RefreshCommonAwardRP", new Action<object>(this.RefreshCommonAwardRP));
    }

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    private void Start()
    {
        // Puts the scroll view's panel 100 depth above this panel so the buttons draw over it.
        this.item_sv.GetComponent<UIPanel>().depth = base.GetComponent<UIPanel>().depth + 100;
    }

    public override void Init(object param)
    {
        // A null parameter closes the panel at once.
        if (param == null)
        {
            this.CloseClick(null);
            return;
        }
        Dictionary<string, object> dictionary = param as Dictionary<string, object>;
        // Without an enterId nothing is built and the panel stays empty.
        if (!dictionary.ContainsKey("enterId"))
        {
            return;
        }
        int enterId = (int)dictionary["enterId"];
        int uiType = this.ShowUIType(enterId);
        // An index beyond either list shows no layout or sets no template, but loading still goes
        // on.
        if (uiType < this.uiTypeList.Count)
        {
            GameObjectExpand.AFShow(this.uiTypeList[uiType]);
        }
        if (uiType < this.btnList.Count)
        {
            this.typeBtn = this.btnList[uiType];
        }
        // Must come after typeBtn is set, because the buttons are cloned from it.
        this.LoadActivityButtons(enterId);
        this.CheckCommonAwardShow(uiType);
        // The effect loads only after the cached wait from WaitForSecondsCache has been yielded.
        base.StartCoroutine(this.DelayShowEffect(uiType));
    }

    private IEnumerator DelayShowEffect(int uiType)
    {
        yield return WaitForSecondsCache.WaitForSeconds_01;
        this.ShowEffect(uiType);
        yield break;
    }
 
    private void ShowEffect(int uiType)
    {
        // Only layouts 0 and 1 have an effect; any other index leaves the name empty and nothing
        // loads.
        string effectName = "";
        switch (uiType)
        {
            case 0:
                effectName = "hlqp_effect";
                break;
            case 1:
                effectName = "xianmengtq_effect";
                break;
        }
        if (!string.IsNullOrEmpty(effectName))
        {
            // Lifts the effect's enclosing panel 100 above this panel, as Start does for the
            // scroll view.
            this.effect_spr.GetComponentInParent<UIPanel>().depth = base.GetComponent<UIPanel>().depth + 100;
            Global.LoadEffect(effectName, this.effect_spr, null, true);
        }
    }

    private int ShowUIType(int enterId)
    {
        // Example: enterId 30008 gives 1, which selects the second layout and hides the
        // common-award button; every other id gives 0.
        if (enterId == 30008)
        {
            return 1;
        }
        return 0;
    }

    private void CheckCommonAwardShow(int uiType)
    {
        // Layout 1 hides the common-award button; every other layout shows it.
        this.getCommonAward_go.SetActive(uiType != 1);
    }

    private void RefreshCommonAwardRP(object param)
    {
        this.CheckCommonAwardRP();
    }

    /// <summary>
    /// Buttons follow the dictionary's enumeration order, and icons whose key fails
    /// SystemOpenUtil.CheckUIDOpen are skipped.
    /// </summary>
    private void LoadActivityButtons(int enterId)
    {
        GameActivityBtnView gameActivityBtnView = null;
        if (Global.mInterClient.iconEnterIdDic.ContainsKey(enterId))
        {
            foreach (KeyValuePair<int, GameActivity.IconPic> keyValuePair in Global.mInterClient.iconEnterIdDic[enterId])
            {
                int key = keyValuePair.Key;
                if (SystemOpenUtil.CheckUIDOpen(key.ToString()))
                {
                    GameActivityBtnView gameActivityBtnView2 = Global.AddWidget<GameActivityBtnView>(this.item_grid.transform, this.typeBtn);
                    GameActivityBtnView gameActivityBtnView3 = gameActivityBtnView2;
                    key = keyValuePair.Key;
                    // Each button is named after its icon key.
                    gameActivityBtnView3.name = key.ToString();
                    gameActivityBtnView2.Init(keyValuePair.Value);
                    this.item_grid.Reposition();
                    if (gameActivityBtnView == null)
                    {
                        gameActivityBtnView = gameActivityBtnView2;
                    }
                }
            }
            // The scroll position is reset only when the enterId has an entry.
            this.item_sv.ResetPosition();
        }
        if (gameActivityBtnView != null)
        {
            // The simulated click goes out through MsgDispatch, so selection and loading happen in
            // GameActivityViewClickBtn; if no button passed the open check, nothing is selected.
            gameActivityBtnView.BgClick(null);
        }
    }

    private void GameActivityViewClickBtn(object param)
    {
        if (param == null)
        {
            return;
        }
        GameActivityBtnView gameActivityBtnView = param as GameActivityBtnView;
        // Clicking the button that is already selected does nothing, so its panel is not loaded
        // again.
        if (gameActivityBtnView == this.curSelectBtnView)
        {
            return;
        }
        if (this.curSelectBtnView != null)
        {
            this.curSelectBtnView.Select(false);
        }
        this.curSelectBtnView = gameActivityBtnView;
        this.CheckCommonAwardRP();
        gameActivityBtnView.Select(true);
        // Any effect node held by UIMsgReceive is destroyed before the new panel is requested.
        if (UIMsgReceive.instance.mUIEffectNode != null)
        {
            UIMsgReceive.instance.mUIEffectNode.DestroyNow();
            UIMsgReceive.instance.mUIEffectNode = null;
        }
        int nID = gameActivityBtnView.IconPicData.nID;
        LoggerHelper.Debug(string.Concat(new object[]
        {
            "打开活动通用界面==uId-->",
            nID,
            "==IconId-->",
            gameActivityBtnView.IconPicData.nEnterIconID
        }), null, false);
        // func_dynamic_openDB is tried first, and xluasysDB only when it has no row for nID; a
        // _sourceName of X gives ab_dir + X + ".assetbundle".
        string panelPath = "";
        func_dynamic_openDB func_dynamic_openDB = JsonDB.Get_func_dynamic_openDB(nID);
        if (func_dynamic_openDB != null)
        {
            panelPath = StringHelper.BuildString(new object[]
            {
                AssetsManager.ab_dir,
                func_dynamic_openDB._sourceName,
                ".assetbundle"
            });
        }
        else
        {
            xluasysDB xluasysDB = JsonDB.Get_xluasysDB(nID);
            if (xluasysDB != null)
            {
                panelPath = StringHelper.BuildString(new object[]
                {
                    AssetsManager.ab_dir,
                    xluasysDB._sourceName,
                    ".assetbundle"
                });
            }
        }
        // If neither table has nID, no load starts and the previous activityPanel stays.
        if (!string.IsNullOrEmpty(panelPath))
        {
            // nID is passed as the callback's param and reaches LoadResourceDone as eventId.
            Global.netload.LoadPanelAsset(panelPath, new LoadCallback(this.LoadResourceDone), nID, null, false);
        }
    }

    private void CheckCommonAwardRP()
    {
        if (this.curSelectBtnView == null)
        {
            return;
        }
        // A flag of 1 shows the red point and leaves the button ungreyed; any other value hides
        // the red point and greys the button.
        bool canClaim = this.curSelectBtnView.IconPicData.nPanelAwardFlag == 1;
        this.commonAwardRp_go.SetActive(canClaim);
        Global.SetGreyRecursively(this.getCommonAward_go, !canClaim);
    }

    private void LoadResourceDone(object retValue, object param)
    {
        int eventId = (int)param;
        UnityEngine.Object @object = retValue as UnityEngine.Object;
        // A null or non-GameObject result is dropped, and the old panel stays in place.
        if (@object == null)
        {
            return;
        }
        GameObject gameObject = UnityEngine.Object.Instantiate(@object) as GameObject;
        if (gameObject == null)
        {
            LoggerHelper.Debug("Instantiate asset result is null!", null, false);
            return;
        }
        // The old panel is destroyed only after a new instance exists.
        if (this.activityPanel)
        {
            UnityEngine.Object.Destroy(this.activityPanel);
        }
        // Taking the asset's name drops the "(Clone)" suffix that Instantiate adds.
        gameObject.name = @object.name;
        gameObject.transform.parent = this.panel_tf;
        // Scale and position are reset after parenting so the panel sits at panel_tf's origin at
        // unit scale.
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.localPosition = Vector3.zero;
        this.activityPanel = gameObject;
        CustomBehavior component = gameObject.GetComponent<CustomBehavior>();
        if (component != null)
        {
            // The root CustomBehavior, if any, receives the boxed nID.
            component.Init(eventId);
        }
        UIManager.GetInstance().ChangeInternalLayer(gameObject, 10, 0);
    }

    public void GetCommonAwardClick(GameObject go)
    {
        // Nothing is sent until a button is selected and has icon data.
        if (this.curSelectBtnView == null || this.curSelectBtnView.IconPicData == null)
        {
            return;
        }
        GameActivity2.C_S_GetActivityFreeAwards c_S_GetActivityFreeAwards = new GameActivity2.C_S_GetActivityFreeAwards();
        c_S_GetActivityFreeAwards.nIconId = this.curSelectBtnView.IconPicData.nID;
        // Sends the selected icon's nID; a S_C_GetActivityFreeAwardsSucc reply is handled in
        // GameActivityBtnView.CommonLuaMsg.
        Global.SendLuaMsg<GameActivity2.C_S_GetActivityFreeAwards>("GameActivity", 1040, c_S_GetActivityFreeAwards);
    }

    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("gameactivityallpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
