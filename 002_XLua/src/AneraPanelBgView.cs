/*
 * A tabbed container panel. It builds one menu button for each open UId in btnUId and opens the
 * sub-panel whose name sits at the same index in panelNames. When a button sends
 * "Anera_RefreshPanel", it closes the current sub-panel and opens the chosen one. Init picks the
 * first UId to show, either the first listed or the one passed in, and then builds the buttons.
 * curOpenUId and curOpenlName record the open sub-panel, so it can be closed before switching and
 * when this panel is disabled or destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using AllaNor;
using XLua;

public class AneraPanelBgView: CustomBehavior
{
    public GameObject close_go;
    public GameObject moveDirIcon_go;
    public GameObject panel_go;
    public Transform btnParent_tf;

    public Transform panel_tf;

    public UIScrollBar scrollBar;

    public GameObject menuBtn;
    public GameObject moneyInfoPre;

    /// <summary>
    /// Parallel to panelNames: index i maps a UId to its sub-panel name, so panelNames needs at
    /// least as many entries.
    /// </summary>
    public List<int> btnUId = new List<int>();
    public List<string> panelNames = new List<string>();

    public int firstOpenPanelId;
    public int curOpenUId;

    /// <summary>
    /// The button matching firstOpenPanelId, used only to scroll it into view.
    /// </summary>
    private AneraBtnMenuView curSelect;
    private List<AneraBtnMenuView> allMenuBtnData = new List<AneraBtnMenuView>();
    private UIScrollView panelScrollView;

    public const string panelName = "anerapanelbg";
    public const string Anera_RefreshPanel = "Anera_RefreshPanel";

    public string curOpenlName;

    #region System
    void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener(Anera_RefreshPanel, RefreshPanelShow);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(Anera_RefreshPanel, RefreshPanelShow);
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    /// <summary>
    /// Disabling closes both the open sub-panel and this panel itself by name.
    /// </summary>
    void OnDisable()
    {
        ClosePanel();
    }

    void OnDestroy()
    {
        RemoveListeners();
        ClosePanel();
    }
    #endregion

    public override void Init(object param)
    {
        curOpenUId = 0;
        panelScrollView = panel_go.transform.GetComponent<UIScrollView>();

        if (param == null)
        {
            // With no param, the first listed UId is used whether or not it is open. An empty list
            // throws here.
            firstOpenPanelId = btnUId[0];
        }
        else
        {
            int resId;
            // The param is parsed from its string form, so "12" gives 12. If parsing fails,
            // firstOpenPanelId keeps its previous value.
            if (Int32.TryParse(param.ToString(), out resId))
            {
                firstOpenPanelId = resId;
            }
        }
        CreatMenuBtn();
    }

    void CreatMenuBtn()
    {
        UIGrid btnUiGrid = this.btnParent_tf.transform.GetComponent<UIGrid>();
        for (int i=0;i< btnUId.Count;i++)
        {
            int tempUId = btnUId[i];
            //判断是否开启
            if (SystemOpenUtil.CheckUIDOpen(tempUId.ToString()))
            {
                LoggerHelper.Debug("btnUId-->" + btnUId[i].ToString() + "==IsOpen-->" + SystemOpenUtil.CheckUIDOpen(btnUId[i].ToString()).ToString());
                GameObject tempGo = Instantiate(menuBtn);
                tempGo.name = btnUId[i].ToString();
                // Passing false keeps the prefab's local position, rotation and scale relative to
                // the new parent.
                tempGo.transform.SetParent(btnParent_tf, false);
                AneraBtnMenuView tempView = tempGo.transform.GetComponent<AneraBtnMenuView>();
                // Passing firstOpenPanelId makes the matching button start in its selected look.
                tempView.InitShowInfo(panelScrollView,btnUId[i],firstOpenPanelId);
                allMenuBtnData.Add(tempView);
                if (btnUId[i]== firstOpenPanelId)
                {
                    curSelect = tempView;
                }
            }
        }

        // UIGrid lays out its children on a later update rather than immediately.
        btnUiGrid.repositionNow = true;

        panelScrollView.ResetPosition();

        string tempName = "";
        // Searches all of btnUId, not only the open ones. If nothing matches, the name stays empty
        // and curOpenUId stays 0.
        for (int i = 0; i < btnUId.Count; i++)
        {
            if (firstOpenPanelId == btnUId[i])
            {
                curOpenUId = firstOpenPanelId;
                tempName = panelNames[i];
                break;
            }
        }

        curOpenlName = tempName;

        // The sub-panel is opened under panel_tf.
        UIManager.GetInstance().Open(tempName, null, 0, panel_tf);
        StartCoroutine(ResetScrollBarPos(btnUiGrid));
    }

    IEnumerator ResetScrollBarPos(UIGrid btnUiGrid)
    {
        // The short wait lets the grid finish its layout before the selected button's position is
        // measured.
        yield return new WaitForSeconds(0.05f);
        if (curSelect!=null)
        {
            // Converts the selected button's position within the grid and scroll view into a
            // scroll bar value.
            float tempValue = Global.GetScrollBarValue(btnUiGrid, this.panelScrollView, curSelect.transform);
            if (scrollBar != null)
            {
                scrollBar.value = tempValue;
            }
        }
    }

    /// <summary>
    /// The param is the UId sent by a clicked menu button.
    /// </summary>
    void RefreshPanelShow(object param=null)
    {
        if (param == null)
        {
            return;
        }

        int tempId = 0;
        if (Int32.TryParse(param.ToString(),out tempId))
        {
            // Clicking the tab that is already open does nothing.
            if (curOpenUId != tempId)
            {
                if (!string.IsNullOrEmpty(curOpenlName))
                {
                    UIManager.GetInstance().Close(curOpenlName);
                }
                curOpenUId = tempId;

                for (int i = 0; i < allMenuBtnData.Count; i++)
                {
                    // Every button compares itself with the new UId, so exactly the matching one
                    // shows as selected.
                    allMenuBtnData[i].RefreshBtnState(curOpenUId);
                }
                string tempName = "";
                for (int i = 0; i < btnUId.Count; i++)
                {
                    if (curOpenUId == btnUId[i])
                    {
                        tempName = panelNames[i];
                        break;
                    }
                }

                curOpenlName = tempName;

                UIManager.GetInstance().Open(tempName, null, 0, panel_tf);
            }
        }
    }

    void ClosePanel()
    {
        if (!string.IsNullOrEmpty(curOpenlName))
        {
            UIManager.GetInstance().Close(curOpenlName);
        }
        // panelName is this panel's own name, so this line closes the container itself.
        UIManager.GetInstance().Close(panelName);
    }

    public void CloseClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
