/*
 * Displays one row of the resource-recovery list: a title, a grid of reward item icons or an
 * experience description, two priced buttons and a claimed marker. The owning list calls
 * InitShowInfo, which stores the table row and the server info on the first call and builds the
 * display through RefreshWinItemShow, ShowWinItems and ShowMoneyInfo. Later state changes arrive
 * either through repeated InitShowInfo calls or through the Wlf_RefreshItemInfo broadcast, and
 * both end in RefreshState. Each button forwards a GetOrBuyResBack request with the row id and
 * option 1 or 2 to the shared panel logic.
 */
using DG.Tweening;
using LogicLibrary;
using ResourceRecover;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class WinLfMItemView : MonoBehaviour
{
    public UILabel getWinDesc_lbl;
    public UITexture goldIcon1_tex;
    public UITexture goldIcon2_tex;
    public GameObject btnHolder_go;
    public UILabel btn1_lbl;
    public UILabel btn2_lbl;
    public UILabel title_lbl;
    public UILabel goldNum1_lbl;
    public UISprite goldIcon1_spr;
    public GameObject button1_go;
    public UILabel goldNum2_lbl;
    public UISprite goldIcon2_spr;
    public GameObject button2_go;
    public UISprite getState_spr;
    public UIGrid winLfWinItem_grid;
    public UIDragScrollView dragSv;
    public GameObject winLfWinItem;

    /// <summary>
    /// Set from the server info's nState on each InitShowInfo call that carries info.
    /// </summary>
    private int state = (int)EnumBtnState.BtnInit;//-2初始化状态，-1不显示的，0x可点击，1已领取

    private WinLookingForPanelLogic panelLogic;

    /// <summary>
    /// Guards InitShowInfo so the row data and layout are bound only once per instance.
    /// </summary>
    private bool firstInit = true;

    private resource_recoverDB selfDb;//自己对应结构
    public resource_recoverDB GetSlefDb
    {
        get
        {
            return selfDb;
        }
    }

    /// <summary>
    /// Server info for this row, captured on the first InitShowInfo call only. When it is null, the
    /// price labels keep their prefab text.
    /// </summary>
    private ResourceRecover.ResourceInfo selfInfo;
    public ResourceRecover.ResourceInfo GetResourceInfo
    {
        get
        {
            return selfInfo;
        }
    }

    /// <summary>
    /// 刷新物品展示
    /// </summary>
    private void RefreshWinItemShow()
    {
        title_lbl.text = selfDb._titleName;//标题
        // A non-positive _expIs means the row returns items, so the item grid is built and the
        // description is blanked. Otherwise the description shows the experience value for the
        // player's level, and the grid is not touched.
        if (selfDb._expIs <= 0)
        {
            btn1_lbl.text = Global.GetTip("WinLooking_Tip_7");
            btn2_lbl.text = Global.GetTip("WinLooking_Tip_8");
            getWinDesc_lbl.text = "";
            ShowWinItems();
        }
        else
        {
            btn1_lbl.text = Global.GetTip("WinLooking_Tip_11");
            btn2_lbl.text = Global.GetTip("WinLooking_Tip_12");
            getWinDesc_lbl.text = Global.GetTip("WinLooking_Tip_13", GetGetWinExpValue());
        }

        ShowMoneyInfo();
    }

    /// <summary>
    /// 展示赢回物品
    /// </summary>
    private void ShowWinItems()
    {
        // Existing grid children act as a pool: every one is hidden first and then reused by
        // reward index, so a shorter reward list leaves the extra children hidden.
        List<GameObject> allItem = new List<GameObject>();
        for (int i = 0; i < winLfWinItem_grid.transform.childCount; i++)
        {
            var go = winLfWinItem_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(go);
            allItem.Add(go);
        }

        if (!string.IsNullOrEmpty(selfDb._getItemId))
        {
            string[] tempReward = selfDb._getItemId.Split(';');
            for (int i = 0; i < tempReward.Length; i++)
            {
                int typeId;
                // An entry that fails to parse is skipped but still uses up its index, so the
                // pooled child at that position stays hidden.
                if (int.TryParse(tempReward[i], out typeId))
                {
                    GameObject itemObj;
                    if (i < allItem.Count)
                    {
                        itemObj = allItem[i];
                        GameObjectExpand.AFShow(itemObj);
                    }
                    else
                    {
                        // When there are more rewards than pooled children, a fresh copy of the
                        // template is parented under the grid, keeping its local transform values.
                        itemObj = GameObject.Instantiate<GameObject>(winLfWinItem);
                        itemObj.name = winLfWinItem.name;
                        itemObj.transform.SetParent(winLfWinItem_grid.transform, false);
                    }
                    // The reward index is passed as the cell's left value. The cell shows the
                    // _perc_80_reward tip for index 0 and the _perc_100_reward tip for every later
                    // index.
                    itemObj.transform.GetComponent<WinLfWinItemView>().InitInfoShow(dragSv.scrollView, selfDb, i, typeId);
                }
            }
            // Lays out the visible children after the shows, hides and additions above.
            winLfWinItem_grid.Reposition();
        }
    }

    /// <summary>
    /// 获得赢回经验值
    /// </summary>
    /// <returns></returns>
    private string GetGetWinExpValue()
    {
        string tempStr = "0";//获取经验值为0
        string[] tempLevRange;
        // _perc_100_reward is read as '#'-separated bands of the form 'low-high*x;value'. The
        // first band whose high bound is at or above the player's level supplies the text after
        // ';'. For '1-30*a;500#31-60*b;900' at level 45, 30 fails and 60 passes, giving '900'. A
        // level above every bound returns '0'.
        if (selfDb._perc_100_reward.Contains("#"))
        {
            tempLevRange = selfDb._perc_100_reward.Split('#');
        }
        else
        {
            tempLevRange = new string[] { selfDb._perc_100_reward };
        }
        for (int i = 0; i < tempLevRange.Length; i++)
        {
            string[] tempSplit = tempLevRange[i].Split('*');
            int tempLev;
            // Only the upper bound of each band is compared, so the bands must be listed in
            // ascending order for the first match to be the right one.
            if (int.TryParse(tempSplit[0].Split('-')[1], out tempLev))
            {
                var tempMLev = Global.mInterClient.mMainCharacter.mLevel;
                if (tempMLev <= tempLev)
                {
                    tempStr = tempSplit[1].Split(';')[1];
                    break;
                }
            }
        }
        return tempStr;
    }

    /// <summary>
    /// 展示金钱信息
    /// </summary>
    private void ShowMoneyInfo()
    {
        #region 购买带回的物品
        if (!string.IsNullOrEmpty(selfDb._perc_80_consume))//不为空的话走这边
        {
            // The text before the first ';' names the currency icon. The atlas sprite is
            // preferred; when the atlas lacks it, the icon is loaded as a texture from the goods
            // icon path, and the unused widget is hidden.
            string goodName1 = selfDb._perc_80_consume.Split(';')[0];

            if (goldIcon1_spr.atlas != null && goldIcon1_spr.atlas.GetSprite(goodName1) != null)
            {
                goldIcon1_spr.spriteName = goodName1;
                GameObjectExpand.AFShow(goldIcon1_spr.gameObject);
                GameObjectExpand.AFHide(goldIcon1_tex.gameObject);
            }
            else
            {
                UITextureParam tempUITextureParam = new UITextureParam(goldIcon1_tex.gameObject);
                tempUITextureParam.texturePath = AssetsManager.data_GoodIconPath + goodName1;
                tempUITextureParam.texture = goldIcon1_tex;
                UITextureManager.Instance.LoadTexture(tempUITextureParam, true);

                GameObjectExpand.AFShow(goldIcon1_tex.gameObject);
                goldIcon1_spr.spriteName = "";
                GameObjectExpand.AFHide(goldIcon1_spr.gameObject);
            }
            // The silver price goes with the first price row and the gold price with the second.
            // Both labels keep their previous text when no server info was given.
            if (GetResourceInfo != null)
            {
                goldNum1_lbl.text = GetResourceInfo.nSilverPrice.ToString();
            }
        }
        #endregion
        #region 全额购买的物品
        if (!string.IsNullOrEmpty(selfDb._perc_100_consume))//不为空的话走这边
        {
            string goodName2 = selfDb._perc_100_consume.Split(';')[0];
            if (goldIcon2_spr.atlas != null && goldIcon2_spr.atlas.GetSprite(goodName2) != null)
            {
                goldIcon2_spr.spriteName = goodName2;
                GameObjectExpand.AFShow(goldIcon2_spr.gameObject);
                GameObjectExpand.AFHide(goldIcon2_tex.gameObject);
            }
            else
            {
                UITextureParam tempUITextureParam = new UITextureParam(goldIcon2_tex.gameObject);
                tempUITextureParam.texturePath = AssetsManager.data_GoodIconPath + goodName2;
                tempUITextureParam.texture = goldIcon2_tex;
                UITextureManager.Instance.LoadTexture(tempUITextureParam, true);

                GameObjectExpand.AFShow(goldIcon2_tex.gameObject);
                goldIcon2_spr.spriteName = "";
                GameObjectExpand.AFHide(goldIcon2_spr.gameObject);
            }
            if (GetResourceInfo != null)
            {
                goldNum2_lbl.text = GetResourceInfo.nGoldPrice.ToString();
            }
        }
        #endregion
    }

    /// <summary>
    /// Handles both direct calls and the Wlf_RefreshItemInfo broadcast, which reaches every row.
    /// Only the row whose _t_id matches the info's nId reacts.
    /// </summary>
    private void RefreshState(object param = null)
    {
        if (param == null)
        {
            return;
        }

        // A payload that is not a ResourceInfo becomes null and throws on the nId read. A message
        // that arrives before InitShowInfo sets selfDb also throws. The empty catch drops both
        // cases.
        try
        {
            ResourceRecover.ResourceInfo tempInfo = param as ResourceRecover.ResourceInfo;
            if (tempInfo.nId == selfDb._t_id)
            {
                // Received hides both buttons and shows the claimed sprite; any other state
                // restores the buttons.
                if (tempInfo.nState == (int)EnumBtnState.Received)
                {
                    GameObjectExpand.AFHide(btnHolder_go);
                    GameObjectExpand.AFShow(getState_spr.gameObject);
                }
                else
                {
                    GameObjectExpand.AFShow(btnHolder_go);
                    GameObjectExpand.AFHide(getState_spr.gameObject);
                }
            }
        }
        catch { }
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(button1_go).onClick = Button1Click;
        UIEventListener.Get(button2_go).onClick = Button2Click;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("Wlf_RefreshItemInfo", RefreshState);
    }
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Wlf_RefreshItemInfo", RefreshState);
    }

    /// <summary>
    /// The broadcast listener is registered here and removed in OnDestroy, so a destroyed row no
    /// longer receives later broadcasts. Click handlers are attached in Start.
    /// </summary>
    private void Awake()
    {
        AddListeners();
    }

    private void Start()
    {
        AddUIListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 初始化展示信息
    /// </summary>
    /// <param name="uIScrollView">拖拉滚动界面</param>
    /// <param name="db">寻回物品数据</param>
    /// <param name="resInfo">后端传来的模块信息</param>
    public void InitShowInfo(UIScrollView uIScrollView, resource_recoverDB db, ResourceRecover.ResourceInfo resInfo = null)
    {
        // Only the first call binds the scroll view, row data and info and builds the layout.
        // Later calls leave those fields unchanged and only update the state and button
        // visibility, so the prices keep the values from the first info.
        if (firstInit)
        {
            firstInit = false;
            dragSv.scrollView = uIScrollView;//初始化拖拉滚动界面
            selfDb = db;
            selfInfo = resInfo;

            RefreshWinItemShow();
        }
        if (resInfo != null)
        {
            state = resInfo.nState;
            RefreshState(resInfo);
        }
    }

    private void SendMsg(params System.Object[] param)
    {
        GetPanelLogic().SendMsg(param);
    }

    /// <summary>
    /// Looks up the panel logic once and caches it for later sends.
    /// </summary>
    private WinLookingForPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<WinLookingForPanelLogic>();
        }
        return panelLogic;
    }

    public void Button1Click(GameObject go)
    {
        PlaySound();
        // Sends the row id with option 1; the second button sends option 2 for the same row.
        SendMsg(WinLookingForPanelLogic.MSGSendType.GetOrBuyResBack, selfDb._t_id, 1);
    }

    public void Button2Click(GameObject go)
    {
        PlaySound();
        SendMsg(WinLookingForPanelLogic.MSGSendType.GetOrBuyResBack, selfDb._t_id, 2);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
