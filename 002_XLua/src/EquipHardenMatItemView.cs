/*
 * Shows one hardening material with its bag count and turns a held press into a long press that
 * opens its item tips. Outside callers set press, drag and release, and Update times them. A click
 * dispatches this view as the selected material.
 */
using UnityEngine;

public class EquipHardenMatItemView : MonoBehaviour
{
    private PubItemView pubItemView;
    private bool isShowTips;
    private bool isPress;
    private float pressTime;
    private bool isDrag;
    private int itemId;

    public int ItemId
    {
        get
        {
            return itemId;
        }
    }

    private void AddUIListeners()
    {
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
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Time builds up only while pressed, not dragging and not yet shown. Once it reaches 1 second,
    /// the tips open a single time, and ItemRelease rearms them. Any other state resets the timer.
    /// </summary>
    private void Update()
    {
        if (isPress && !isShowTips && !isDrag)
        {
            if (pressTime >= 1f)
            {
                isShowTips = true;
                if (pubItemView != null)
                {
                    pubItemView.On_Click();
                }
            }
            else
            {
                pressTime += Time.deltaTime;
            }
        }
        else
        {
            pressTime = 0f;
        }
    }

    public void InitData(UtilEquipHardenConsumeParam dataParam)
    {
        itemId = dataParam.id;
        RefreshItemNum();
    }

    /// <summary>
    /// Builds display params with the current bag count. The first call creates the item view, and
    /// later calls rebuild the same one. An id of 0 or less changes nothing.
    /// </summary>
    public void RefreshItemNum()
    {
        if (itemId <= 0)
        {
            return;
        }
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mTypeID = itemId;
        itemParam.mZipNum = InterMsg.InterItemDef.GetItemNumInBag(itemId);
        itemParam.mParent = transform;
        itemParam.CanClick = false;
        itemParam.mAlwaysShowNum = true;
        if (pubItemView == null)
        {
            pubItemView = Global.uiMsgReceive.CreatPubItem(itemParam);
            return;
        }
        pubItemView.Create(itemParam);
    }

    public void ItemPress()
    {
        isPress = true;
    }

    public void ItemRelease()
    {
        isPress = false;
        isShowTips = false;
        isDrag = false;
    }

    public void ItemDrag()
    {
        isDrag = true;
    }

    public void ItemClick()
    {
        AllaNor.MsgDispatch.SendMsg("EquipUpgradeViewData_EquipHardenSelectMat", this, true);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
