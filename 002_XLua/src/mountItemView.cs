/*
 * Shows one usable mount item with its bag count and the exp it adds, and sends a use message when
 * clicked. SetInfo parses the data string and calls SetUI, which either refreshes the existing
 * child item view or asks for a new one.
 */
using UnityEngine;
using AllaNor;

public class mountItemView : MonoBehaviour {

    public UILabel addExp_lbl;

    public Transform item_tf;

    public GameObject bg_go;

    [HideInInspector]
    public UtilItemParam itemParam;

    private int itemId;
    private int addExp;

    public void OnUseBtn()
    {
        // With none in the bag, a click only plays the sound and no message is sent.
        if (InterMsg.InterItemDef.GetItemNumInBag(itemParam.mTypeID) > 0)
        AllaNor.MsgDispatch.SendMsg("MountBase_ClickUseItem", itemParam);
    }

    private void SetUI()
    {
        itemParam = new UtilItemParam();
        itemParam.mParent = item_tf;
        itemParam.mLocalScale = Vector3.one;
        itemParam.mLocalPos = Vector3.zero;
        itemParam.mTypeID = itemId;
        itemParam.showText = InterMsg.InterItemDef.GetItemNumInBag(itemParam.mTypeID).ToString();
        itemParam.freshNum = true;
        itemParam.ShowNumInBag = true;
        itemParam.mAlwaysShowNum = true;
        itemParam.IsFreshGrey = true;
        // Both flags are true exactly when the bag holds none of the item.
        itemParam.IsSetGrey = InterMsg.InterItemDef.GetItemNumInBag(itemParam.mTypeID) <= 0 ? true : false;
        itemParam.CanClick = InterMsg.InterItemDef.GetItemNumInBag(itemParam.mTypeID) <= 0 ? true : false;
        // A child already under item_tf is reused, so repeated SetInfo calls do not stack item
        // views.
        if (item_tf.childCount > 0)
        {
            item_tf.GetChild(0).GetComponent<PubItemView>().Create(itemParam);
            // The exp label is set before this early return, so a refresh shows the new value.
            addExp_lbl.text = StringHelper.BuildString("+", addExp);
            return;
        }
        else
            Global.uiMsgReceive.CreatPubItem(itemParam);

        addExp_lbl.text = StringHelper.BuildString("+", addExp);
    }

    void AddUIListeners()
    {
        UIEventListener.Get(bg_go).onClick = BgClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    public void SetInfo(string str)
    {
        // Expects "id;exp", so "1001;50" gives item 1001 and a label of +50; fewer than two fields
        // or non-numeric parts throw.
        string[] strArr = str.Split(';');
        itemId = int.Parse(strArr[0]);
        addExp = int.Parse(strArr[1]);
        SetUI();
    }

    private void Awake()
    {
        AddUIListeners();
    }

    public void BgClick(GameObject go)
    {
        PlaySound();

        OnUseBtn();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();

    }
}
