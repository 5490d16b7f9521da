/*
 * Shows one tab in a treasure tag list, holding a table entry that InitData sets. Clicking the tab
 * broadcasts the tab itself. Select switches it between a selected and an unselected look. A red
 * point shows while the bag holds enough of the entry's first consume item, and it is checked
 * again on each message 1000003.
 */
using UnityEngine;
using AllaNor;
using System;
using DataLibrary;
using InterMsg;

public class BossTargetTreasureTagItemData : MonoBehaviour
{
    public UIButton itemClick_btn;
    public UILabel name_lbl;
    public UISprite bg_spr;
    public GameObject redPoint_go;

    public string selectBgSprName;
    public string unSelectBgSprName;
    public Color selectLabColor;
    public Color unSelectLabColor;

    private BossTargetTreasureDB dbData;

    void Awake()
    {
        // Listening starts in Awake and stops in OnDestroy, so a destroyed tab is never called
        // back by message 1000003.
        MsgDispatch.AddListener(1000003, Process_Item_Change);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
    }

    private void Process_Item_Change(object param)
    {
        CheckRedPoint();
    }

    public void ItemClick()
    {
        // The tab passes itself as the payload, so a listener can tell which tab was clicked.
        MsgDispatch.SendMsg("BossTargetTreasurePanelData_ClickTagItem", this, false);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitData(BossTargetTreasureDB db)
    {
        dbData = db;
        name_lbl.text = db._typeName;
        CheckRedPoint();
    }

    private void CheckRedPoint()
    {
        // Until InitData runs there is no entry, so the red point stays hidden.
        if (dbData == null)
        {
            redPoint_go.AFHide();
            return;
        }
        // _consume holds '|'-separated records of ';'-separated fields, and only the first record
        // is checked. Field 1 is the item id and field 2 is the required count. For example, with
        // "a;1001;5", item 1001 is needed 5 times.
        string[] consumeTip = dbData._consume.Split(new char[] { '|' });
        if (consumeTip.Length > 0)
        {
            string[] record = consumeTip[0].Split(new char[] { ';' });
            int itemCount = InterItemDef.GetItemNumInBag(record[1].AFToInt());
            // With 5 of the item in the bag and 5 required, the red point shows; with 4, it hides.
            redPoint_go.SetActive(itemCount >= record[2].AFToInt());
            if (redPoint_go.activeSelf)
            {
                if (bg_spr.gameObject.activeSelf)
                {
                    redPoint_go.transform.AFSetXY(45, 6);
                }
                else
                {
                    redPoint_go.transform.AFSetXY(45, 6);
                }
            }
        }
    }

    public BossTargetTreasureDB GetDB()
    {
        return dbData;
    }

    public void Select(bool sel)
    {
        if (sel)
        {
            // A selected tab hides its background sprite and outlines its label; deselecting
            // restores both.
            bg_spr.gameObject.AFHide();
            name_lbl.color = selectLabColor;
            name_lbl.effectStyle = UILabel.Effect.Outline8;
            if (redPoint_go.activeSelf)
            {
                redPoint_go.transform.AFSetXY(45, 6);
            }
        }
        else
        {
            bg_spr.gameObject.AFShow();
            name_lbl.color = unSelectLabColor;
            name_lbl.effectStyle = UILabel.Effect.None;
            if (redPoint_go.activeSelf)
            {
                redPoint_go.transform.AFSetXY(45, 6);
            }
        }
    }
}
