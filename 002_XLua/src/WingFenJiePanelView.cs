/*
 * Lists, for a selected entry, the items named in its symbol record's _decompose field, and offers
 * confirm, cancel and close buttons. Init resolves the entry from an integer id through
 * WingLianLingPanelLogic, then ShowItem fills the grid. ConfirmClick sends a request through the
 * same panel logic with the entry's position, and every button closes the panel by its registered
 * name.
 */
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class WingFenJiePanelView : CustomBehavior
{
    private WingLianLingPanelLogic panelLogic;
    private LianLingItemData selfItemData;
    public GameObject close_go;
    public UIGrid getItem_grid;
    public GameObject confirm_go;
    public GameObject cancle_go;
    public GameObject maskClose_go;
    public const string panelName = "wingfenjiepanel";

    private void ShowItem()
    {
        // Every existing grid child is hidden and collected first, so cells can be reused and
        // leftovers from a longer earlier list stay hidden.
        int num = this.getItem_grid.transform.childCount;
        List<GameObject> list = new List<GameObject>();
        for (int i = 0; i < num; i++)
        {
            GameObject item = this.getItem_grid.transform.GetChild(i).gameObject;
            item.AFHide();
            list.Add(item);
        }
        SpiritSymbolDB symbolDB = this.GetPanelLogic().GetSymbolDB(this.GetSelfItemData.dataItem.mTypeID);
        if (symbolDB != null)
        {
            // _decompose holds '|'-separated entries of the form "typeID;count"; for example,
            // "101;2|205;1" yields two cells: type 101 with count 2 and type 205 with count 1.
            string[] strArray = symbolDB._decompose.Split(new char[] { '|' });
            for (int j = 0; j < strArray.Length; j++)
            {
                string[] strArray2 = strArray[j].Split(new char[] { ';' });
                int typeID = 0;
                int zipNum = 1;
                // An entry that fails to parse is skipped, but j still advances, so its matching
                // child slot stays hidden.
                if (int.TryParse(strArray2[0], out typeID) && int.TryParse(strArray2[1], out zipNum))
                {
                    UtilItemParam data = new UtilItemParam();
                    data.mParent = this.getItem_grid.transform;
                    data.mTypeID = typeID;
                    data.mZipNum = zipNum;
                    data.mAlwaysShowNum = true;
                    if (j < list.Count)
                    {
                        list[j].GetComponent<PubItemView>().Create(data);
                        list[j].AFShow();
                    }
                    else
                    {
                        // When the grid has fewer children than entries, the item parameters,
                        // whose parent is the grid, are dispatched as a message instead of filling
                        // an existing cell.
                        MsgDispatch.SendMsg(0x186b1, data, true);
                    }
                }
            }
            this.getItem_grid.Reposition();
        }
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(this.confirm_go).onClick = new UIEventListener.VoidDelegate(this.ConfirmClick);
        UIEventListener.Get(this.cancle_go).onClick = new UIEventListener.VoidDelegate(this.CancleClick);
        UIEventListener.Get(this.maskClose_go).onClick = new UIEventListener.VoidDelegate(this.MaskCloseClick);
        UIEventListener.Get(this.close_go).onClick = new UIEventListener.VoidDelegate(this.CloseClick);
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public override void Init(object param)
    {
        if (param != null)
        {
            int id = 0;
            // ShowItem runs for any non-null param even if the id does not parse, using whatever
            // entry was set before.
            if (int.TryParse(param.ToString(), out id))
            {
                this.GetSelfItemData = this.GetPanelLogic().GetLianLingItemData(id);
            }
            this.ShowItem();
        }
    }

    private void ClosePanel()
    {
        UIManager.GetInstance().Close("wingfenjiepanel");
    }

    private WingLianLingPanelLogic GetPanelLogic()
    {
        if (this.panelLogic == null)
        {
            this.panelLogic = ModelManager.Instance.Get<WingLianLingPanelLogic>();
        }
        return this.panelLogic;
    }

    private void SendMsg(params object[] param)
    {
        this.GetPanelLogic().SendMsg(param);
    }

    public void CloseClick(GameObject go)
    {
        this.PlaySound();
        this.ClosePanel();
    }

    public void ConfirmClick(GameObject go)
    {
        this.PlaySound();
        // The request carries the entry's mPosition, and the panel closes right after sending
        // without waiting for a reply.
        this.SendMsg(new object[] { 0xca, 3, this.GetSelfItemData.dataItem.mPosition, 0 });
        this.ClosePanel();
    }

    public void CancleClick(GameObject go)
    {
        this.PlaySound();
        this.ClosePanel();
    }

    public void MaskCloseClick(GameObject go)
    {
        // Unlike the other close paths, clicking the mask closes without playing the sound.
        this.ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public LianLingItemData GetSelfItemData
    {
        get
        {
            return this.selfItemData;
        }
        set
        {
            this.selfItemData = value;
        }
    }
}
