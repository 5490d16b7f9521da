/*
 * One row of the investment activity list. SetData stores the sub ID in the button's name, shows
 * the first reward, splits the description into name and amount, applies the state visuals and
 * sets the arrow by row index. BgClick reads the sub ID back from that name and sends a click
 * request for the investment activity.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GameActivity;


public class InvestItemData : MonoBehaviour
{
    public GameObject bg_go;          
    public GameObject arrow_go;       
    public GameObject end_go;         
    public UILabel money_lbl;              
    public UILabel name_lbl;
    public UIButton bg_btn;
    public Transform awardItem_tf;
    public GameObject redPoint_go;      

    public void BgClick()
    {
        C2S_ButtonClick quest = new C2S_ButtonClick();
        quest.nActType = (int)eActivityType.E_AT_INVEST_PANEl;
        // Relies on SetData having put the numeric sub ID in the name; int.Parse throws on any
        // non-numeric name.
        quest.nSubID = int.Parse(bg_btn.gameObject.name);
        Global.SendLuaMsg("GameActivity", (int)CommonActivityMsgID.MSG_FIND_ONCLICK, quest);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();     
    }

    public void SetData(NotifyRewardInfo info,int index)
    {
        bg_btn.name = info.changeInfo.nSubID.ToString();
        // Only the first reward is displayed.
        if (info.rewardList.Count > 0)
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = awardItem_tf;
            param.mTypeID = info.rewardList[0].nTypeid;
            param.mZipNum = info.rewardList[0].zipNum;
            Global.uiMsgReceive.CreatPubItem(param);
        }
        // The text is read as "name,amount": "A,100" gives name "A" and amount "100". Without a
        // comma the amount label keeps its previous text.
        var tempArray = info.despText.Split(',');
        name_lbl.text = tempArray[0];
        if (tempArray.Length > 1)
        {
            money_lbl.text = tempArray[1];
        }
        RefreshState(info.changeInfo);
        // The arrow shows for indices 1, 2, 3, 5 and 6, and hides for 0, 4 and 7 or above.
        if ((index == 4 || index > 0) && index < 4 || (index > 4 && index < 7))
        {
            GameObjectExpand.AFShow(arrow_go);
        }
        else
        {
            GameObjectExpand.AFHide(arrow_go);
        }
    }

    public void RefreshState(object param)
    {
        // With "as", any other type gives null, and the nState reads below then throw.
        var info = param as NotifyActivityChange;
        Global.SetGreyRecursively(bg_btn.gameObject, info.nState == (int)GameActivityIDStatus.ID_END);
        end_go.SetActive(info.nState == (int)GameActivityIDStatus.ID_END);
        redPoint_go.SetActive(info.nState == (int)GameActivityIDStatus.ID_CURRENT);
        end_go.SetActive(info.nState == (int)GameActivityIDStatus.ID_END);
        // Ended rows get no clicks because their collider is switched off.
        bg_btn.transform.GetComponent<BoxCollider>().enabled = !(info.nState == (int)GameActivityIDStatus.ID_END);
    }
}
