/*
 * Hosts the assistance upgrade screen. Each time it becomes active it sends message 100 to
 * HelpSystem, and the reply arriving on OpenPanelData_HelpBase chooses which of three child panels
 * to create or show. Child panels are instantiated from prefabs on first use and kept in fields
 * for reuse. The two currency labels refresh after each panel reply and on message 175 or the
 * UpdateMoneyShow event.
 */
using LogicLibrary;
using UnityEngine;
using AllaNor;


/// <summary>
/// 助力提升主界面
/// </summary>
public class HelpUpgradeBasePanelView : CustomBehavior
{
    public UITexture middleLine_tex; //中线
    public UITexture bg_tex; //背景图
    public UISprite houBiOne_spr, houBiTwo_spr;
    public UILabel houBiOne_lbl, houBiTwo_lbl;
    public GameObject guanBi_go;
    /// <summary>
    /// Texture names appended to data_CommonTexPath to build the load paths.
    /// </summary>
    public const string bgTexName = "img_jssx_bjt";
    public const string middleLineTexName = "img_jssxzx_bjt";
    private int panelType;
    public GameObject helppanelOne_pre;
    public GameObject helppanelTwo_pre;
    public GameObject helppanelThree_pre;

    public HelpUpgradeOnePanelView panelTypeOne;
    public HelpUpgradeTwoPanelView panelTypeTwo;
    public HelpUpgradeThreePanelView panelTypeThree;

    /// <summary>
    /// Last reply from the server; CreatPanel reads its list, level and award fields for the child
    /// it shows.
    /// </summary>
    private HelpSystem.S_C_OpenPanel panelData;

    /// <summary>
    /// Event key that other code can send to make the currency labels refresh.
    /// </summary>
    public const string updateMoneyShow = "UpdateMoneyShow";

    void Awake()
    {
        LoadTexture();
        AddUIListeners();
        AddListeners();
    }

    /// <summary>
    /// Runs on every activation, not only the first, so reopening the panel requests data again
    /// each time.
    /// </summary>
    void OnEnable()
    {
        Global.SendLuaMsg<string>("HelpSystem", 100, "");
    }

    /// <summary>
    /// 添加控件监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(guanBi_go).onClick = this.GuanBiClick;
    }

    /// <summary>
    /// 添加事件监听
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener(175, GameMoneyChange);
        MsgDispatch.AddListener(updateMoneyShow, UpdateMoneyShow);
        MsgDispatch.AddListener(HelpUpgradeLogic.OpenPanelData_HelpBase, InitPanel);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(175, GameMoneyChange);
        MsgDispatch.RemoveListener(HelpUpgradeLogic.OpenPanelData_HelpBase, InitPanel);
        MsgDispatch.RemoveListener(updateMoneyShow, UpdateMoneyShow);
    }

    private void LoadTexture()
    {
        LoadBgTexture();
    }

    private void LoadBgTexture()
    {
        var param = new UITextureParam(bg_tex.gameObject);
        param.texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, bgTexName);
        param.texture = bg_tex;
        // The completion callback does nothing; the target widget is passed through param.texture
        // instead.
        param.loadDoneAction = (tex1, texParam2) =>  {};      
        UITextureManager.Instance.LoadTexture(param,true);
    }

    private void LoadMiddleLineTexture()
    {
        var param = new UITextureParam(middleLine_tex.gameObject);
        param.texturePath = AssetsManager.data_CommonTexPath + middleLineTexName;
        param.texture = middleLine_tex;
        UITextureManager.Instance.LoadTexture(param,true);
    }

    /// <summary>
    /// Ignores null payloads. The type field chooses the child panel, then the currency labels are
    /// redrawn.
    /// </summary>
    public void InitPanel(object param)
    {
        if (param != null)
        {
            panelData = param as HelpSystem.S_C_OpenPanel;
            panelType = panelData.openType;
            CreatPanel();
            SetHouBiNum();
        }
    }

    /// <summary>
    /// openType maps 2 to HelpUpgradeOnePanelView, 3 to Two and 1 to Three. The other children are
    /// hidden only on the path that first creates a child; when the child already exists, it is
    /// shown and refreshed without hiding the rest. Any other value hides nothing and sends
    /// HelpButtonIsShow with isShow false.
    /// </summary>
    public void CreatPanel()
    {
        switch (panelType)
        {
            case 2:
                if (panelTypeOne == null)
                {
                    if (panelTypeTwo != null)
                    {
                        GameObjectExpand.AFHide(panelTypeTwo.gameObject);
                    }
                    if (panelTypeThree != null)
                    {
                        GameObjectExpand.AFHide(panelTypeThree.gameObject);
                    }
                    panelTypeOne = Global.AddWidget<HelpUpgradeOnePanelView>(this.transform, this.helppanelOne_pre);                   
                }
                else
                {
                    GameObjectExpand.AFShow(panelTypeOne.gameObject);
                }
                break;
            case 3:
                if (panelTypeTwo == null)
                {
                    if (panelTypeThree != null)
                    {
                        GameObjectExpand.AFHide(panelTypeThree.gameObject);
                    }
                    if (panelTypeOne != null)
                    {
                        GameObjectExpand.AFHide(panelTypeOne.gameObject);
                    }
                    panelTypeTwo = Global.AddWidget<HelpUpgradeTwoPanelView>(this.transform, this.helppanelTwo_pre);
                    // Two and Three receive fresh data on both the create and show paths; One is
                    // created or shown with no data passed.
                    panelTypeTwo.SetData(panelData.xuanShangLish, panelData.xuanshangMaxLevelUp);
                }
                else
                {
                    GameObjectExpand.AFShow(panelTypeTwo.gameObject);
                    panelTypeTwo.SetData(panelData.xuanShangLish, panelData.xuanshangMaxLevelUp);
                }
                break;
            case 1:
                if (panelTypeThree == null)
                {
                    if (panelTypeTwo != null)
                    {
                        GameObjectExpand.AFHide(panelTypeTwo.gameObject);
                    }
                    if (panelTypeOne != null)
                    {
                        GameObjectExpand.AFHide(panelTypeOne.gameObject);
                    }
                    panelTypeThree = Global.AddWidget<HelpUpgradeThreePanelView>(this.transform, this.helppanelThree_pre);
                    panelTypeThree.SetData(panelData.nCanLevelUp, panelData.awardStr);
                }
                else
                {
                    GameObjectExpand.AFShow(panelTypeThree.gameObject);
                    panelTypeThree.SetData(panelData.nCanLevelUp, panelData.awardStr);
                }
                break;
            default:
                LoggerHelper.Info("页面类型====" + panelType);
                HelpSystem.S_C_ShowHelpSystem data = new HelpSystem.S_C_ShowHelpSystem();
                data.isShow = false;
                MsgDispatch.SendMsg(HelpUpgradeLogic.HelpButtonIsShow, data, false);
                break;
        }
    }

    /// <summary>
    /// Bound diamonds go to the first label and mYinzi to the second, both shortened by
    /// GetMoneyShortNum. mYinzi is the same balance HelpTwoItemView checks before a type 2 publish.
    /// </summary>
    public void SetHouBiNum()//更新货币显示
    {
        houBiOne_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamondBind).ToString();
        houBiTwo_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mYinzi).ToString();
    }

    private void UpdateMoneyShow(object param)
    {
        SetHouBiNum();
    }

    private void GameMoneyChange(object param)
    {
        SetHouBiNum();
    }

    /// <summary>
    /// After the click sound, closes the panel through UIManager by the name helpupgradebasepanel.
    /// </summary>
    public void GuanBiClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Close("helpupgradebasepanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
