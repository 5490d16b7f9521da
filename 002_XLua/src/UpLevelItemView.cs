/*
 * Shows one selectable upgrade material. SetInfo stores the item id and builds the item icon under
 * item_tf. On later calls it rebuilds the existing icon instead of creating a new one. Clicking
 * runs a bag quantity check for one unit and then broadcasts this view.
 */
using UnityEngine;

public class UpLevelItemView : MonoBehaviour
{
    [HideInInspector]
    public GameObject select_go;
    [HideInInspector]
    public Transform item_tf;

    public int itemId;

    PubItemView pubItem;

    private void AddUIListeners()
    {

    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void SetInfo(int _id)
    {
        itemId = _id;

        CreateItem();
    }

    void CreateItem()
    {
        UtilItemParam param = new UtilItemParam();
        param.ShowNumInBag = true;
        param.mAlwaysShowNum = true;
        param.mParent = item_tf;
        param.mTypeID = itemId;
        param.freshNum = true;
        param.CanClick = false;

        // The PubItemView is kept between SetInfo calls, so repeated calls refresh one icon rather
        // than stacking new ones under item_tf.
        if (pubItem != null)
        {
            pubItem.Create(param);
        }
        else
        {
            pubItem = Global.uiMsgReceive.CreatPubItem(param);
        }
    }

    public void IsSelect(bool _isSelect)
    {
        select_go.SetActive(_isSelect);
    }

    public void ClickUpLevelItem()
    {
        // The click message below is sent whatever this check reports.
        CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(itemId, 1);

        AllaNor.MsgDispatch.SendMsg("UpLevelItemView_ClickItem", this);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
