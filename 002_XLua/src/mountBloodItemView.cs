/*
 * Shows one mount bloodline entry and works out whether it should carry a red point. Assigning
 * Node runs SetDB, which builds a config id from the node, looks up MountBloodlineCfgDB, fills the
 * labels and bar, and then calls CheckRedPoint. CheckRedPoint also leaves behind the upgrade item
 * list, the chosen upgrade index and the break item. These are public for whoever receives the
 * selection message sent when the background is clicked.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class mountBloodItemView : MonoBehaviour {
    /// <summary>
    /// Index into upItemList of the suggested upgrade item; it falls back to 0 when no listed item
    /// is owned.
    /// </summary>
    [HideInInspector]
    public int upIdex = 0;

    [HideInInspector]
    public bool isUpRp = false;

    [HideInInspector]
    public bool isBreakRp = false;

    private bool isShowRp = false;

    [HideInInspector]
    public List<UtilItemParam> upItemList = new List<UtilItemParam>();
    [HideInInspector]
    public UtilItemParam breakItem = new UtilItemParam();
    [HideInInspector]
    public MountBloodlineCfgDB DB;

    public GameObject bg_go;
    public GameObject redPoint_go;
    public UISprite bar_spr;
    public UILabel quality_lbl;
    public UILabel bloodType_lbl;
    public UILabel bloodLv_lbl;

    private Mount.BloodlineNode node;
    private string barStr = "";
    private string corStr = "";

    private string color0 = "[26587AFF]";
    private string color1 = "[7C502CFF]";
    private string color2 = "[2C8025FF]";
    private string color4 = "[A51614FF]";

    [HideInInspector]
    public Mount.BloodlineNode Node
    {
        get
        {
            return node;
        }
        set
        {
            node = value;
            SetDB();
        }
    }

    private void SetDB()
    {
        string typeStr = "";
        string qualityStr = "";
        string barLv = "";
        // The id is the attribute type's digits followed by the quality's digits, so type 12 and
        // quality 3 give 123; a result too large for int makes int.Parse throw.
        int id = int.Parse(StringHelper.BuildString(Node.nAttrType, Node.nQuality));

        SetQualityCorAndBarName(Node.nQuality);

        DB = JsonDB.Get_MountBloodlineCfgDB(id);
        if (DB != null)
        {
            typeStr = StringHelper.BuildString(DB._name);
            // A next id of 0 marks the last level: the bar is shown full, with a max-level tip in
            // place of exp/need.
            if (DB._next_id == 0)
            {
                bar_spr.fillAmount = 1;
                barLv = Global.GetTip("TIP_GODSKILL_MAXLEVEL");

            }
            else
            {
                barLv = StringHelper.BuildString(Node.nExp, "/", DB._exp);

                SetBar(Node.nExp, DB._exp);
            }
        }
        else { LoggerHelper.Info("Get_MountBloodlineCfgDB 不存在Key: " + id); }

        if (Node.nQuality > 0) qualityStr = Global.GetTip("MOUNT_Q_" + Node.nQuality);
        else qualityStr = Global.GetTip("p_10176"); 

        SetQuality(qualityStr);
        // barStr was chosen by SetQualityCorAndBarName above; a quality over 5 uses the same
        // sprite as 5.
        bar_spr.spriteName = barStr;
        SetName(typeStr);
        SetLv(barLv);
        // Must run after the bar is set, because the break check reads bar_spr.fillAmount.
        redPoint_go.SetActive(CheckRedPoint());
    }

    public bool CheckRedPoint()
    {
        // Returns false at the last level or without config, before the upgrade fields are reset.
        if (DB == null || DB._next_id == 0) return false;
        upIdex = -1;
        isUpRp = false;
        int quality = 0;
        int maxHaveNum = 0;

        // Upgrade cost is a list of '|'-separated entries whose first ';' field is an item type
        // id; existing list slots are overwritten in place.
        string[] items1 = DB._upConsume.Split('|');
        string[] items2;
        UtilItemParam item;
        int haveNum;
        itemdefDB idb;

        for (int i= 0; i < items1.Length; i++)
        {
            items2 = items1[i].Split(';');
            item = new UtilItemParam();
            item.mTypeID = int.Parse(items2[0]);
            item.mZipNum = 1;
            item.ShowNumInBag = true;
            item.freshNum = true;
            item.mAlwaysShowNum = true;
            if (i < upItemList.Count) upItemList[i] = item;
            else upItemList.Add(item);

            haveNum = InterMsg.InterItemDef.GetItemNumInBag(item.mTypeID);
            if (haveNum > 0)
            {
                idb = JsonDB.Get_itemdefDB(item.mTypeID);
                // Picks the owned item with the highest item quality and breaks ties by the larger
                // bag count. Owning A (quality 2, count 5), B (quality 3, count 1) and C (quality
                // 3, count 4) selects B, then C.
                if (idb != null && idb._quality >= quality)
                {
                    if (idb._quality > quality)
                    {
                        upIdex = i;
                        quality = idb._quality;
                        maxHaveNum = haveNum;
                    }
                    else if(maxHaveNum < haveNum)
                    {
                        upIdex = i;
                        quality = idb._quality;
                        maxHaveNum = haveNum;
                    }
                }

                // Any single listed item with at least 10 in the bag turns on the upgrade hint.
                if(!isUpRp) isUpRp = haveNum >= 10;
            }

            
        }

        if (upIdex < 0)
        {
            upIdex = 0;
        }

        // Break cost is one "type;count" pair; the hint needs that count in hand and a completely
        // full bar.
        items1 = DB._breakCosume.Split(';');
        breakItem.mTypeID = int.Parse(items1[0]);
        breakItem.mZipNum = int.Parse(items1[1]);
        breakItem.ShowNumInBag = true;
        breakItem.freshNum = true;
        isBreakRp = InterMsg.InterItemDef.GetItemNum(breakItem.mTypeID) >= System.Convert.ToInt32(breakItem.mZipNum) && bar_spr.fillAmount == 1;

        // Once exp reaches the requirement only the break hint counts; otherwise only the upgrade
        // hint does.
        if (node.nExp >= DB._exp) isShowRp = isBreakRp;
        else isShowRp = isUpRp;

        return isShowRp;
    }

    private void SetQualityCorAndBarName(int quality)
    {
        switch (quality)
        {
            case 0:
                barStr = "img_zqxtjdt_hui";
                corStr = color1;
                break;
            case 1:
                barStr = "img_zqxtjdt_lv";
                corStr = color2;
                break;
            case 2:
                barStr = "img_zqxtjdt_lan";
                corStr = color0;
                break;
            case 3:
                barStr = "img_zqxtjdt_zi";
                corStr = color4;
                break;
            case 4:
                barStr = "img_zqxtjdt_huang";
                corStr = color2;
                break;
            case 5:
                barStr = "img_zqxtjdt_hong";
                corStr = color4;
                break;
            default:
                barStr = "img_zqxtjdt_hong";
                corStr = color4;
                break;

        }

    }

    private void SetBar(int have, int need)
    {
        float a = 0F;
        // For example, 30 of 120 fills the bar to 0.25.
        a = (float)have / (float)need;
        bar_spr.fillAmount = a;
    }

    private void SetName(string typeStr)
    {
        bloodType_lbl.text = typeStr;
    }

    private void SetQuality(string qualityStr)
    {
        quality_lbl.text = qualityStr;
    }

    private void SetLv(string str)
    {
        bloodLv_lbl.text = str;
    }

    private void OnClickItem()
    {
        AllaNor.MsgDispatch.SendMsg("MountBlood_SelectItem", this);
    }
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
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

    public void SetInfo(Mount.BloodlineNode info)
    {
        Node = info;
    }

    public void BgClick(GameObject go)
    {
        OnClickItem();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();

    }
}
