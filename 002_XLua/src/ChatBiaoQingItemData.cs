/*
 * An emoji button whose Click wraps its sprite name as #name$ (sprite 12 gives #12$). It sends
 * that to the horn panel for type 1, the friend view for type 2 and the chat panel otherwise, and
 * records the type in FriendPanelView.selectType.
 */
using UnityEngine;
using AllaNor;

public class ChatBiaoQingItemData : MonoBehaviour {
    public UISprite mBiaoQing;
	public string IDName;
    private int type;

    public void InitType(int itemType) {
        this.type = itemType;
    }

    public void Click() {
        IDName = "#" + mBiaoQing.spriteName + "$";
        if (type == 1)
            MsgDispatch.SendMsg("ChatHornPanel_GetBiaoQingName", IDName);
        else if (type == 2)
            MsgDispatch.SendMsg("FriendData_GetBiaoQingName", IDName);
        else
            MsgDispatch.SendMsg("ChatPanel_GetBiaoQingName", IDName);
        FriendPanelView.selectType = type;
    }
}
