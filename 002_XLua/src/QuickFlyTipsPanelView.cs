/*
 * Asks whether to reach a target map position with a flying shoes item or by walking. Awake shows
 * the shared background frame and picks which flying item to offer: the first by _orderOfuse that
 * the character's office allows and that is in the bag, else the first the office allows. Init
 * stores the target map id and coordinates, which SureClick uses to record the route and request
 * the flight, and which CancelClick uses to start automatic pathfinding instead.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using AllaNor;

using InterMsg;

public class QuickFlyTipsPanelView : CustomBehavior
{
    public Transform bg_tf;
    public UILabel content_lbl;
    public UIGrid item_grid;
    public GameObject sure_go;
    public GameObject cancel_go;
    public GameObject close_go;

    /// <summary>
    /// An empty flyMapId means no target was passed; both buttons then skip travel and only close.
    /// </summary>
    private string flyMapId = "";
    private float flyPosX;
    private float flyPosY;
    private string flyNpcId = "";

    // 处理UI里脚本监听事件
    private void AddUIListeners()
    {
        UIEventListener.Get(sure_go).onClick = SureClick;
        UIEventListener.Get(cancel_go).onClick = CancelClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
        SetBg();
        InitConsumeItems();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void SetBg()
    {
        // Title tip, background parent and a 642 by 392 frame; the frame's own close callback runs
        // CancelClick, so closing it that way also starts walking when a target is set.
        PubBgPrefabParam pubParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("P&Y_T_P&14"), bg_tf, delegate(){
            CancelClick(null);
        }, PubBgPrefabType.BgType1, 642, 392);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, pubParam, true);
    }

    private void InitConsumeItems()
    {
        List<FlyingShoesDB> flyingShoesDBList = JsonDB.FlyingShoesDBDict.Values.ToList();
        // Ascending _orderOfuse decides which item is preferred.
        flyingShoesDBList.Sort(SortShoes);

        int dbId = 0;
        string cost = "";
        for (int i = 0; i < flyingShoesDBList.Count; i++)
        {
            FlyingShoesDB db = flyingShoesDBList[i];
            if (db._nItemId > 0)
            {
                // An _officerLimit of 0 allows anyone; otherwise officeId must be from 1 up to the
                // limit. Example: a limit of 3 accepts officeId 1, 2 or 3 but not 0 or 4.
                if (db._officerLimit == 0 || (Global.mInterClient.mMainCharacter.officeId > 0 && Global.mInterClient.mMainCharacter.officeId <= db._officerLimit))
                {
                    if (InterItemDef.GetItemNumInBag(db._nItemId) > 0)//先找身上带着的
                    {
                        dbId = db._nItemId;
                        cost = db._cost;
                        break;
                    }
                }
            }
        }
        // No allowed item is in the bag: fall back to the first allowed row even when the player
        // owns none, so the icon shows a count of 0. That row's _nItemId is not checked here, so a
        // value of 0 or below leaves nothing shown.
        if (dbId == 0)
        {
            for (int i = 0; i < flyingShoesDBList.Count; i++)
            {
                FlyingShoesDB db = flyingShoesDBList[i];
                if (db._officerLimit == 0 || (Global.mInterClient.mMainCharacter.officeId > 0 && Global.mInterClient.mMainCharacter.officeId <= db._officerLimit))
                {
                    dbId = db._nItemId;
                    cost = db._cost;
                    break;
                }
            }
        }

        if (dbId > 0)
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = item_grid.transform;
            param.mTypeID = dbId;
            param.mZipNum = InterItemDef.GetItemNumInBag(dbId);
            Global.uiMsgReceive.CreatPubItem(param);
            item_grid.Reposition();

            itemdefDB itemDb = JsonDB.Get_itemdefDB(dbId);
            if (itemDb != null)
            {
                // Only the first shop row selling this item matters; the text uses the flying
                // row's _cost, read as cost item id then amount. With fewer than two parts or an
                // unknown cost item, the label keeps its text.
                foreach (shop_itemDB shopItemDb in JsonDB.shop_itemDBDict.Values)
                {
                    if (shopItemDb._itemid == dbId)
                    {
                        string[] arr = cost.Split(';');
                        if (arr.Length > 1)
                        {
                            itemdefDB tmpItemdb = JsonDB.Get_itemdefDB(StringExpand.AFToInt(arr[0]));
                            if (tmpItemdb != null)
                            {
                                content_lbl.text = Global.GetTip("P&Q_F_T_P&2", itemDb._name, arr[1], tmpItemdb._name);
                            }
                        }
                        break;
                    }
                }
            }
        }
    }

    private int SortShoes(FlyingShoesDB left_db, FlyingShoesDB right_db)
    {
        return left_db._orderOfuse.CompareTo(right_db._orderOfuse);
    }

    public override void Init(object param)
    {
        if (param != null)
        {
            // Each key is optional and an absent one keeps its default. Unboxing needs posX and
            // posY stored as float exactly, and MapId and npcId as string, or the cast throws.
            Dictionary<string, object> paramDic = param as Dictionary<string, object>;
            if (paramDic.ContainsKey("MapId"))
            {
                flyMapId = (string)paramDic["MapId"];
            }
            if (paramDic.ContainsKey("posX"))
            {
                flyPosX = (float)paramDic["posX"];
            }
            if (paramDic.ContainsKey("posY"))
            {
                flyPosY = (float)paramDic["posY"];
            }
            if (paramDic.ContainsKey("npcId"))
            {
                flyNpcId = (string)paramDic["npcId"];
            }
        }
    }

    public void SureClick(GameObject go)
    {
        if (!string.IsNullOrEmpty(flyMapId))
        {
            // The route is stored as mapId_x_y_0_0_0 before the request is sent. Example: map
            // "101" at x 12, y 8 gives "101_12_8_0_0_0".
            DisplayMap.mContinuFindRoud = flyMapId + "_" + flyPosX.ToString() + "_" + flyPosY.ToString() + "_0_0_0";
            Global.mInterClient.Send_C_S_UseFlyingShoes(flyMapId, flyPosX, flyPosY, 0);
        }
        CloseClick(null);
    }

    public void CancelClick(GameObject go)
    {
        if (!string.IsNullOrEmpty(flyMapId))
        {
            // Walks to the same target instead of flying, then closes every panel, not only this
            // one.
            DisplayMap.CrossAutoFindRoad(flyMapId, flyPosX, flyPosY, "", 1, FindCountryType.TargetCountry, false, false); // 自动寻路
        }
        UIManager.GetInstance().CloseAll("");
    }

    public void CloseClick(GameObject go)
    {
        // close_go reaches only this close, so the panel goes away without flying or walking.
        UIManager.GetInstance().Close("quickflytipspanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
