/*
 * Panel that lists every item definition with _sub_type 13 as a reusable grid of
 * HUP_AddExpItemView cells, preselects one, and sends a use request for the chosen item. The
 * selection lives in the static selectItemId, which the cells write when clicked. Confirm reads it
 * and broadcasts ConfirmUseExpBuff with the bag position and type. Start clears the static before
 * building the list, because the value survives between openings of the panel.
 */
using System.Collections.Generic;
using InterMsg;
using AllaNor;
using UnityEngine;

public class HUP_ExpAddPanelView : MonoBehaviour
{
    public GameObject maskClose_go;

    public UIScrollView expItem_sv;

    public UIGrid expItem_grid;

    public GameObject confirm_go;

    public GameObject cancel_go;

    public GameObject phuAddExpItem;

    /// <summary>
    /// -1 means nothing is selected; Confirm treats any value not above zero as no selection.
    /// </summary>
    public static int selectItemId = -1;

    public const string closePanel = "ClosePanel";

    public void ShowPanelInfo()
    {
        // Existing cells are hidden first, so leftovers from a longer earlier list stay out of
        // view; the cells still needed are shown again below.
        for (int i = 0; i < expItem_grid.transform.childCount; i++)
        {
            expItem_grid.transform.GetChild(i).gameObject.AFHide();
        }
        List<itemdefDB> list = new List<itemdefDB>();
        foreach (itemdefDB value in JsonDB.itemdefDBDict.Values)
        {
            if (value._sub_type == 13)
            {
                list.Add(value);
            }
        }
        int bestItemId = -1;
        int bestPhase = -1;
        // Cells are reused by index and only missing ones are cloned from phuAddExpItem; the order
        // follows the dictionary's enumeration.
        for (int j = 0; j < list.Count; j++)
        {
            GameObject gameObject;
            if (j < expItem_grid.transform.childCount)
            {
                gameObject = expItem_grid.transform.GetChild(j).gameObject;
                gameObject.AFShow();
            }
            else
            {
                gameObject = Object.Instantiate(phuAddExpItem);
                gameObject.name = phuAddExpItem.name;
                gameObject.transform.SetParent(expItem_grid.transform, false);
            }
            // Keeps the highest _phase with a nonzero bag count, and the strict comparison keeps
            // the first one found on ties. For example, phases 1 (2 owned), 3 (none owned) and 2
            // (5 owned) select the phase 2 item.
            if (bestPhase < list[j]._phase)
            {
                _ = InterClient.mItemDesp2[list[j]._item_id];
                if (InterItemDef.GetItemNumInBag(list[j]._item_id) > 0)
                {
                    bestPhase = list[j]._phase;
                    bestItemId = list[j]._item_id;
                }
            }
            gameObject.transform.GetComponent<HUP_AddExpItemView>().InitShowInfo(expItem_sv, list[j]);
        }
        expItem_grid.Reposition();
        // Preselection goes through the same BgClick broadcast a tap would send, so the matching
        // cell runs its normal select path.
        if (bestItemId > 0)
        {
            MsgDispatch.SendMsg("BgClick", bestItemId);
        }
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(confirm_go).onClick = ConfirmClick;
        UIEventListener.Get(cancel_go).onClick = CancelClick;
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(closePanel, ClosePanel);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(closePanel, ClosePanel);
    }

    private void Awake()
    {
        AddListeners();
    }

    private void Start()
    {
        selectItemId = -1;
        AddUIListeners();
        ShowPanelInfo();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    public void MaskCloseClick(GameObject go)
    {
        ClosePanel();
    }

    public void ConfirmClick(GameObject go)
    {
        PlaySound();
        if (selectItemId > 0)
        {
            InterItem itemInBag = ItemUtil.GetItemInBag(selectItemId);
            // If the item is no longer in the bag, nothing is sent and no alert is shown.
            if (itemInBag != null)
            {
                LoggerHelper.Debug("使用经验酒==ID==" + selectItemId);
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("Position", itemInBag.mPosition);
                dictionary.Add("TypeID", itemInBag.mTypeID);
                MsgDispatch.SendMsg("ConfirmUseExpBuff", dictionary);
            }
        }
        else
        {
            Global.Alert(Global.GetTip("AddExpUseFailTip"));
        }
    }

    public void CancelClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }

    /// <summary>
    /// The optional parameter lets this method serve both as the ClosePanel message handler and as
    /// a direct call.
    /// </summary>
    public void ClosePanel(object param = null)
    {
        UIManager.GetInstance().Close("hup_expaddpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
