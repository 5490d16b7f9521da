/*
 * A treasure-dig result panel, plus the component for one award slot. On Start it ends collection
 * on the map display, sends a dig request with the stored id and clears that store. The server's
 * lottery result arrives through a named message listener added in Awake and removed in OnDestroy.
 * UpdateAwardInfo fills or reuses slots, records the winning slot and builds two index lists. A
 * coroutine then walks a selection marker through both lists, enables the confirm button and
 * counts down five seconds before confirming by itself. The award tip is sent once, whether the
 * roll ends or the panel closes first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TreasureMapItemData : MonoBehaviour
{
    public Transform bg_tf;
    public Transform item_tf;
    public UILabel item_name;

    /// <summary>
    /// Hands the slot's parent to the common item renderer through a message, then sets the name
    /// with a quality colour prefix.
    /// </summary>
    public void Init(int typeId, int num)
    {
        var _param = new UtilItemParam();
        _param.mTypeID = typeId;
        _param.mZipNum = num;
        _param.mParent = item_tf;
        AllaNor.MsgDispatch.SendMsg((int)GameMsgDef.GM_SHOW_COMMON_ITEM, _param);

        var _temp1 = InterClient.mItemDesp2[typeId];
        item_name.text = EquipUtil.GetEffectLabelColor(_temp1._DB._quality) + _temp1._DB._name;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

public class TreasureMapPanelData : MonoBehaviour
{
    public UIButton close_btn;
    public UILabel countTime_lbl;
    public Transform bg_tf;
    public Transform selected_tf;
    public UIGrid itemGrid_grid;
    public UIButton sure_btn;
    public UILabel sure_lbl;
    public GameObject treasureMapItem_pref;

    /// <summary>
    /// rollList holds the fast steps of the marker, and rollListLast the slower final steps that
    /// stop on the winning slot.
    /// </summary>
    List<int> rollList = new List<int>();
    List<int> rollListLast = new List<int>();

    List<TreasureMapItemData> itemList = new List<TreasureMapItemData>();

    /// <summary>
    /// Stays -1 until an entry flagged as the award is seen; if several are flagged, the last one
    /// wins.
    /// </summary>
    int finalIndex = -1;
    /// <summary>
    /// Number of slow steps at the end of the roll.
    /// </summary>
    int lastCount = 5;
    bool showGetTip = false;
    /// <summary>
    /// Set only when the roll finishes, so SureClick ignores presses made while rolling.
    /// </summary>
    bool canSure = false;

    int awardTypeId = 0;
    int awardNum = 0;

    void Awake()
    {
        AllaNor.MsgDispatch.AddListener("TreasureMapPanelData_UpdateAwardInfo", UpdateAwardInfo);
    }

    void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener("TreasureMapPanelData_UpdateAwardInfo", UpdateAwardInfo);
    }

    void Start()
    {
        DigTreasureMap();
    }

    void InitBg()
    {
        var param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("T_M_P_D_11730"), bg_tf, delegate () { Close(); },
            PubBgPrefabType.BgType1, 820, 620);

        AllaNor.MsgDispatch.SendMsg((int)GameMsgDef.GM_PUBBG_SHOW, param);
    }

    void UpdateAwardInfo(object param)
    {
        // Greys out the confirm button until SetSelectEffect restores it at the end of the roll.
        Global.SetGreyRecursively(sure_btn.gameObject, true);

        // A direct cast: a null param reaches the null check, and a param of another type throws.
        var _data = (DigSystem.Msg_S2C_DigSystem_Notify_Lottery)param;
        if (_data != null)
        {
            for (int i = 0; i < _data.AwardInfo.Count; i++)
            {
                TreasureMapItemData _item = null;
                // Reuses existing slots and creates only the missing ones, so the list grows to
                // the largest award count seen.
                if (i < itemList.Count)
                {
                    _item = itemList[i];
                    GameObjectExpand.AFShow(_item.gameObject);
                }
                else
                {
                    _item = Global.AddWidget<TreasureMapItemData>(itemGrid_grid.transform, treasureMapItem_pref);
                    itemList.Add(_item);
                }

                _item.Init(_data.AwardInfo[i].nAwardId, _data.AwardInfo[i].nAwardNum);
                if (_data.AwardInfo[i].nIsAward > 0)
                {
                    finalIndex = i;
                    awardTypeId = _data.AwardInfo[i].nAwardId;
                    awardNum = _data.AwardInfo[i].nAwardNum;
                }
            }

            // Hides leftover slots from an earlier, larger result.
            for (int i = _data.AwardInfo.Count; i < itemList.Count; i++)
            {
                GameObjectExpand.AFHide(itemList[i].gameObject);
            }

            itemGrid_grid.repositionNow = true;
            SetRollList();
            ShowRoll();
        }
    }

    void SetRollList()
    {
        rollList.Clear();
        rollListLast.Clear();

        // Example with 8 slots and finalIndex 3: repeatCount = 24-5 = 19 and _rollCount = 16+3+1 =
        // 20, which is over 19, so it drops one lap to 8+3+1 = 12. rollList gets 0..6 and
        // rollListLast gets 7..11, and 11 % 8 = 3 lands on the award.
        var repeatCount = itemList.Count * 3 - lastCount;
        var _rollCount = itemList.Count * 2 + finalIndex + 1;
        if (_rollCount > repeatCount)
        {
            _rollCount = itemList.Count + finalIndex + 1;
        }

        for (int i = 0; i < _rollCount - lastCount; i++)
        {
            rollList.Add(i);
        }

        // Mathf.Max keeps the start at 0 when _rollCount is below lastCount. Each index in
        // rollList is still below this start.
        for (int i = Mathf.Max(0, _rollCount - lastCount); i < _rollCount; i++)
        {
            rollListLast.Add(i);
        }
    }

    void Close()
    {
        ShowGetItemChatMessage();

        UIManager.GetInstance().Close("treasuremappanel");
    }

    void ShowRoll()
    {
        StartCoroutine(RollProgress());
    }

    IEnumerator RollProgress()
    {
        sure_lbl.text = Global.GetTip("Sure_tip");
        GameObjectExpand.AFShow(selected_tf.gameObject);

        for (int i = 0; i < rollList.Count; i++)
        {
            // The modulo wraps step indices over repeated laps of the slots.
            selected_tf.transform.position = itemList[rollList[i] % itemList.Count].transform.position;
            yield return WaitForSecondsCache.WaitForSeconds_005;
        }

        for (int i = 0; i < rollListLast.Count; i++)
        {
            selected_tf.transform.position = itemList[rollListLast[i] % itemList.Count].transform.position;
            yield return WaitForSecondsCache.WaitForSeconds_03;
        }

        // Sends the award tip as soon as the marker stops, before the countdown.
        ShowGetItemChatMessage();
        SetSelectEffect();

        var _countDown = 5;
        while (_countDown > 0)
        {
            countTime_lbl.text = Global.GetTip("G_I_E_11315", _countDown);

            yield return new WaitForSeconds(1);
            _countDown--;
        }

        // canSure is already true here, so this confirms and closes.
        SureClick();
    }

    void ShowGetItemChatMessage()
    {
        // The flag keeps the tip to one send, whether it comes from the roll's end or from Close.
        if (false == this.showGetTip)
        {
            var _param = new Dictionary<string, int>();
            _param["typeId"] = awardTypeId;
            _param["num"] = awardNum;
            AllaNor.MsgDispatch.SendMsg((int)GameMsgDef.GM_SHOW_TREASURETIP, _param);
            this.showGetTip = true;
        }
    }

    void SetSelectEffect()
    {
        canSure = true;
        Global.SetGreyRecursively(sure_btn.gameObject, false);
    }

    void DigTreasureMap()
    {
        DisplayMap.mIsCollecting = false;
        DisplayMap.mTarget.EndCollect();

        // The stored dictionary is cleared after use, so it must be filled again before another
        // dig.
        var _id = (int)DisplayMap.DigDic["id"];
        Global.mInterClient.LuaMsg("DigSystem", 100, _id.ToString());

        DisplayMap.DigDic = null;
    }

    public void CloseClick()
    {
        Close();
    }

    /// <summary>
    /// After closing, asks the panel logic to start the next dig.
    /// </summary>
    public void SureClick()
    {
        if (canSure == false)
        {
            return;
        }

        Close();

        ModelManager.Instance.Get<LogicLibrary.TreasureMapPanelLogic>().DigNextTreasureMap();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
