/*
 * Shows one camp-war award row: InitInfoShow stores the award type, picks a title tip for types 1
 * to 5, sets the claim button through SetAwardStateInfo and fills the grid with award icons taken
 * from a config entry chosen by type. The owning panel calls InitInfoShow while building rows, and
 * calls SetAwardStateInfo again when a claim reply arrives, finding the row by GetSelfType.
 * Clicking tip_go sends a claim request carrying the stored type. Existing grid children are
 * hidden and reused before any new icons are created.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class CampWarAwardItemView : MonoBehaviour
{
    public UISprite bg_spr;

    public UILabel title_lbl;

    public UIScrollView awardItem_sv;

    public UIGrid awardItem_grid;

    public GameObject tip_go;

    public UILabel tipBtn_lbl;

    public GameObject tipBtnRp_go;

    public UILabel tip_lbl;

    /// <summary>
    /// Award type of this row. InitInfoShow sets it, the panel reads it to route claim replies, and
    /// TipClick puts it in the request.
    /// </summary>
    private int selfType;

    public int GetSelfType
    {
        get { return selfType; }
        // Setting the type here does not refresh the title, button or icons.
        set { selfType = value; }
    }

    private void AddUIListeners()
    {
        // 奖励领取
        UIEventListener.Get(tip_go).onClick = TipClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        // The click handler is bound once, but it reads selfType at click time, so a reused row
        // sends the type of its latest award.
        AddUIListeners();

        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    public void InitInfoShow(CampWar.DailyAward awardInfo, UIScrollView scroll)
    {
        // 防止滑动卡顿
        this.bg_spr.transform.GetComponent<UIDragScrollView>().scrollView = scroll;

        selfType = awardInfo.nType;

        // For a type outside 1 to 5, title_lbl keeps whatever text the row showed before.
        if (awardInfo.nType == 1)
        {
            title_lbl.text = Global.GetTip("CampWarAwardPanel_Tip_1");
        }
        else if (awardInfo.nType == 2)
        {
            title_lbl.text = Global.GetTip("CampWarAwardPanel_Tip_2");
        }
        else if (awardInfo.nType == 3)
        {
            title_lbl.text = Global.GetTip("CampWarAwardPanel_Tip_3");
        }
        else if (awardInfo.nType == 4)
        {
            title_lbl.text = Global.GetTip("CampWarAwardPanel_Tip_4");
        }
        else if (awardInfo.nType == 5)
        {
            title_lbl.text = Global.GetTip("CampWarAwardPanel_Tip_5");
        }

        SetAwardStateInfo(awardInfo.nType, awardInfo.nState);
        
        CreatAwardItem(awardInfo);
    }

    /// <summary>
    /// 设置按钮状态
    /// </summary>
    /// <param name="awardType"></param>
    /// <param name="awardState"></param>
    public void SetAwardStateInfo(int awardType, int awardState)
    {
        // Everything is reset first so a reused row does not keep the red point, grey look or tip
        // text from its previous award; only the branches below switch them back on.
        tipBtnRp_go.SetActive(false);
        tip_go.SetActive(false);
        Global.SetGreyRecursively(tip_go, false);
        tip_lbl.text = "";

        // Only types 1 and 2 get a button: state 1 shows it active with the red point, states 0
        // and 2 show it greyed, and any other state leaves it hidden. All other types show the
        // text tip and ignore awardState.
        if (awardType == 1 || awardType == 2)
        {
            LoggerHelper.Debug("阵营战==奖励状态-->" + awardState);

            // 可领取/领取/已过期
            if (awardState == 1)
            {
                // 可领取
                tipBtnRp_go.SetActive(true);
                tip_go.SetActive(true);
            }
            else if (awardState == 0 || awardState == 2)
            {
                // 领取/已过期
                tipBtnRp_go.SetActive(false);
                tip_go.SetActive(true);
                Global.SetGreyRecursively(tip_go, true);
            }
        }
        else
        {
            tip_lbl.text = Global.GetTip("CampWarAwardPanel_Tip_6");
        }
    }

    private void CreatAwardItem(CampWar.DailyAward awardInfo)
    {
        int itemID = 0;
        // Config record 1 supplies one show field per type; a type outside 1 to 5 leaves itemID at
        // 0, and that 0 is passed to ParseAwardMsg unchanged.
        CampWarPublicCfgDB pubDB = JsonDB.Get_CampWarPublicCfgDB(1);
        if (awardInfo.nType == 1)
        {
            // 参战奖
            itemID = pubDB._joinAwards_show;
        }
        else if (awardInfo.nType == 2)
        {
            // 胜利宝箱奖励
            itemID = pubDB._victoryAwards_show;
        }
        else if (awardInfo.nType == 3)
        {
            // 阵营战胜利
            itemID = pubDB._campWar_win_show;
        }
        else if (awardInfo.nType == 4)
        {
            // 阵营战失败
            itemID = pubDB._campWar_fail_show;
        }
        else if (awardInfo.nType == 5)
        {
            // 阵营战平局
            itemID = pubDB._campWar_dogfall_show;
        }

        // 构造奖励item
        List<CommonAwardInfo> awardList = Global.ParseAwardMsg(itemID);
        List<GameObject> itemList = new List<GameObject>();
        // With 4 old children and 2 awards, children 0 and 1 are shown again and refilled, while 2
        // and 3 stay hidden.
        int oldCount = awardItem_grid.transform.childCount;
        for (int i = 0; i < oldCount; i++)
        {
            GameObject childItem = awardItem_grid.transform.GetChild(i).gameObject;
            childItem.SetActive(false);
            itemList.Add(childItem);
        }

        for (int i = 0; i < awardList.Count; i++)
        {
            UtilItemParam param = new UtilItemParam();
            param.mTypeID = awardList[i].typeId;
            param.mZipNum = awardList[i].num;
            param.mParent = awardItem_grid.transform;

            // 特殊处理胜利奖励
            if (awardInfo.nType == 3 && i == 0)
            {
                // Only the first icon of the win type gets this flag.
                param.otherTipState1 = true;
            }

            if (i < itemList.Count)
            {
                itemList[i].SetActive(true);
                itemList[i].transform.GetComponent<PubItemView>().Create(param);
            }
            else
            {
                // Awards beyond the reused children are created through CreatPubItem, with mParent
                // already set to the grid.
                Global.uiMsgReceive.CreatPubItem(param);
            }
        }

        // The visible children changed, so the grid is asked to lay out again and the scroll view
        // is snapped back to its start.
        awardItem_grid.repositionNow = true;
        awardItem_sv.ResetPosition();
        UIManager.GetInstance().ChangeInternalLayer(awardItem_sv.gameObject, 10, 0);
    }

    public void TipClick(GameObject go)
    {
        // 领取奖励
        PlaySound();
        CampWar.C_S_ReceiveDailyAward msg = new CampWar.C_S_ReceiveDailyAward();
        msg.nType = this.selfType;
        // The request carries only this row's type.
        Global.SendLuaMsg("CampWar", 106, msg);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
