/*
 * Shows one red packet option in a selectable list. InitShowInfo fills the icon, name, gold
 * amount, price tip and award icons from a player_red_packetDB row. RefreshMianJinState sets the
 * nReduceTimes count, which toggles the mianJin_go badge. Clicking the icon runs ClickSelf, which
 * checks level gates, and guild membership for type 1, before opening the send panel with that
 * count and the row. InitShowInfo must run before any click, because ClickSelf reads the row it
 * stores.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using InterMsg;


using AllaNor;

public class RedPacketSelectItemView : MonoBehaviour
{
    public GameObject mianJin_go;

	public UILabel mianJin_lbl;

    public UISprite goldIcon_spr;

    public UILabel goldNum_lbl;

    public UIGrid winItemList_grid;

    public UILabel redPacketName_lbl;

    public UITexture redPacketIcon_tex;

    public int redPacketNcfgId;

    /// <summary>
    /// Row stored by InitShowInfo; ShowWinItems and ClickSelf both read it.
    /// </summary>
    private player_red_packetDB curPlayerRedPacketDb;

    private RedPacket.SendRedPacketPanelNode selfData;

    /// <summary>
    /// Set by the last RefreshMianJinState call, or zero if that call got null; passed on as
    /// "MianJin" when the send panel opens.
    /// </summary>
    public int nReduceTimes;

    /// <summary>
    /// Reuses grid children as award slots. Every child is hidden and collected first, then award
    /// entry i shows and refills child i, so slots left over from an earlier, longer list stay
    /// hidden. Entries beyond the existing children are built through the BUILDPUBLICITEM message
    /// instead.
    /// </summary>
    private void ShowWinItems()
    {
        List<GameObject> showObjList = new List<GameObject>();

        for (int i = 0; i < winItemList_grid.transform.childCount; i++)
        {

            GameObject item = winItemList_grid.transform.GetChild(i).gameObject;

            GameObjectExpand.AFHide(item);

            showObjList.Add(item);
            
		}

		if (!string.IsNullOrEmpty(curPlayerRedPacketDb._giveAwards))
		{
            // Awards are "id;count" pairs joined by '|'; for example "1001;5|1002;1" gives two
            // entries: id 1001 with count 5, and id 1002 with count 1.
            string[] awardArr = curPlayerRedPacketDb._giveAwards.Split('|');

            for (int i = 0; i < awardArr.Length; i++)
            {
                string[] itemArr = awardArr[i].Split(';');

                int itemId; int itemCount;

                // An entry whose parts don't parse as ints is skipped, and child i, paired with it
                // by index, stays hidden.
                if (int.TryParse(itemArr[0], out itemId) && int.TryParse(itemArr[1], out itemCount))
                {
                    int showItemTypeId = itemId;

                    int showItemZipNum = itemCount;

                    UtilItemParam itemParam = new UtilItemParam();

                    itemParam.mParent = winItemList_grid.transform;

                    itemParam.mTypeID = showItemTypeId;

                    itemParam.mZipNum = showItemZipNum;

                    itemParam.mLocalScale = new Vector3(0.7f, 0.7f, 0.0f);
                    

                    // Spirit equipment also gets an InterItem with purify level 0 attached to the
                    // param.
                    if (InterItemDef.IsSpiritEquip(showItemTypeId))
                    {
                        InterItem interItem = new InterItem();

                        interItem.mTypeID = showItemTypeId;

                        interItem.mPurifyLevel = 0;

                        itemParam.mItem = interItem;
                    }

                    // The child index follows the award index, not the number of entries parsed so
                    // far.
                    if (i < showObjList.Count)
                    {
                        GameObjectExpand.AFShow(showObjList[i]);

                        PubItemView pubItemView = showObjList[i].transform.GetComponent<PubItemView>();

                        pubItemView.Create(itemParam);
                    }
                    else
                    {
                        //越界的就直接创建
                        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, true);
                    }
                }

            }
            //创建完毕
            winItemList_grid.Reposition() ;

        }


    }

    private void AddUIListeners()
    {
        UIEventListener.Get(redPacketIcon_tex.gameObject).onClick = ClickSelf;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {
    }

	// Use this for initialization
	void Start () {
        AddUIListeners();
    }

	/// <summary>
	/// Starts loading the icon from the row's _pic under the common texture path. It then hooks the
	/// icon's UIDragScrollView to the given list, so dragging on the icon scrolls the list. It
	/// stores the row before filling the labels and calling ShowWinItems, which reads the stored
	/// row.
	/// </summary>
	public void InitShowInfo(UIScrollView uIScrollView,player_red_packetDB playerRedPacketDb = null)
	{
        UITextureParam param = new UITextureParam(redPacketIcon_tex.gameObject);

        param.texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, playerRedPacketDb._pic);

        param.texture = redPacketIcon_tex;

        UITextureManager.Instance.LoadTexture(param, true);
        
		redPacketIcon_tex.transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
        
        curPlayerRedPacketDb = playerRedPacketDb;

        redPacketNcfgId = curPlayerRedPacketDb._id;

		mianJin_lbl.text = Global.GetTip("RedPacketSI_PriceTip", curPlayerRedPacketDb._reductMoney);

		redPacketName_lbl.text = curPlayerRedPacketDb._name;

		goldNum_lbl.text = curPlayerRedPacketDb._money.ToString();

		ShowWinItems();
	}


    

    public void RefreshMianJinState(RedPacket.SendRedPacketPanelNode redPacketData=null)
    {
        selfData = redPacketData;

        if (selfData != null)
        {
            nReduceTimes = selfData.nReduceTimes;

            LoggerHelper.Debug("红包系统==免金次数==" + nReduceTimes);

        }
        else
        {
            nReduceTimes = 0;
        }

        // The badge shows only for a positive count: 2 shows it, 0 hides it.
        mianJin_go.SetActive(nReduceTimes > 0);
    }
	
	/// <summary>
	/// Every click first checks the player level against system-open entry 1325 and stops with an
	/// alert if it is too low. Type 1 packets then need entry 132501's level and guild membership;
	/// every other type needs entry 132502's level.
	/// </summary>
	private void ClickSelf(GameObject go)
	{
		system_openDB openData = (system_openDB)(JsonDB.Get_system_openDB(1325));

		if (Global.mInterClient.mMainCharacter.mLevel < openData._t_level_active)
		{
			Global.Alert(Global.GetTip("RedpacketMainPanel_Tip_2", openData._t_level_active, curPlayerRedPacketDb._title),false);
			return;
		}

		if (curPlayerRedPacketDb._type == 1)
		{
			system_openDB openDataT = (system_openDB)(JsonDB.Get_system_openDB(132501));
			if (Global.mInterClient.mMainCharacter.mLevel < openDataT._t_level_active)
			{
				Global.Alert(Global.GetTip("RedpacketMainPanel_Tip_2", openDataT._t_level_active, curPlayerRedPacketDb._title),false);
				return;
			}
            //判断是否有公会，没有则不能发
            if (!GuildUtil.IsInGuild())
            {
                Global.Alert(Global.GetTip("RedpacketMainPanel_Tip_1"),false);
                return;
            }

			// Both branches pass the same two keys to the send panel; only the gates before them
			// differ.
			Dictionary<string, object> param = new Dictionary<string, object>();

            param.Add("MianJin", nReduceTimes);

			param.Add("Data", curPlayerRedPacketDb);

			UIManager.GetInstance().Open("sendredpacketpanel",param,1000);
		}
		else
		{
			system_openDB openDataD = (system_openDB)(JsonDB.Get_system_openDB(132502));
			if (Global.mInterClient.mMainCharacter.mLevel < openDataD._t_level_active)
			{
				Global.Alert(Global.GetTip("RedpacketMainPanel_Tip_2", openDataD._t_level_active, curPlayerRedPacketDb._title),false);
				return;
			}

			Dictionary<string, object> param = new Dictionary<string, object>();

			param.Add("MianJin", nReduceTimes);

			param.Add("Data", curPlayerRedPacketDb);

			UIManager.GetInstance().Open("sendredpacketpanel",param,1000);
		}
	}

	public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
