/*
 * Lists every dragon bead the player holds as selectable rows under a grid. Existing child rows
 * are reused, and the selectItem template is cloned only when more rows are needed. Init parses
 * the target slot index from its parameter and then builds the list, giving each row the scroll
 * view, its bead and that slot. Beads are ordered by quality and level descending, then by type
 * ascending, then by larger create time first. When there are no beads, a lazily created "none"
 * tip is shown instead.
 */
using System;
using System.Collections.Generic;
using DataLibrary;
using InterMsg;
using UnityEngine;

public class DragonSelectPanelView : CustomBehavior
{
    private void InitPanelInfo()
    {
        int childCount = this.selectItem_grid.transform.childCount;
        List<GameObject> list = new List<GameObject>();
        // Every existing row is hidden first, so rows beyond the current bead count stay hidden
        // when the list shrinks.
        for (int i = 0; i < childCount; i++)
        {
            GameObject gameObject = this.selectItem_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(gameObject);
            list.Add(gameObject);
        }
        List<InterItem> list2 = new List<InterItem>(InterItemDef.GetDragonBeadDic().Values);
        if (list2.Count > 0)
        {
            list2.Sort(new Comparison<InterItem>(this.CompareBagItem));
            for (int j = 0; j < list2.Count; j++)
            {
                GameObject gameObject;
                // Row j reuses the j-th existing child. With 3 children and 5 beads, rows 0 to 2
                // are reused and two clones are made.
                if (j < list.Count)
                {
                    gameObject = list[j];
                    GameObjectExpand.AFShow(gameObject);
                }
                else
                {
                    gameObject = UnityEngine.Object.Instantiate<GameObject>(this.selectItem);
                    // Copying the template's name keeps the clone free of Unity's "(Clone)"
                    // suffix.
                    gameObject.name = this.selectItem.name;
                    // Passing false keeps the template's local position and scale under the grid
                    // instead of its world transform.
                    gameObject.transform.SetParent(this.selectItem_grid.transform, false);
                }
                gameObject.transform.GetComponent<DragonSelectItemView>().InitShowInfo(this.selectItem_sv, list2[j], this.selectPos);
            }
        }
        // The grid lays rows out again on its next update, after rows were hidden, shown or added.
        // ResetPosition then moves the view back to its starting position.
        this.selectItem_grid.repositionNow = true;
        this.selectItem_sv.ResetPosition();
        this.SettingNoTipState(list2.Count <= 0);
    }

    private void SettingNoTipState(bool showState = true)
    {
        // The tip object is created on first use and reused on later calls.
        if (this.None_go == null)
        {
            this.None_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("DragonSystem_Tip_1"), this.none_tf, "");
        }
        this.None_go.SetActive(showState);
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(this.maskClose_go).onClick = new UIEventListener.VoidDelegate(this.MaskCloseClick);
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

    public override void Init(object param)
    {
        // A null or non-integer param leaves selectPos at its previous value, which is 0 on a
        // fresh instance. The string "3" and a boxed 3 both give 3.
        if (param != null)
        {
            int selectPos;
            if (int.TryParse(param.ToString(), out selectPos))
            {
                this.selectPos = selectPos;
            }
        }
        this.InitPanelInfo();
    }

    private void ClosePanel()
    {
        UIManager.GetInstance().Close("dragonselectpanel");
    }

    private int CompareBagItem(InterItem left, InterItem right)
    {
        // Negating the comparison puts higher quality first. For qualities 4 and 2, CompareTo is
        // positive and the negation puts the quality-4 bead ahead.
        int num = -left._DB._quality.CompareTo(right._DB._quality);
        if (num == 0)
        {
            num = -left.mLevel.CompareTo(right.mLevel);
            if (num == 0)
            {
                num = left.mTypeID.CompareTo(right.mTypeID);
                if (num == 0)
                {
                    // Equal quality, level and type fall back to the larger mCreateTime first.
                    num = -left.mCreateTime.CompareTo(right.mCreateTime);
                }
            }
        }
        return num;
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public void MaskCloseClick(GameObject go)
    {
        this.ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public UIScrollView selectItem_sv;

    public UIGrid selectItem_grid;

    public GameObject maskClose_go;

    public Transform none_tf;

    public GameObject selectItem;

    private GameObject None_go;

    private int selectPos;

    /// <summary>
    /// This is the same panel key that ClosePanel and the row view pass to UIManager.Close.
    /// </summary>
    public const string panelName = "dragonselectpanel";
}
