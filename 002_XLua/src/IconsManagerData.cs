/*
 * Holds the scene references for an icon panel (button data, grids, a sub-icon prefab and lists)
 * and forwards Unity lifecycle events and the two ShouChong calls to DataCallLogic delegates.
 * Awake first loads the logic named "IconsManagerLogic" and then broadcasts this instance, and
 * Unity runs Awake before OnEnable, Start and OnDestroy. Those later methods invoke their
 * delegates without null checks, so the delegates must already be assigned when they run.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class IconsManagerData : AFBaseData
{
    public GameObject mObj;

    public Transform mObjParent_tf;

    public IconButtonData btnAchieveTarget;

    public IconButtonData btnRank;

    public IconButtonData btnAuctionBuy;

    public IconButtonData btnShangCheng;

    public IconButtonData btnFanLi;

    public IconButtonData btnShouChong;

    public IconButtonData btnHuoDong;

    public IconButtonData btnFuLi;

    public IconButtonData btnJingJi;

    public IconButtonData btnWonderfulActivity;

    public IconButtonData btnComeBack;

    public IconButtonData btnCustomBuiltWelfare;

    public IconButtonData btnSeventHappy;

    public IconButtonData btnBoss;

    public IconButtonData btnCrossServerBoss;

    public IconButtonData btnMeiri;

    public IconButtonData btnDanBi;

    public IconButtonData btnDuiHuan;

    public IconButtonData btnFuBen;

    public IconButtonData btnMeiRiChongZhi;

    public IconButtonData btnBigNew;

    public IconButtonData btnBigNewYuGao;

    public IconButtonData btnZhuanPan;

    public IconButtonData FlyUpRoadBtn;

    public IconButtonData TreasureHuntBtn;

    public IconButtonData DawanjiaBtn;

    public IconButtonData btnMerge1;

    public IconButtonData btnMerge2;

    public UIGrid UpGrid;

    public UIGrid DownGrid;

    public UIGrid ActivityGrid;

    public UIGrid BigNewGrid;

    public UIGrid SubGrid;

    public UIGrid FixGrid;

    public UIGrid IconGrid;

    public UIGrid MergeGrid1;

    public UIGrid MergeGrid2;

    public Transform unconfigure;

    public GameObject SubIconPrefab;

    public List<GameObject> SubObj = new List<GameObject>();

    public List<UISprite> SubKuang = new List<UISprite>();

    public GameObject firstRechargeWindow;

    public GameObject pickUpRedPoint;

    /// <summary>
    /// These delegates are invoked with a null argument. A delegate left unassigned would throw a
    /// NullReferenceException from the lifecycle method that calls it.
    /// </summary>
    public DataCallLogic LogicOnEnable;
    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;

    public DataCallLogic LogicOpenShouChong;
    public DataCallLogic LogicCloseShouChong;

    private void Awake()
    {
        LoadLogic("IconsManagerLogic");
        // Sent after LoadLogic so that a receiver of this instance sees the loaded logic.
        MsgDispatch.SendMsg("IconsManagerData_Awake", this, true);
    }

    private void OnEnable()
    {
        LogicOnEnable(null);
        // Each enable reports how many children BigNewGrid currently has. For example, three icons
        // under the grid send 3.
        MsgDispatch.SendMsg("DownController_ChangeRightDown2", BigNewGrid.transform.childCount, false);
    }

    private void Start()
    {
        LogicStart(null);
    }

    private void OnDestroy()
    {
        LogicOnDestroy(null);
    }

    public void OpenShouChong()
    {
        LogicOpenShouChong(null);
    }

    public void CloseShouChong()
    {
        LogicCloseShouChong(null);
    }
}
