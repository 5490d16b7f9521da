/*
 * Fills a panel of book entries from a SkillBookDate and closes it when the mask or close button
 * is clicked. Data arrives through SetInfo or Init. Either path stores it and calls CreatItem,
 * which writes the title and bottom tip, binds one pooled BookItemView per dictionary entry and
 * lays out the grid. Awake wires both click targets to CloseClick before any data is needed.
 */
using System.Collections.Generic;
using UnityEngine;
using ObnoRio;
using UnityEngine.UI;
using DG.Tweening;


public class SkillBookPanelView :CustomBehavior
{
    /// <summary>
    /// Holds the last data passed to SetInfo or Init; CreatItem reads all its fields, so it must be
    /// set first.
    /// </summary>
    private SkillBookDate data;

    public GameObject itemGo;

    /// <summary>
    /// Pool of created views, kept across refreshes; view i shows the i-th dictionary entry in
    /// enumeration order.
    /// </summary>
    private List<BookItemView> bookList = new List<BookItemView>();

    private List<int> idList = new List<int>(); 

    public GameObject close_go;

    public UILabel title_lbl;

    public UILabel downTip_lbl;

    public GameObject mask_go;

    public UIScrollView item_sv;

    public Transform item_tf;

    private void CreatItem()
    {
        int index = 0;
        title_lbl.text = data.titleName;
        downTip_lbl.text = data.DownTip;
        foreach (KeyValuePair<int,string> item in data.itemDic)
        {
            // Item views are reused by position and only added when the dictionary holds more
            // entries than before; surplus views from a longer earlier list are hidden.
            if (index < bookList.Count)
            {
                bookList[index].gameObject.SetActive(true);
                bookList[index].SetInfo(data.bookType,item.Value,data.btnName,data.buyBtnCallBack,data.bgBtnCallBack);
                // Each view's GameObject is renamed to its entry key, so key 7 gives the name "7"
                // and the key stays on the object.
                bookList[index].name = item.Key.ToString();
            }
            else
            {
                BookItemView view = Global.AddWidget<BookItemView>(item_tf,itemGo);
                view.SetInfo(data.bookType,item.Value,data.btnName,data.buyBtnCallBack,data.bgBtnCallBack);
                view.name = item.Key.ToString();
                bookList.Add(view);
            }


            index++;
        }
        for (int i = index; i < bookList.Count; i++)
        {
            bookList[i].gameObject.SetActive(false);
        }
        // Runs after every view has been shown or hidden, so the grid lays out the final set.
        item_tf.GetComponent<UIGrid>().Reposition();
    }

    private void SetList()
    {
    }

    private int ComparedItem(int left, int right)
    {
        int leftID = InterMsg.InterItemDef.GetItemNumInBag(left);
        int rightID = InterMsg.InterItemDef.GetItemNumInBag(right);

        return left.CompareTo(right);
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(mask_go).onClick = CloseClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    public  void SetInfo(SkillBookDate data)
    {
        this.data = data;
        CreatItem();
    }

    public override void Init(object param)
    {
        // A null param leaves the panel's current content unchanged.
        if (param != null)
        {
            data = param as SkillBookDate;
            CreatItem();
        }
    }

    public void CloseClick(GameObject go)
    {
        // The mask and the close button both end here; the panel is closed by its manager key
        // before the sound plays.
        UIManager.GetInstance().Close("skillbookpanel");
        PlaySound();
    }

    public void MaskClick(GameObject go)
    {
        UIManager.GetInstance().Close("skillbookpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
