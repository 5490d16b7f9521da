/*
 * Acts as one selectable tab button. It shows an activity node's name and red dot. On click it
 * switches itself to the selected look and broadcasts itself on "GuildBtn_Click" so a listener can
 * react to the selection.
 */
using UnityEngine;
using AllaNor;

public class guildBtnData : CustomBehavior
{
    string SelectBgStr = "btn_tjhfxzb";
    string UnSelectBgStr = "btn_tjhfwxzb";

    public UILabel nameLabel;
    public GameObject redPoint;

    [HideInInspector]
    public int mId = 0;
    #region

    private void Start()
    {
        UIEventListener.Get(gameObject).onClick = OnClickItem;
    }

    public void SetData(GameActivity2.GuildPrivilegeActListNode data)
    {            
        // Rewrites the label only when the activity type changes; the red dot is refreshed on
        // every call.
        if (mId != data.nActType)
        {
            mId = data.nActType;
            nameLabel.text = data.sActName;
        }
        redPoint.SetActive(data.nRedPoint == 1);
    }

    public void OnClickItem(object param)
    {
        // A click on a button already showing the selected sprite does nothing, so no repeat
        // message is sent.
        if (GetComponent<UISprite>().spriteName == SelectBgStr) { return; }
        ButtonSelect();
        MsgDispatch.SendMsg("GuildBtn_Click",this, false);
        
    }

    public void ButtonSelect()
    {
        GetComponent<UISprite>().spriteName = SelectBgStr;
        GetComponent<UISprite>().MakePixelPerfect();
        nameLabel.effectColor = ColorFormatHelper.CreateColor(182, 92, 31, 255);
        // Selected buttons are resized to 105 by 105 and unselected ones to 85 by 85, after
        // MakePixelPerfect has applied the sprite's native size.
        this.GetComponent<UISprite>().SetDimensions(105, 105);
    }

    public void ButtonUnselect()
    {
        GetComponent<UISprite>().spriteName = UnSelectBgStr;
        GetComponent<UISprite>().MakePixelPerfect();
        nameLabel.effectColor = ColorFormatHelper.CreateColor(104, 61, 32, 255);
        this.GetComponent<UISprite>().SetDimensions(85, 85);
    }

    #endregion
}
