/*
 * Lists every boat from the boat table as a HotSpringBoatItemData entry in a grid, and closes
 * itself when an item sends a buy or change request. Init caches the BoatInfo objects from the
 * main-info message by id. InitItem then pairs each table entry with its cached info, or with null
 * when the player has no record of that boat. The close-event listener stays registered from Awake
 * to OnDestroy.
 */
using LogicLibrary;
using Sauna;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class HotSpringBoatPanelData : CustomBehavior
{
    public UIButton close_btn;
    public UIGrid boatItemGrid_grid;
    public GameObject hotSpringBoatItem_pref;

    private List<HotSpringBoatItemData> boatItemList = new List<HotSpringBoatItemData>();
    private Dictionary<int, BoatInfo> boatInfoDic = new Dictionary<int, BoatInfo>();

    void Awake()
    {
        MsgDispatch.AddListener("HotSpringCloseBoatData_UpdateBoatInfo", CloseBoatInfo);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener("HotSpringCloseBoatData_UpdateBoatInfo", CloseBoatInfo);
    }

    public override void Init(object param)
    {
        if (null != param)
        {
            Msg_S2C_Sauna_Update_Main_Info msg = (Msg_S2C_Sauna_Update_Main_Info)param;
            for (int i = 0; i < msg.boatList.Count; i++)
            {
                // An id that is already cached keeps its first BoatInfo, so a later Init does not
                // replace it.
                if (!boatInfoDic.ContainsKey(msg.boatList[i].id))
                {
                    boatInfoDic[msg.boatList[i].id] = msg.boatList[i];
                }
            }

            InitItem();
        }
    }

    void Start()
    {
    }

    void InitItem()
    {
        int idx = 0;
        foreach (KeyValuePair <int, sauna_boatDB> kv in JsonDB.sauna_boatDBDict)
        {
            HotSpringBoatItemData item = null;
            // Items are reused by their position in the table's enumeration order and are created
            // only when the list is too short. Surplus items are not removed.
            if (boatItemList.Count > idx)
            {
                item = boatItemList[idx];
            } else
            {
                item = Global.AddWidget<HotSpringBoatItemData>(boatItemGrid_grid.transform, hotSpringBoatItem_pref);
                boatItemList.Add(item);
            }

            item.Init(kv.Value._fashion_id, kv.Value);
            BoatInfo info = null;
            if (boatInfoDic.ContainsKey(kv.Key))
            {
                info = boatInfoDic[kv.Key];
            }
            item.SetBuyButton(info);
            idx++;
        }
        // Asks the grid to lay out the items again after some were added.
        boatItemGrid_grid.repositionNow = true;
    }

    void CloseBoatInfo(object param)
    {
        Close();
    }

    void Close()
    {
        UIManager.GetInstance().Close("hotspringboatpanel");
    }

    public void CloseClick()
    {
        Close();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
