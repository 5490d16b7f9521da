/*
 * Runs a panel that merges materials into one result item. Awake wires the buttons and asks, by
 * message, for a shared background frame whose close callback is ClickClose. Init takes the result
 * item id, shows its icon and name, and finds the first fusion entry whose _mergeID matches. From
 * that entry it shows a resource cost row and the first item ingredient, and sets maxNum from the
 * bag count. The count buttons keep selectNum in range, and ComposeNowClick sends the request and
 * closes. Until Init finds an entry, fusionSysDB is null and composing does nothing.
 */
using UnityEngine;
using AllaNor;

public class ItemComposePanelView : CustomBehavior
{
    public Transform bg_tf;
    public Transform sourceItem_tf;
    public UILabel sourceItemName_lbl;
    public Transform targetItem_tf;
    public UILabel targetItemName_lbl;
    public GameObject subtract_go;
    public UILabel num_lbl;
    public GameObject add_go;
    public GameObject max_go;
    public UILabel costMoney_lbl;
    public UISprite costMoney_spr;
    public GameObject composeNow_go;

    /// <summary>
    /// How many merges the bag allows for the first item ingredient, by integer division: 7 in the
    /// bag at 3 each gives 2. It stays 0 when no item ingredient is found.
    /// </summary>
    private int maxNum;

    /// <summary>
    /// Count sent with the merge request. Init sets it to maxNum, so it can start at 0, and the
    /// buttons then keep it between 1 and maxNum.
    /// </summary>
    private int selectNum;

    /// <summary>
    /// Fusion entry matched in Init. While it is null, ComposeNowClick returns at once.
    /// </summary>
    private FusionSystemDB fusionSysDB;

    void Awake()
    {
        AddUIListeners();
        AddListeners();

        // The frame is shown through the message dispatcher rather than by a direct call, and has
        // a fixed 491x472 size.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(
            Global.GetTip("P&I_C_P&1"),
            bg_tf,
            ClickClose,
            PubBgPrefabType.BgType1,
            width:491,
            height:472);
        param.isBgShieldClosed = true;
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    #region 按键

    private void ClickClose()
    {
        PlaySound();
        UIManager.GetInstance().Close("itemcomposepanel");
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(subtract_go).onClick = SubtractClick;
        UIEventListener.Get(add_go).onClick = AddClick;
        UIEventListener.Get(max_go).onClick = MaxClick;
        UIEventListener.Get(composeNow_go).onClick = ComposeNowClick;
    }

    #endregion

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    public override void Init(System.Object param)
    {
        // A null param leaves the panel empty and fusionSysDB null.
        if (param == null)
        {
            return;
        }
        // The param must be a boxed int, or the unboxing cast throws.
        int mergeResultId = (int)param;
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mTypeID = mergeResultId;
        itemParam.mParent = targetItem_tf;
        Global.uiMsgReceive.CreatPubItem(itemParam);
        //获取物品定义数据
        itemdefDB itemDef = JsonDB.Get_itemdefDB(mergeResultId);
        if (itemDef != null)
        {
            targetItemName_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetHexColorByQuality(itemDef._quality),itemDef._name);
        }
        // The cost row is hidden first and shown again only if a resource ingredient is found
        // below.
        GameObjectExpand.AFHide(costMoney_lbl.gameObject);
        foreach (var endValue in JsonDB.FusionSystemDBDict.Values)
        {
            // Only the first matching entry is used, because the break at the end of this block
            // stops the search.
            if (endValue._mergeID == mergeResultId)
            {
                fusionSysDB = endValue;
                // An entry with no ingredients is kept, but maxNum stays 0, so composing only
                // shows an alert.
                if (endValue._consume.Length == 0)
                {
                    break;
                }
                for (int i = 0; i < endValue._consume.Length; i++)
                {
                    int consumeId = endValue._consume[i]._key;
                    int consumeNum = endValue._consume[i]._value;
                    // Resource ingredients go to the cost row. The sprite name holds the id, which
                    // ComposeNowClick reads back. A later resource overwrites an earlier one.
                    if (InterMsg.InterItemDef.IsResourcesItem(consumeId))
                    {
                        GameObjectExpand.AFShow(costMoney_lbl.gameObject);
                        costMoney_spr.spriteName = consumeId.ToString();
                        costMoney_lbl.text = consumeNum.ToString();
                        int itemNum = InterMsg.InterItemDef.GetItemNumInBag(consumeId);
                        // Enough in the bag gives the fixed colour (204,141,99). Too few gives the
                        // not-enough colour.
                        costMoney_lbl.color = itemNum >= consumeNum ? ColorFormatHelper.CreateColor(204,141,99,255) : ColorFormatHelper.GetEnoughColor(false);
                    }
                    else
                    {
                        UtilItemParam itemParam1 = new UtilItemParam();
                        itemParam1.mTypeID = consumeId;
                        itemParam1.mZipNum = consumeNum;
                        itemParam1.ShowNumInBag = true;
                        itemParam1.mParent = sourceItem_tf;
                        Global.uiMsgReceive.CreatPubItem(itemParam1);
                        //获取物品定义数据
                        itemdefDB itemDef1 = JsonDB.Get_itemdefDB(consumeId);
                        if (itemDef1 != null)
                        {
                            sourceItemName_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetHexColorByQuality(itemDef1._quality),itemDef1._name);
                        }
                        maxNum = InterMsg.InterItemDef.GetItemNumInBag(consumeId) / consumeNum;
                        selectNum = maxNum;
                        num_lbl.text = selectNum.ToString();
                        // Only the first item ingredient is shown. Any ingredient after it,
                        // resource or item, is not processed.
                        break;
                    }
                }
                break;
            }
        }
    }

    public void SubtractClick(GameObject go)
    {
        if (selectNum <= 1)
        {
            return;
        }
        selectNum--;
        num_lbl.text = selectNum.ToString();
    }

    public void AddClick(GameObject go)
    {
        if (selectNum >= maxNum)
        {
            return;
        }
        selectNum++;
        num_lbl.text = selectNum.ToString();
    }

    public void MaxClick(GameObject go)
    {
        selectNum = maxNum;
        num_lbl.text = selectNum.ToString();
    }

    public void ComposeNowClick(GameObject go)
    {
        if (fusionSysDB == null)
        {
            return;
        }
        // With zero possible merges, the alert names the resource if the bag holds less than the
        // label's cost. Otherwise it shows a general alert.
        if (maxNum == 0)
        {
            int costMoney = costMoney_lbl.text.AFToInt();
            int itemId = costMoney_spr.spriteName.AFToInt();
            int itemNum = InterMsg.InterItemDef.GetItemNumInBag(itemId);
            itemdefDB itemDef1 = JsonDB.Get_itemdefDB(itemId);
            if (itemDef1 != null && itemNum < costMoney)
            {
                Global.Alert(Global.GetTip("P&I_C_P&5", itemDef1._name));
                return;
            }
            Global.Alert(Global.GetTip("P&I_C_P&4"));
            return;
        }
        // The panel closes right after sending and does not wait for a reply.
        Global.mInterClient.MaterialSynthesis(fusionSysDB._type, fusionSysDB._id, selectNum);
        ClickClose();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
