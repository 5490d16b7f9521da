/*
 * Shows the camp-war award panel as a list of CampWarAwardItemView rows. Init takes the award list
 * from the panel message, appends three local entries of types 3, 4 and 5 in state 0, and fills
 * the grid by reusing existing rows before creating new ones from awardItemPrefab. While the panel
 * is alive it listens for claim updates, passes the new state to the first row with the same type
 * and sends the message on under another event name. Listeners are added in Awake and removed in
 * OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class CampWarAwardPanelView : CustomBehavior
{
    public GameObject maskClose_go;

    public UILabel title_lbl;

    public GameObject close_go;

    public UIScrollView awardItem_sv;

    public UIGrid awardItem_grid;

    public GameObject awardItemPrefab;

    /// <summary>
    /// Name given to UIManager when closing this panel.
    /// </summary>
    public const string panelName = "campwarawardpanel";

    private void AddUIListeners()
    {
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("CampSystem_UpdateCampWarAwardPanel", UpdateAwardItemInfo);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("CampSystem_UpdateCampWarAwardPanel", UpdateAwardItemInfo);
    }

    private void Awake()
    {
        AddUIListeners();

        AddListeners();
    }

    public override void Init(object param)
    {
        // A null param hides every existing row and builds none.
        CreatAwardItem(param);
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 更新领取按钮信息
    /// </summary>
    /// <param name="param"></param>
    private void UpdateAwardItemInfo(object param = null)
    {
        if (param != null)
        {
            CampWar.S_C_ReceiveDailyAward msgInfo = param as CampWar.S_C_ReceiveDailyAward;
            int childCount = awardItem_grid.transform.childCount;
            for (int i = 0; i < childCount; i++)
            {
                GameObject itemObj = awardItem_grid.transform.GetChild(i).gameObject;
                CampWarAwardItemView awardItemView = itemObj.transform.GetComponent<CampWarAwardItemView>();
                // Only the first row with a matching type is updated; if types repeat, later rows
                // keep their old state.
                if (awardItemView.GetSelfType == msgInfo.nType)
                {
                    // 找到相同类型 更新一下领取状态
                    awardItemView.SetAwardStateInfo(msgInfo.nType, msgInfo.nState);
                    break;
                }
            }

            // The reply is sent on under a different event name after the row update, even when no
            // row matched.
            MsgDispatch.SendMsg("CampSyatem_UpdateAwardBtnRpState", msgInfo);
        }
    }

    private void CreatAwardItem(object param = null)
    {
        // 隐藏item
        List<GameObject> itemList = new List<GameObject>();
        // Old rows are hidden and collected so the loop below can reuse them in order.
        int oldCount = awardItem_grid.transform.childCount;
        for (int i = 0; i < oldCount; i++)
        {
            GameObject childItem = awardItem_grid.transform.GetChild(i).gameObject;
            childItem.SetActive(false);
            itemList.Add(childItem);
        }

        // 奖励item
        if (param != null)
        {
            CampWar.S_C_SendCampWarPanel msgInfo = param as CampWar.S_C_SendCampWarPanel;
            List<CampWar.DailyAward> awardInfoList = new List<CampWar.DailyAward>();
            for (int i = 0; i < msgInfo.awardList.Count; i++)
            {
                awardInfoList.Add(msgInfo.awardList[i]);
            }

            // 添加三个本地奖励
            for (int i = 0; i < 3; i++)
            {
                CampWar.DailyAward awardInfo = new CampWar.DailyAward();
                awardInfo.nType = 3 + i;
                awardInfo.nState = 0;
                awardInfoList.Add(awardInfo);
            }

            LoggerHelper.Debug("阵营战==奖励==Count-->" + awardInfoList.Count);

            for (int i = 0; i < awardInfoList.Count; i++)
            {
                GameObject itemObj = null;
                if (i < itemList.Count)
                {
                    itemObj = itemList[i];
                    itemObj.SetActive(true);
                }
                else
                {
                    itemObj = GameObject.Instantiate(awardItemPrefab);
                    // Passing false keeps the prefab's local position, rotation and scale under
                    // the grid.
                    itemObj.transform.SetParent(awardItem_grid.transform, false);
                }

                CampWarAwardItemView awardItemView = itemObj.transform.GetComponent<CampWarAwardItemView>();
                // Handing over the panel's scroll view lets drags on any row scroll the whole
                // list.
                awardItemView.InitInfoShow(awardInfoList[i], awardItem_sv);
            }
        }

        awardItem_grid.repositionNow = true;
        awardItem_sv.ResetPosition();
    }

    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    public void MaskCloseClick(GameObject go)
    {
        // Clicking the mask closes without the sound that the close button plays.
        ClosePanel();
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
