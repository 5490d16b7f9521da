/*
 * Shows one reward row on the panel's reward tab and lets the player claim it. SetData caches the
 * node, fills the title and reward icons, and sets the button from nState. GoClick reads that
 * cached state, so it must follow a SetData call. State 0 shows a tip and state 1 sends claim
 * request 954. The reply returns through the panel, which calls SetData again with the new state.
 */
using GameActivity2;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class SocialRewardItemData : MonoBehaviour
{

    public GameObject redPoint_go;
    public GameObject finish_go;
    public UILabel title_lbl;
    public UIButton go_btn;
    public UILabel btnName_lbl;
    public UIScrollView reward_sv;
    public UIGrid reward_grid;
    private int LinkId;
    private GameActivity2.SocialTalentAwardNode data;
    public int mID;

    public void GoClick()
    {
        switch (data.nState)
        {
            case 0:
                Global.Alert(Global.GetTip("SCORE_TIP"), false);
                break;
            case 1:
                C_S_SocialTalentGetAwards msg = new C_S_SocialTalentGetAwards();
                msg.nId = data.nId;
                Global.SendLuaMsg<C_S_SocialTalentGetAwards>("GameActivity", 954, msg);
                break;
            default:
                break;
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void SetData(object param)
    {
        // A null argument leaves the row unchanged and keeps the previous data.
        if (param != null)
        {
            data = param as SocialTalentAwardNode;
            title_lbl.text = data.sDesc;
            SetAward(Global.ParseAwardMsg(data.awards));
            SetBtnState();            
        }
    }

    void SetAward(List<CommonAwardInfo> awardList)
    {
        // Clears the old icons so a reused row doesn't stack rewards from earlier data.
        NGUITools.DestroyChildren(reward_grid.transform);
        for (int i = 0; i < awardList.Count; i++)
        {
            UtilItemParam itemParam = new UtilItemParam();
            itemParam.mParent = reward_grid.transform;
            itemParam.mTypeID = awardList[i].typeId;
            // A count of zero or less leaves mZipNum at its default.
            if (awardList[i].num > 0)
            {
                itemParam.mZipNum = awardList[i].num;
            }
            Global.uiMsgReceive.CreatPubItem(itemParam);
        }
        reward_grid.repositionNow = true;
    }

    private void SetBtnState()
    {
        string content = "";
        go_btn.GetComponent<BoxCollider>().enabled = true;
        switch (data.nState)
        {
            case 0:
                content = Global.GetTip("BTN_TYPE_1");
                break;
            case 1:
                content = Global.GetTip("BTN_TYPE_1");
                break;
            case 2:
                content = Global.GetTip("BTN_TYPE_2");                
                // Finished rows disable the collider. It is enabled again at the start of this
                // method, so a reused row with another state stays clickable.
                go_btn.GetComponent<BoxCollider>().enabled = false;
                break;
            default:
                break;
        }
        // Only state 0 greys the button. State 1 also shows the red point, and state 2 hides the
        // button and shows the finish marker.
        Global.SetGrey(go_btn.GetComponent<UISprite>(), btnName_lbl, data.nState==0, false, UILabel.Effect.None);
        redPoint_go.SetActive(data.nState == 1);        
        finish_go.SetActive(data.nState==2);
        go_btn.gameObject.SetActive(!(data.nState == 2));
        btnName_lbl.text = content; 
    }
}
