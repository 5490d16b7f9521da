/*
 * Lists the fate entries of the currently selected beauty in a scrolling grid. SetMeiRenItem has
 * to be called before the object is enabled, because OnEnable reads curselectItem to collect the
 * matching fates from JsonDB. It then builds one prefab view per fate and sorts the views so the
 * grid order follows the sort. Closing hides the object and destroys every grid child, so each
 * reopening rebuilds the views from scratch.
 */
using System.Collections.Generic;
using UnityEngine;

public class JiangHuCYView : MonoBehaviour
{
    public UILabel tilteTxt_lbl;
    public GameObject yiJihuo_go;
    public MeiRenItemDataView curselectItem;
    public List<Beauty_FateDB> fates = new List<Beauty_FateDB>();
    public List<chenyuanView> chenyuanItems = new List<chenyuanView>();
    public GameObject ChenYuanPrefab;
    public List<chenyuanView> chenyuan_list = new List<chenyuanView>();

    public UIScrollView ItemSv;
    public UIPanel panel;
    public UIGrid grids;

    #region ButtonClickFunc
    private void AddUIListeners()
     {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {

    }
    #endregion

    private void Awake()
    {}

    //显示隐藏才修改层级关系
    void OnEnable()
    {
        // Puts the scroll panel ten depth units above this object's own UIPanel so its content
        // draws on top; each spawned view gets the same offset.
        panel.depth = this.GetComponent<UIPanel>().depth + 10;
        GetAllCyItemByMeiRen();
        CreatCyItem();
    }

    public void SetMeiRenItem(MeiRenItemDataView item)
    {
        this.curselectItem = item;
    }


    public void CreatCyItem()
    {
        // Both lists are emptied first, so chenyuan_listCount below is zero and each fate takes
        // the instantiate branch.
        chenyuan_list.Clear();
        chenyuanItems.Clear();
        int chenyuan_listCount= chenyuan_list.Count;
        for (int i = 0; i < fates.Count; i++)
        {
            if(i< chenyuan_listCount)
            {
               
                if (curselectItem.mData.firendList.Contains(fates[i]._id))
                {
                    chenyuan_list[i].Init(fates[i], true, curselectItem,this);
                }
                else
                {
                    chenyuan_list[i].Init(fates[i], false, curselectItem,this);
                }
            }
            else
            {
                // Each new view is parented under the grid and placed 165 units lower per index,
                // so index 2 sits at y = -330 before SortChenyuanItem repositions the grid.
                var milestone = UnityEngine.Object.Instantiate(ChenYuanPrefab).GetComponent<chenyuanView>();
                milestone.gameObject.GetComponent<UIPanel>().depth = this.GetComponent<UIPanel>().depth + 10;
                milestone.transform.parent = grids.transform;
                milestone.transform.localScale = Vector3.one;
                milestone.transform.localPosition = new Vector3(0, 0 - ((165) * i), 0);
                chenyuan_list.Add(milestone);
                if(curselectItem.mData.firendList.Contains(fates[i]._id))
                {
                    milestone.Init(fates[i], true, curselectItem,this);
                }
                else
                {
                    milestone.Init(fates[i], false, curselectItem, this);
                }
                chenyuanItems.Add(milestone);
            }
            
        }
        SortChenyuanItem();
        ItemSv.ResetPosition();
    }
    /// <summary>
    /// 未解锁的在前，已解锁的在后，同状态按照ID排序
    /// </summary>
    /// <param name="lift"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    public int MCompared(Beauty_FateDB lift, Beauty_FateDB right)
    {
        // For ids 7 (unlocked) and 4 (locked), comparing (7, 4) returns 1, so 4 sorts first; two
        // locked ids 3 and 9 fall back to id order, giving 3 before 9.
        bool isleftOpen = GetCyIsOpen(lift._id);
        bool isRightOpen = GetCyIsOpen(right._id);
        if (isleftOpen && !isRightOpen)
            return 1;
        else if (!isleftOpen && isRightOpen)
            return -1;
        else
        {
            if (lift._id > right._id)
                return 1;
            else if (lift._id < right._id)
                return -1;
            else 
                return 0;
        }
    }

    /// <summary>
    /// Orders views the other way round on the flag: views whose isCanlock is true come first, then
    /// ascending cyDB id among equal flags, so (true, id 8) precedes (false, id 2).
    /// </summary>
    public int MComparedItem(chenyuanView lift, chenyuanView right)
    {
        bool isleftOpen = lift.isCanlock;
        bool isRightOpen = right.isCanlock;
        if (isleftOpen && !isRightOpen)
            return -1;
        else if (!isleftOpen && isRightOpen)
            return 1;
        else
        {
            if (lift.cyDB._id > right.cyDB._id)
                return 1;
            else if (lift.cyDB._id < right.cyDB._id)
                return -1;
            else
                return 0;
        }
    }
    /// <summary>
    /// Linear scan of the selected beauty's firendList; it gives the same answer as the Contains
    /// check in CreatCyItem.
    /// </summary>
    public bool GetCyIsOpen(int id)
    {
        for (int i = 0; i< curselectItem.mData.firendList.Count;i++)
        {
            if(curselectItem.mData.firendList[i]== id)
            {
                return true;
            }
        }
        return false;
    }

    public void SortChenyuanItem()
    {
        
        fates.Sort(MCompared);
        chenyuanItems.Sort(MComparedItem);
        int i = 0;
        // Setting sibling indices in sorted order makes the transform child order match
        // chenyuanItems before the grid lays them out.
        foreach (var item in chenyuanItems)
        {
            item.transform.SetSiblingIndex(i);
            i++;
        }

        grids.Reposition();
    }

    public void GetAllCyItemByMeiRen()
    {
        fates.Clear();
        foreach (var item in JsonDB.Beauty_FateDBDict)
        {
            if(item.Value._cy_belong == curselectItem.mData.t_id)
            {
                fates.Add(item.Value);
            }
        }
        fates.Sort(MCompared);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
	
    public void ClickClose()
    {
        GameObjectExpand.AFHide(this.gameObject);
        // Destroy is deferred to the end of the frame, so the children stay in GetChildList while
        // the loop runs and each one is visited.
        if (grids.GetChildList().Count>0)
        {
            for (int i =0;i< grids.GetChildList().Count;i++)
            {
                UnityEngine.Object.Destroy(grids.GetChildList()[i].gameObject);
            }
        }
    }
}
