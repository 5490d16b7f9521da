/*
 * Shows one entry of a red packet's grab list: the first player in the entry's playerInfo supplies
 * the head icon and shortened name, and nMoney supplies the gold amount.
 */
using UnityEngine;
using System.Collections.Generic;

using InterMsg;


using AllaNor;

public class RobRedPacketItemView : MonoBehaviour
{
    public UISprite headIcon_spr;

    public UISprite goldIcon_spr;

    public UILabel goldNum_lbl ;

    public UILabel roleName_lbl ;

    public UIDragScrollView dragSv;

    private void AddUIListeners()
    {

    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {
    }
    
	/// <summary>
	/// data must be non-null with at least one playerInfo entry. Hooking the drag view to the list
	/// lets the player scroll the list by dragging this item.
	/// </summary>
	public void InitShowInfo(UIScrollView uIScrollView,RedPacket.sRedPacketSubInfo data=null)
	{
		dragSv.scrollView = uIScrollView;

        List<RedPacket.sRedPacketPlayerInfo> playerInfo_list = data.playerInfo;

        headIcon_spr.spriteName = Global.GetPlayerHeadIconName(playerInfo_list[0].nHeadIcon,playerInfo_list[0].nGender,playerInfo_list[0].nJob);

        roleName_lbl.text = StringHelper.GetShortName(playerInfo_list[0].strPlayerName);

        goldNum_lbl.text = data.nMoney.ToString();
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
