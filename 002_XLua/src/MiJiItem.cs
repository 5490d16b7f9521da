/*
 * Drives one list row for a skill book item. Init fills the row from a MiJiData and the shop
 * table. BuyButton_Click sends a one-unit purchase, and ShuaXinWuP runs 0.3 seconds later to
 * re-enable the button and redraw the row from the bag count through ShuaXinJieMian. Init must run
 * first, because it stores shopItem and mijidefDB, which the refresh and selection paths read.
 * When enough copies are owned, the row passes its skill definition to the scene's
 * SkillPanel3DData through AddSkillBook.
 */
using DG.Tweening;
using InterMsg;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MiJiItem : MonoBehaviour
{
    public UILabel mijiname_lbl;
    public UILabel mijiprice_lbl;
    public Transform mijiItemParent;
    public UILabel mijiNum_lbl;
    public GameObject WeiYongyObj;
    public GameObject YongYObj;
    public UIButton buyItemBuy;
    public GameObject redPoint_go;
    public int mijipossNum;
    public UISprite Bg_spr;
    public skilldefDB mijidefDB;
    private PubItemView pubItemData;
    public int mijiPrss;
    public int mijiId;
    public UISprite MoneyType;
    private shop_itemDB shopItem;

    public void Init(MiJiData data, string str)
    {
        // mijiId comes from str with int.Parse, which throws on a non-numeric string, while the
        // type ID below uses AFToInt with a fallback of 0.
        this.mijiId = int.Parse(str);
        UtilItemParam param = new UtilItemParam();
        param.mParent = this.mijiItemParent;
        param.mTypeID = StringExpand.AFToInt(str.ToString(), 0);
        param.mZipNum = StringExpand.AFToInt(InterItemDef.GetItemNumInBag(int.Parse(str)).ToString(), 0);
        // The item widget is created once and rebuilt in place on later calls, so a reused row
        // keeps a single widget.
        if (this.pubItemData == null)
        {
            this.pubItemData = Global.uiMsgReceive.CreatPubItem(param);
        }
        else
        {
            this.pubItemData.Create(param);
        }
        this.shopItem = Global.uiMsgReceive._DisplayGround.GetShopItem(this.mijiId);
        // Keeps the grade-1 definition of the skill. The loop does not stop early, so if several
        // entries match, the last one enumerated wins, and if none match, mijidefDB keeps its
        // previous value.
        using (Dictionary<int, skilldefDB>.Enumerator enumerator = JsonDB.skilldefDBDict.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<int, skilldefDB> i = enumerator.Current;
                if ((i.Value._skill_id == data.skillId) && (i.Value._t_grade == 1))
                {
                    this.mijidefDB = i.Value;
                }
            }
        }
        this.mijiname_lbl.text = this.GetItemWupName(this.mijiId);
        this.mijiprice_lbl.text = this.shopItem._price.ToString();
        // The owned count here comes from data.mijinum, which SelectMiJiData.MakeItem fills from
        // the bag.
        this.mijiNum_lbl.text = Global.GetTip("Skill_YongYouMiJi", new object[] { data.mijinum });
        this.mijipossNum = data.mijinum;
        this.mijiPrss = this.shopItem._price;
        this.MoneyType.spriteName = Global.GetMoneyTypeSpriteName(this.shopItem._moneyicon);
        this.MoneyType.MakePixelPerfect();
        // Owned rows show the owned marker and the red point, and unowned rows show the not-owned
        // marker.
        if (this.mijipossNum > 0)
        {
            this.WeiYongyObj.AFHide();
            this.YongYObj.AFShow();
            this.redPoint_go.AFShow();
        }
        else
        {
            this.WeiYongyObj.AFShow();
            this.YongYObj.AFHide();
            this.redPoint_go.AFHide();
        }
        // Links the row's drag handler to the enclosing scroll view, so dragging a row scrolls the
        // list.
        base.GetComponent<UIDragScrollView>().scrollView = base.GetComponentInParent<UIScrollView>();
    }

    /// <summary>
    /// Redraws the row from live bag counts and needs the shopItem stored by Init. Unlike Init, it
    /// toggles the BoxCollider so an unowned row cannot be clicked, and it leaves the red point and
    /// money icon unchanged.
    /// </summary>
    public void ShuaXinJieMian()
    {
        UtilItemParam param = new UtilItemParam();
        param.mParent = this.mijiItemParent;
        param.mTypeID = this.mijiId;
        param.mZipNum = StringExpand.AFToInt(InterItemDef.GetItemNumInBag(this.mijiId).ToString(), 0);
        if (this.pubItemData == null)
        {
            this.pubItemData = Global.uiMsgReceive.CreatPubItem(param);
        }
        else
        {
            this.pubItemData.Create(param);
        }
        this.mijiname_lbl.text = this.GetItemWupName(this.mijiId);
        this.mijiprice_lbl.text = this.shopItem._price.ToString();
        this.mijiNum_lbl.text = Global.GetTip("Skill_YongYouMiJi", new object[] { InterItemDef.GetItemNumInBag(this.mijiId) });
        this.mijipossNum = InterItemDef.GetItemNumInBag(this.mijiId);
        this.mijiPrss = this.shopItem._price;
        if (this.mijipossNum > 0)
        {
            this.WeiYongyObj.AFHide();
            this.YongYObj.AFShow();
            base.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            this.WeiYongyObj.AFShow();
            base.GetComponent<BoxCollider>().enabled = false;
            this.YongYObj.AFHide();
        }
    }

    /// <summary>
    /// Returns the field at index in a ';'-separated string, or "0" when the string has too few
    /// fields. For "1;2;3;4;5" and index 4 it returns "5", and for "1;2" it returns "0".
    /// </summary>
    public string DataSplit(string _str, int index)
    {
        string[] _strArray = _str.Split(new char[] { ';' });
        if (index >= _strArray.Length)
        {
            return "0";
        }
        return _strArray[index];
    }

    /// <summary>
    /// Scans every item definition and returns the first matching name, or null when the ID is
    /// unknown.
    /// </summary>
    public string GetItemWupName(int _id)
    {
        using (Dictionary<int, itemdefDB>.ValueCollection.Enumerator enumerator = JsonDB.itemdefDBDict.Values.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                itemdefDB i = enumerator.Current;
                if (_id == i._item_id)
                {
                    return i._name;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Buys exactly one unit of this item's shop entry, then disables the button until ShuaXinWuP
    /// runs.
    /// </summary>
    public void BuyButton_Click()
    {
        shop_itemDB shopItem = Global.uiMsgReceive._DisplayGround.GetShopItem(this.mijiId);
        shopsystem.C2S_ReqBuyItem packet = new shopsystem.C2S_ReqBuyItem();
        packet.nid = shopItem._id;
        packet.nshopid = shopItem._shopid;
        packet.nitemid = shopItem._itemid;
        packet.nbuynum = 1;
        Global.SendLuaMsg<shopsystem.C2S_ReqBuyItem>("shop", 0x65, packet);
        this.buyItemBuy.enabled = false;
        // Invoke finds the method by name, so renaming ShuaXinWuP breaks this delayed refresh. The
        // refresh runs on a fixed 0.3 second timer, not on a server reply.
        base.Invoke("ShuaXinWuP", 0.3f);
    }

    public void ShuaXinWuP()
    {
        this.buyItemBuy.enabled = true;
        this.mijipossNum = InterItemDef.GetItemNumInBag(this.mijiId);
        this.ShuaXinJieMian();
        this.mijipossNum = InterItemDef.GetItemNumInBag(this.mijiId);
        int num = 0;
        // The threshold is the fifth ';' field of the grade-1 upgrade limit. When that field is
        // absent, DataSplit yields "0", so the threshold becomes 0.
        if (this.DataSplit(this.mijidefDB._t_upgrade_limit, 4) != null)
        {
            num = int.Parse(this.DataSplit(this.mijidefDB._t_upgrade_limit, 4));
        }
        // Once the owned count reaches the threshold, the skill book goes to the first
        // SkillPanel3DData that FindObjectOfType returns.
        if (this.mijipossNum >= num)
        {
            UnityEngine.Object.FindObjectOfType<SkillPanel3DData>().AddSkillBook(true, this.mijidefDB, this.mijiId);
        }
    }

    /// <summary>
    /// Click handler that does nothing for rows with no copies owned.
    /// </summary>
    public void SelectMijiItem()
    {
        Debug.Log("dianji ");
        if (this.mijipossNum > 0)
        {
            UnityEngine.Object.FindObjectOfType<SkillPanel3DData>().AddSkillBook(true, this.mijidefDB, this.mijiId);
        }
    }
}
