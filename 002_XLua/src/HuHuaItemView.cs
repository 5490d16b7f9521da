/*
 * Fills one row of a ranking list from a dictionary of player values and handles the row's two
 * buttons. Awake wires the click handlers. Init then stores the rank, a mapped item type, the row
 * dictionary and the owning FlowerPanelView, and calls FreshItem to paint the row. FreshItem and
 * both click handlers read the shared dic and itemType fields, so Init must run before a click
 * arrives. Item type 1 gets add-friend labels and sends an add-friend message, while item type 0
 * gets flower labels and opens a detail panel for the player.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;


public class HuHuaItemView : MonoBehaviour
{
    public UISprite noIcon_spr;
    public GameObject jilu_go;
    public UISprite honorIcon_spr;
    public UISprite countryIcon_spr;
    public UISprite roleIcon_spr;
    public GameObject addFriend_go;
    public UISprite addFriend_spr;
    public UILabel addFriend_lbl;
    public UILabel rankingNum_lbl;
    public UILabel charmNum_lbl;
    public UISprite charmBg_spr;
    public UILabel flowerNum_lbl;
    public UISprite flowerBg_spr;
    public UILabel roleName_lbl;
    public UISprite itemBg_spr;
    /// <summary>
    /// Init maps the incoming code to 0 or 1; any other incoming code leaves the previous value,
    /// which starts at 0.
    /// </summary>
    public int itemType;
    /// <summary>
    /// One-based rank: ranks 1 to 3 get an honor badge, and ranks up to 4 get their number written
    /// out in the rank label.
    /// </summary>
    public int itemRankNum = -1;

    /// <summary>
    /// Row data keyed by strings such as DDRoleID, DDName and DDHeadId; values are read through
    /// ToString, so each one that is read must be present and non-null.
    /// </summary>
    public Dictionary<object, object> dic;

    public string FistBg="";

    public string FistcharmBg = "";
    public string bgname = "";
    public string bgNameChar = "";
    /// <summary>
    /// Sprite name for the button on add-friend rows; flowersName plays the same role on flower
    /// rows.
    /// </summary>
    public string addFriend = "";
    public string flowersName = "";
    public FlowerPanelView panelData;

    void Awake()
    {
        // Handlers are attached once here, so later Init calls only swap the data they read.
        AddUIListeners();
        AddListeners();

    }

    private void AddUIListeners()
    {
        UIEventListener.Get(jilu_go).onClick = JiluClick;
        UIEventListener.Get(addFriend_go).onClick = AddFriendClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    public void Init(int rank, int itemType, Dictionary<object, object> dic, FlowerPanelView panelView)
    {
        this.itemRankNum = rank;
        // Codes other than 125 and 127 fall through and keep the current itemType.
        if (itemType == 125)
        {
            this.itemType=0;
        }
        else if (itemType == 127)
        {
            this.itemType=1;
        }
        this.panelData = panelView;
        this.dic = dic;
        FreshItem();
    }

    #region 点击事件
    public void FreshItem()
    {
        // Ranks 4 and above hide the badge, and for them GetHonorIconStr also returns an empty
        // name.
        honorIcon_spr.gameObject.SetActive(itemRankNum<=3?true:false);
        honorIcon_spr.spriteName = GetHonorIconStr(itemRankNum);
        if (itemType == 1)
        {
            // For example, rank 2 formats PaiHang_28 with "二"; ranks above 4 use a tip with no
            // number.
            if (itemRankNum <= 4)
            {
                rankingNum_lbl.text = Global.GetTip("PaiHang_28", NumberToChinese(itemRankNum));
                addFriend_spr.spriteName = addFriend;
                addFriend_lbl.text = Global.GetTip("F_add_friend");
            }
            else
            {
                rankingNum_lbl.text = Global.GetTip("PaiHang_27");
                addFriend_spr.spriteName = addFriend;
                addFriend_lbl.text = Global.GetTip("F_add_friend");
            }
        }
        else if (itemType == 0)
        {
            if (itemRankNum <= 4)
            {
                rankingNum_lbl.text = Global.GetTip("PaiHang_26", NumberToChinese(itemRankNum));
                addFriend_spr.spriteName = flowersName;
                addFriend_lbl.text = Global.GetTip("PaiHang_24");
            }
            else
            {
                rankingNum_lbl.text = Global.GetTip("PaiHang_25");
                addFriend_spr.spriteName = flowersName;
                addFriend_lbl.text = Global.GetTip("PaiHang_24");
            }
        }
        // Runs after the sprite name is set, so the button takes the native size of whichever
        // sprite was chosen.
        addFriend_spr.MakePixelPerfect();
        // An empty head id shows the placeholder icon; otherwise head id, gender and job must all
        // parse as integers or int.Parse throws.
        if (dic["DDHeadId"].ToString() == "")
        {
            roleIcon_spr.gameObject.SetActive(false);
            noIcon_spr.gameObject.SetActive(true);
        }
        else
        {
            roleIcon_spr.gameObject.SetActive(true);
            noIcon_spr.gameObject.SetActive(false);
            roleIcon_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()), int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()));
        }
        // Country 0 clears the flag sprite; any other id is resolved through GetCountryIcon.
        if (int.Parse(dic["country"].ToString()) == 0)
        {
            countryIcon_spr.spriteName = "";
        }
        else
        {
            countryIcon_spr.spriteName = GetCountryIcon(int.Parse(dic["country"].ToString()));
        }
        if (dic["DDName"].ToString() == "")
        {
            roleName_lbl.text = Global.GetTip("PaiHang_23");
        }
        else
        {
            roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
        }

        // Empty charm or flower values display as "0"; other values are shown as the stored text
        // without formatting.
        if (dic["DDCharm"].ToString() == "")
        {
            charmNum_lbl.text = "0";
        }
        else
        {
            charmNum_lbl.text = dic["DDCharm"].ToString();
        }

        if (dic["DDParam"].ToString() == "")
        {
            flowerNum_lbl.text = "0";
        }
        else
        {
            flowerNum_lbl.text = dic["DDParam"].ToString();
        }
    }


    public string GetCountryIcon(int countryId)
    {
        return Global.GetCountryIconName1(countryId);
    }


    /// <summary>
    /// Maps ranks 1, 2 and 3 to the three badge sprite names and every other rank to an empty name.
    /// </summary>
    public string GetHonorIconStr(int _num)
    {
        string _string = "";
        switch (_num)
        {
            case 1:
                _string = "img_phb_dymicon";
                break;
            case 2:
                _string = "img_phb_demicon";
                break;
            case 3:
                _string = "img_phb_dsmicon";
                break;
            default:
                _string = "";
                break;
        }
        return _string;
    }

    /// <summary>
    /// Converts a non-negative integer to Chinese numerals by taking the leading digit, appending
    /// the place unit chosen by the digit count, and recursing on the remaining digits. Example: 12
    /// first gives "一", length 2 turns it into "十", then the recursion on "2" adds "二" for "十二".
    /// For 20, the recursion on "0" returns an empty string, giving "二十".
    /// </summary>
    public string NumberToChinese(int number)
    {
        string result = string.Empty;
        string strNum = number.ToString();
        string strFirstNum = strNum.Substring(0, 1);
        switch (strFirstNum)
        {
            case "1":
                result = "一";
                break;
            case "2":
                result = "二";
                break;
            case "3":
                result = "三";
                break;
            case "4":
                result = "四";
                break;
            case "5":
                result = "五";
                break;
            case "6":
                result = "六";
                break;
            case "7":
                result = "七";
                break;
            case "8":
                result = "八";
                break;
            case "9":
                result = "九";
                break;
            // Zero, and any non-digit leading character, maps to 零 here.
            default:
                result = "零";
                break;
        }
        if (strNum.Length > 1)
        {
            switch (strNum.Length)
            {
                case 2:
                    if (result.Equals("一"))
                    {
                        result = "十";
                    }
                    else
                    {
                        result = result + "十";
                    }
                    break;
                case 3:
                case 7:
                    result = result + "百";
                    break;
                case 4:
                    result = result + "千";
                    break;
                case 5:
                    result = result + "万";
                    break;
                case 6:
                    result = result + "十";
                    break;
                default:
                    break;
            }
            // Substring drops the leading digit and int.Parse then drops leading zeros, so 105
            // becomes "一百" followed by the result for 5, "五".
            result += NumberToChinese(int.Parse(strNum.Substring(1, strNum.Length - 1)));
        }
        else
        {
            // A lone 0 yields an empty string, so a trailing zero such as the one in 20 adds
            // nothing.
            if (result.Equals("零"))
            {
                result = "";
            }
            else
            {
                result = result + "";
            }
        }

        return result;
    }

    /// <summary>
    /// Opens the record panel for this row. When the row has a DDRoleID that is empty or "0", it
    /// alerts instead, with the tip chosen by the panel's panelType. A row without that key still
    /// goes to the record panel.
    /// </summary>
    public void JiluClick(GameObject go)
    {
        if (dic.ContainsKey("DDRoleID"))
        {
            if (string.IsNullOrEmpty(dic["DDRoleID"].ToString()) || string.Equals(dic["DDRoleID"].ToString(), "0"))
            {
                if (panelData.panelType == 0)
                {
                    Global.Alert(Global.GetTip("Ranking_FlowerTip_2"));
                }
                else
                {
                    Global.Alert(Global.GetTip("Ranking_FlowerTip_1"));
                }

                return;
            }
        }
        panelData.ShowRecordPanel(dic);
    }

    public void AddFriendClick(GameObject go)
    {
        // Add-friend rows parse DDRoleID with long.Parse, which throws on empty or non-numeric
        // text, unlike the TryParse check on flower rows.
        if (itemType == 1)
        {
            MsgDispatch.SendMsg(LocalMsgType.ADDFRIEND, long.Parse(dic["DDRoleID"].ToString()));
        }
        else if (itemType == 0)
        {
            long flowerRoleId;
            // Empty, non-numeric or zero role ids stop here with a no-data alert.
            if(!long.TryParse(dic["DDRoleID"].ToString(), out flowerRoleId) || flowerRoleId==0)
            {
                Global.Alert(Global.GetTip("XianHuaBang_NoData"));
                return;
            }
            // Copies row values under the key names passed on to the detail panel; DDLevel and
            // DDHeadBgId must be present here even though FreshItem never reads them.
            Dictionary<object, object> dict = new Dictionary<object, object>();
            dict.Add("job", dic["DDJob"]);
            dict.Add("level", dic["DDLevel"]);
            dict.Add("name", dic["DDName"]);
            dict.Add("ullRoleID", dic["DDRoleID"]);
            dict.Add("title", 0);
            dict.Add("isNear", false);
            dict.Add("isChat", false);
            dict.Add("head_icon", dic["DDHeadId"]);
            dict.Add("gender", dic["DDGender"]);
            dict.Add("countryId", dic["country"]);
            dict.Add("head_bg_id", dic["DDHeadBgId"]);
            // Rank -1 and type 0 are passed as fixed values, and the panel is opened through
            // SystemOpenUtil by its numeric id.
            Ranking3DDetailData.OpenParam openParam = new Ranking3DDetailData.OpenParam();
            openParam.type = 0;
            openParam.roleid=long.Parse(dic["DDRoleID"].ToString());
            openParam.playerName = dic["DDName"].ToString();
            openParam.rank = -1;
            openParam.mainData = dict;
            SystemOpenUtil.OpenPanel(1204, openParam);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
