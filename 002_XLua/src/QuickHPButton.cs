/*
 * Drives a quick-use HP potion button. Init gathers every item definition whose sub-type is HP and
 * picks one to show. A click or the HP hotkey uses one from the bag and starts a real-time
 * cooldown sweep. An expandable list of all HP items lets the player choose another, and each
 * entry calls back into SelectItemID, which also collapses the list. Listeners are added in
 * OnEnable and removed in OnDisable, and Init reruns on each enable, so the selection is rebuilt
 * whenever the button becomes active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class QuickHPButton : MonoBehaviour
{
    public UISprite spriteCD;
    public UITexture textureIcon;
    public UILabel labelNumber;
    public Transform btnMore;
    public GameObject objMoreContent;
    public QuickHPMoreItem moreItemPrefab;
    public UIGrid itemGrid;

    /// <summary>
    /// These are the HP item IDs, sorted by VALUE in descending order in Init; BuildItems creates
    /// one list entry per ID in this order.
    /// </summary>
    private int[] itemIDs;
    private InterMsg.InterItemDef itemDef;
    /// <summary>
    /// This is the bag count of the selected item. Zero makes a click open the list instead of
    /// using an item.
    /// </summary>
    private int number = 0;

    private bool mCDBegin = false;
    private float mCDTime = 0;
    private float mCurCDTime = 0;
    private float mOpenTime = 10.0f;

    void OnEnable()
    {
        MsgDispatch.AddListener(1000003, OnItemChange);
        MsgDispatch.AddListener(LocalMsgType.VMHotkey_Click, OnVMHotkeyClick);
        Init();
    }

    void OnDisable()
    {
        MsgDispatch.RemoveListener(1000003, OnItemChange);
        MsgDispatch.RemoveListener(LocalMsgType.VMHotkey_Click, OnVMHotkeyClick);
    }

    private void Init()
    {
        itemIDs = CollectHpItemID();
        //如果有药就选中药
        bool isHaveHP = false;
        if (itemIDs.Length > 0)
        {
            // The comparer compares s2 to s1, so the sort is descending: an item with VALUE 500
            // comes before one with 200.
            Array.Sort(itemIDs, (s1, s2) =>
            {
                return Global.GetBasicAttributeValue(s2, (int)InterMsg.ItemBasicCol.VALUE).CompareTo(
                    Global.GetBasicAttributeValue(s1, (int)InterMsg.ItemBasicCol.VALUE));
            });
            // The loop does not stop at a match, so each in-stock item is selected in turn, and
            // the last in-stock one in sorted order stays selected.
            for (int i = 0; i < itemIDs.Length; ++i)
            {
                if (InterMsg.InterItemDef.GetItemNumInBag(itemIDs[i]) > 0)
                {
                    isHaveHP = true;
                    SelectItemID(itemIDs[i]);
                }
            }

            // With nothing in stock, the highest-VALUE item is shown so the button still has an
            // icon, and its count reads 0 in red.
            if (!isHaveHP)
            {
                SelectItemID(itemIDs[0]);
            }
        }
    }

    void Update()
    {
        if (mCDBegin)
        {
            // Unscaled time counts cooldown in real time regardless of slow-motion.
            mCurCDTime += Time.unscaledDeltaTime;
            // The fill ratio is elapsed time over total time. For example, 1.5 s into a 3 s
            // cooldown gives 0.5, and reaching 1 clears the sweep and ends the cooldown.
            SetCDFillAmount(mCurCDTime / mCDTime);
            if (spriteCD.fillAmount >= 1)
            {
                SetCDFillAmount(0f);
                mCDBegin = false;
            }
        }

        // While the list is open, a scaled-time countdown hides it after mOpenTime seconds and
        // then resets the countdown to 10.
        if (objMoreContent.activeSelf)
        {
            mOpenTime -= Time.deltaTime;
            if (mOpenTime <= 0)
            {
                mOpenTime = 10;
                HideMoreContent();
            }
        }
    }

    public void SelectItemID(int itemID)
    {
        // Selecting clears the sweep image, but a running cooldown keeps going because mCDBegin is
        // left as it is.
        itemDef = InterClient.mItemDesp2[itemID];
        HideMoreContent();
        LoadIcon();
        RefreshNumber();
        SetCDFillAmount(0);
    }

    private void OnVMHotkeyClick(object param)
    {
        if (QuickUseKey.HPKey == (QuickUseKey)param)
        {
            OnButtonClick();
        }
    }

    /// <summary>
    /// The checks run in order: running cooldown, empty stack (opens the list), no selection, item
    /// not in bag, full HP, dead, then map restriction. One item is used and the cooldown starts
    /// only if every check passes.
    /// </summary>
    public void OnButtonClick()
    {
        if (mCDBegin)
        {
            Global.Alert(Global.GetTip("Q_HPB_11432"));
            return;
        }

        if (number == 0)
        {
            OnMore();
            return;
        }

        if (itemDef == null)
        {
            return;
        }

        InterMsg.InterItem item = ItemUtil.GetItemInBag(itemDef._DB._item_id);
        if (item == null)
        {
            return;
        }

        if (Global.mInterClient.mMainCharacter.mHp >= Global.mInterClient.mMainCharacter.mMaxHp)
        {
            Global.Alert(Global.GetTip("Q_HPB_11433"));
            return;
        }

        if (Global.mInterClient.mMainCharacter.mHp <= 0)
        {
            Global.Alert(Global.GetTip("TIP_USE_ITEM_REBORN_ALERT"));
            return;
        }

        // The map's _di field is a '|'-separated list of item type IDs. For example, "101|205"
        // blocks an item whose mTypeID is 205.
        var currMapDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (currMapDB != null && !string.IsNullOrEmpty(currMapDB._di))
        {
            var dis = currMapDB._di.Split('|');
            foreach (var di in dis)
            {
                if (di.Equals(item.mTypeID.ToString()))
                {
                    Global.Alert(Global.GetTip("TIP_USE_ITEM_MAPALERT", itemDef._DB._name));
                    return;
                }
            }
        }

        ItemUser.UseItem(item, 1, 1);
        // The CD attribute is divided by 1000 to give the seconds that Update counts, so 5000
        // gives a 5-second cooldown.
        BeginCD(Global.GetBasicAttributeValue(itemDef._DB._item_id, (int)InterMsg.ItemBasicCol.CD) / 1000.0f);
    }

    /// <summary>
    /// 更多补血药品
    /// </summary>
    public void OnMore()
    {
        // The arrow's rotation records the list state: ShowMoreContent sets z to 180 and
        // HideMoreContent sets it back to 0.
        if (btnMore.localEulerAngles.z == 0)
        {
            ShowMoreContent();
        }
        else
        {
            HideMoreContent();
        }
    }

    /// <summary>
    /// 收集补血药ID
    /// </summary>
    private int[] CollectHpItemID()
    {
        List<int> ids = new List<int>();
        foreach (KeyValuePair<int, InterMsg.InterItemDef> item in InterClient.mItemDesp2)
        {
            InterMsg.InterItemDef inter = item.Value;
            if (inter._DB._sub_type == (int)ItemDB._sub_type.HP)
            {
                ids.Add(inter._DB._item_id);
            }
        }

        return ids.ToArray();
    }

    /// <summary>
    /// 物品有变化
    /// </summary>
    private void OnItemChange(object param)
    {
        // Changes are ignored until entering the game is over, for messages flagged clientmsg 1,
        // and for positions outside the bag.
        if (!Global.mInterClient.isEnterGameOver)
        {
            return;
        }

        // The payload must be a Dictionary<string, int> with "clientmsg" and "position" keys, or
        // the cast or the lookup throws.
        Dictionary<string, int> para = (Dictionary<string, int>)param;
        if (para["clientmsg"] == 1)
        {
            return;
        }

        if (!EquipUtil.IsItemInBag(para["position"]))
        {
            return;
        }

        RefreshNumber();
    }

    /// <summary>
    /// 显示更多补药
    /// </summary>
    private void ShowMoreContent()
    {
        GameObjectExpand.AFShow(objMoreContent);
        TransformExpand.AFSetEulerAnglesZ(btnMore, 180);
        TransformExpand.AFSetY(btnMore, 167);
        StartCoroutine(BuildItems());
    }

    /// <summary>
    /// 隐藏更多补药
    /// </summary>
    private void HideMoreContent()
    {
        GameObjectExpand.AFHide(objMoreContent);
        TransformExpand.AFSetEulerAnglesZ(btnMore, 0);
        TransformExpand.AFSetY(btnMore, 44);
    }

    /// <summary>
    /// 构造补药项
    /// </summary>
    private IEnumerator BuildItems()
    {
        NGUITools.DestroyChildren(itemGrid.transform);
        // Waiting one frame after clearing lets the removed entries be gone before the grid
        // repositions the new ones.
        yield return null;
        foreach (var hp in itemIDs)
        {
            MakeItem().Init(hp, this);
        }

        itemGrid.Reposition();
    }

    /// <summary>
    /// 创建物品项
    /// </summary>
    private QuickHPMoreItem MakeItem()
    {
        QuickHPMoreItem suitItem = Instantiate(moreItemPrefab);
        suitItem.transform.parent = itemGrid.transform;
        TransformExpand.AFReset(suitItem.transform);
        GameObjectExpand.AFShow(suitItem.gameObject);
        return suitItem;
    }

    /// <summary>
    /// 加载icon
    /// </summary>
    private void LoadIcon()
    {
        UITextureParam param = new UITextureParam(textureIcon.gameObject);
        param.texturePath = AssetsManager.data_GoodIconPath + itemDef._DB._icon_id;
        param.texture = textureIcon;
        UITextureManager.Instance.LoadTexture(param, true);
    }

    /// <summary>
    /// 刷新数量
    /// </summary>
    private void RefreshNumber()
    {
        if (itemDef != null && itemDef._DB != null)
        {
            number = InterMsg.InterItemDef.GetItemNumInBag(itemDef._DB._item_id);
        }
        else
        {
            number = 0;
        }

        // These are NGUI colour tags: the count shows white when in stock and red at zero, for
        // example "[FF0000]0[-]", where [-] closes the colour.
        string color = (number > 0 ? "[FFFFFF]" : "[FF0000]");

        labelNumber.text =
            color + number.ToString() + "[-]";
    }

    /// <summary>
    /// 开启CD
    /// </summary>
    public void BeginCD(float CDTime)
    {
        // 刷新CD时间
        SetCDFillAmount(0f);
        // Restarting resets the elapsed time, so a call during a cooldown starts a fresh one of
        // the new length.
        mCDTime = CDTime;
        mCDBegin = true;
        mCurCDTime = 0;
    }

    /// <summary>
    /// 设置Cd
    /// </summary>
    private void SetCDFillAmount(float value)
    {
        spriteCD.fillAmount = value;
    }
}
