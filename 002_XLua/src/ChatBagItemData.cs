/*
 * Represents one bag item in a chat picker. InitType sets the mode, the count label and the scroll
 * view that drags on the icon move. Click packs the item's fields into a list and sends it to the
 * friend view in mode 1, or to the chat panel otherwise.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class ChatBagItemData : MonoBehaviour {
    public UITexture mIcon;
    public UISprite mIconBg;
    public UILabel numTxt;
    //道具全名
    [HideInInspector]
    public string mName;
    [HideInInspector]
    public int Id;
    [HideInInspector]
    public int Pos = int.MaxValue;
    [HideInInspector]
    public int mQuality;

    private float StartDragPosX = 0;
    private int mType = 0;

    private void OnDestroy() {
    }

    public void InitType(int type = 0, int num = 0,UIScrollView uIScroll = null) {
        mType = type;
        if (numTxt != null) {
            numTxt.text = num.ToString();
        }
        mIconBg.transform.GetComponent<UIDragScrollView>().scrollView = uIScroll;
    }

    public void Click() {
        // Receivers read this list by position: 0, name, Id, quality, then Pos, which stays
        // int.MaxValue unless it is assigned.
        List<object> param = new List<object>();
        param.Add(0);
        param.Add(mName);
        param.Add(Id);
        param.Add(mQuality);
        param.Add(Pos);
        if (mType == 1) {
            MsgDispatch.SendMsg("FriendData_GetIconName", param);
        } else {
            MsgDispatch.SendMsg("ChatPanel_GetIconName", param);
        }
    }
}
