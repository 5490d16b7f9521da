/*
 * Lays out a grid of fashion item views for one fashion category and keeps their selection, red
 * points, wear state and scroll position in step. InitShow reuses or creates grid children in list
 * order, names each one "{type}_{id}" and chooses which item to select. It then lays out the grid,
 * applies the selection and, when a scroll bar is given, scrolls to the selected item. curShowType
 * decides which of five item-view components every method talks to. curFashionTf is the transform
 * the scroll position targets; selection and wear refreshes both update it.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using fashion;

public class fashionScrollView_svView : MonoBehaviour
{
    /// <summary>
    /// Parent of every item. Child order follows fashionDataList order, and RefreshItemClickState
    /// depends on that by pairing the two by index.
    /// </summary>
    public UIGrid guanZhiItemGrid_grid;
    /// <summary>
    /// Holds a FashionSysType cast to int. For a value outside the five handled types, every branch
    /// is skipped, so items are neither set up, named, selected nor notified.
    /// </summary>
    int curShowType;
    List<fashionsystemDB> fashionsystemDBList = new List<fashionsystemDB>();
    /// <summary>
    /// InitShow stores the caller's list reference, not a copy, so later changes the caller makes
    /// to that list show up here.
    /// </summary>
    List<FashionData> fashionDataList = new List<FashionData>();
    /// <summary>
    /// Assigned only in InitShow when a scroll bar is passed in. While it is null,
    /// SettingScrollBarValue leaves the bar alone.
    /// </summary>
    UIScrollBar scrollBar;
    float scrollBarValueCur;
    /// <summary>
    /// The item the scroll position targets. It is set by InitShow, RefreshItemClickState and
    /// RefreshWearState.
    /// </summary>
    Transform curFashionTf;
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
    /// Children beyond fashionDatas.Count are left in the grid as they are; RefreshItemClickState
    /// pairs children with fashionDataList by position and stops at the end of the list.
    /// </summary>
    public void InitShow(List<FashionData> fashionDatas, List<fashionsystemDB> fashionsystemDBs, GameObject objItem, int curType, int curShowFashionId = -1, UIScrollBar uIScrollBar = null, float scrollBarValue = 0, bool resetIs = false)
    {
        // The lists are stored before the loop, so RefreshItemClickState, called at the end, reads
        // this same list.
        fashionDataList = fashionDatas;
        fashionsystemDBList = fashionsystemDBs;
        curShowType = curType;
        // Stays -1 until the first active item showing a red point is found; that item then
        // overrides the chosen selection.
        int redPointShowId = -1;
        UIScrollView uIScrollView = transform.GetComponent<UIScrollView>();
        for (int i = 0; i < fashionDatas.Count; i++)
        {
            bool redPoint = false;
            // Config row for this entry. Its _id is compared with the requested id and used in the
            // child name, while the entry's nID drives the selection below.
            fashionsystemDB fashionsystemDB = JsonDB.Get_fashionsystemDB(fashionDatas[i].nID);
            GameObject showItem;
            // Existing children are reused by index and only the shortfall is instantiated. For
            // example, with 3 children and 5 entries, children 0 to 2 are reused and two copies of
            // objItem are created.
            if (i < guanZhiItemGrid_grid.transform.childCount)
            {
                showItem = guanZhiItemGrid_grid.transform.GetChild(i).gameObject;
            }
            else
            {
                showItem = Instantiate(objItem);
            }

            // Parenting with worldPositionStays false, then resetting scale and position, puts new
            // copies in grid space; Reposition places them later.
            showItem.transform.SetParent(guanZhiItemGrid_grid.transform, false);
            showItem.transform.localScale = Vector3.one;
            showItem.transform.localPosition = Vector3.zero;
            // An item whose config id equals the requested id becomes the scroll target even
            // before the final selection is known.
            if (curShowFashionId == fashionsystemDB._id)
            {
                curFashionTf = showItem.transform;
            }
            // Each branch does the same four things for its category's component. It initialises
            // the item with the scroll view, the config id, a flag that is true when nState is not
            // 0, and the data. It names the child "{type}_{id}" (type value 3 and id 205 give
            // "3_205") so RefreshWearState can find it. Finally it reads whether the red point is
            // shown after init.
            if (curShowType == (int)FashionSysType.ROLEFASHION)
            {
                showItem.transform.GetComponent<Fashion_ItemView>().InitShowInfo(uIScrollView, fashionsystemDB._id, fashionDataList[i].nState != 0, fashionDatas[i]);
                showItem.name = "" +(int)FashionSysType.ROLEFASHION + "_" + fashionsystemDB._id;
                redPoint = showItem.transform.GetComponent<Fashion_ItemView>().redPoint_go.activeSelf;
            }
            else if (curShowType == (int)FashionSysType.CHIBANG)
            {
                showItem.transform.GetComponent<Fashion_ChiBangItemView>().InitShowInfo(uIScrollView, fashionsystemDB._id, fashionDataList[i].nState != 0, fashionDatas[i]);
                showItem.name = "" + (int)FashionSysType.CHIBANG + "_" + fashionsystemDB._id;
                redPoint = showItem.transform.GetComponent<Fashion_ChiBangItemView>().redPoint_go.activeSelf;
            }
            else if (curShowType == (int)FashionSysType.ZUOQI)
            {
                showItem.transform.GetComponent<Fashion_ZuoQiItemView>().InitShowInfo(uIScrollView, fashionsystemDB._id, fashionDataList[i].nState != 0, fashionDatas[i]);
                showItem.name = "" + (int)FashionSysType.ZUOQI + "_" + fashionsystemDB._id;
                redPoint = showItem.transform.GetComponent<Fashion_ZuoQiItemView>().redPoint_go.activeSelf;
            }
            else if (curShowType == (int)FashionSysType.LIAOTIANKUANG)
            {
                showItem.transform.GetComponent<Fashion_LiaoTianKuangItemView>().InitShowInfo(uIScrollView, fashionsystemDB._id, fashionDataList[i].nState != 0, fashionDatas[i]);
                showItem.name = "" + (int)FashionSysType.LIAOTIANKUANG + "_" + fashionsystemDB._id;
                redPoint = showItem.transform.GetComponent<Fashion_LiaoTianKuangItemView>().redPoint_go.activeSelf;
            }
            else if (curShowType == (int)FashionSysType.TOUXIANG)
            {
                showItem.transform.GetComponent<Fashion_TouXiangItemView>().InitShowInfo(uIScrollView, fashionsystemDB._id, fashionDataList[i].nState != 0, fashionDatas[i]);
                showItem.name = "" + (int)FashionSysType.TOUXIANG + "_" + fashionsystemDB._id;
                redPoint = showItem.transform.GetComponent<Fashion_TouXiangItemView>().redPoint_go.activeSelf;
            }

            // Only the first active red-pointed item counts, because redPointShowId stops changing
            // once it is no longer negative.
            if (redPoint && redPointShowId < 0 && showItem.activeSelf)
            {
                redPointShowId = fashionDatas[i].nID;
            }


            // When no id was requested (-1), the first active item becomes the selection.
            // curShowFashionId is then non-negative, so later items leave it alone.
            if (curShowFashionId < 0 && showItem.activeSelf)
            {
                curShowFashionId = fashionDatas[i].nID;
            }


        }
        // A red-pointed item wins over both the requested item and the first active item. The test
        // is greater than 0, so an nID of 0 never overrides.
        if (redPointShowId > 0)
        {
            curShowFashionId = redPointShowId;
        }
        // Reposition runs before SettingScrollBarValue measures the selected item's place in the
        // grid.
        guanZhiItemGrid_grid.Reposition();
        // If no entry has the chosen nID, nothing is highlighted and no click message is sent. An
        // empty list leaves the id at -1 and ends up here.
        FashionData curfashionData = GetFashionData(fashionDataList, curShowFashionId);
        if (curfashionData != null)
        {
            RefreshItemClickState(curfashionData);
        }
        if (uIScrollBar != null)
        {
            // scrollBar is only assigned on this path; SettingScrollBarValue writes to it only
            // once a bar has been passed in.
            uIScrollView.verticalScrollBar = uIScrollBar;
            // The passed value is applied first. If resetIs is set, ResetPosition then moves the
            // view. SettingScrollBarValue finally overwrites the bar with the selected item's
            // position when a target exists.
            uIScrollBar.value = scrollBarValue;
            scrollBarValueCur = scrollBarValue;
            if (resetIs)
            {
                UIScrollView uIScrollView1 = transform.GetComponent<UIScrollView>();
                if (uIScrollView1 != null)
                {
                    uIScrollView1.ResetPosition();
                }
            }
            scrollBar = uIScrollBar;
            SettingScrollBarValue();
        }
    }

    /// <summary>
    /// Highlights the entry whose nID equals fashionData.nID, clears every other item and makes the
    /// highlighted child the scroll target. It then broadcasts the choice on a message named after
    /// the category. It does nothing, not even send the message, when the grid is empty or
    /// fashionData is null.
    /// </summary>
    public void RefreshItemClickState(FashionData fashionData)
    {
        int gridNum = guanZhiItemGrid_grid.transform.childCount;
        if (gridNum > 0 && fashionData != null)
        {
            // Children and fashionDataList are matched by index, so the loop stops at the smaller
            // of the two counts; extra children keep their old click state.
            for (int i = 0; i < gridNum && i < fashionDataList.Count; i++)
            {
                // Entries are compared only by nID. With duplicate nIDs, every match is
                // highlighted and curFashionTf ends on the last one.
                bool clickState = fashionData.nID == fashionDataList[i].nID;
                if (clickState)
                {
                    // curFashionTf changes only when a match is found, so with no match the
                    // previous scroll target stays.
                    curFashionTf = guanZhiItemGrid_grid.transform.GetChild(i);
                }
                if (curShowType == (int)FashionSysType.ROLEFASHION)
                {
                    Fashion_ItemView fashion_ItemView = guanZhiItemGrid_grid.transform.GetChild(i).GetComponent<Fashion_ItemView>();
                    if (fashion_ItemView != null)
                    {
                        fashion_ItemView.SettingClickState(clickState);
                    }
                }
                else if (curShowType == (int)FashionSysType.CHIBANG)
                {
                    Fashion_ChiBangItemView fashion_ChiBangItemView = guanZhiItemGrid_grid.transform.GetChild(i).GetComponent<Fashion_ChiBangItemView>();
                    if (fashion_ChiBangItemView != null)
                    {
                        fashion_ChiBangItemView.SettingClickState(clickState);
                    }
                }
                else if (curShowType == (int)FashionSysType.ZUOQI)
                {
                    Fashion_ZuoQiItemView fashion_ZuoQiItemView = guanZhiItemGrid_grid.transform.GetChild(i).GetComponent<Fashion_ZuoQiItemView>();
                    if (fashion_ZuoQiItemView != null)
                    {
                        fashion_ZuoQiItemView.SettingClickState(clickState);
                    }
                }
                else if (curShowType == (int)FashionSysType.LIAOTIANKUANG)
                {
                    Fashion_LiaoTianKuangItemView fashion_LiaoTianKuangItemView = guanZhiItemGrid_grid.transform.GetChild(i).GetComponent<Fashion_LiaoTianKuangItemView>();
                    if (fashion_LiaoTianKuangItemView != null)
                    {
                        fashion_LiaoTianKuangItemView.SettingClickState(clickState);
                    }
                }
                else if (curShowType == (int)FashionSysType.TOUXIANG)
                {
                    Fashion_TouXiangItemView fashion_TouXiangItemView = guanZhiItemGrid_grid.transform.GetChild(i).GetComponent<Fashion_TouXiangItemView>();
                    if (fashion_TouXiangItemView != null)
                    {
                        fashion_TouXiangItemView.SettingClickState(clickState);
                    }
                }

            }

            // The message name depends on curShowType, and an unhandled type sends nothing.
            if (curShowType == (int)FashionSysType.ROLEFASHION)
            {
                MsgDispatch.SendMsg("refreItemClickState_RoleFashion", fashionData);//跟随人物的点击状态
            }
            else if (curShowType == (int)FashionSysType.CHIBANG)
            {
                MsgDispatch.SendMsg("refreItemClickState_ChiBang", fashionData);//跟随人物的点击状态
            }
            else if (curShowType == (int)FashionSysType.ZUOQI)
            {
                MsgDispatch.SendMsg("refreItemClickState_ZuoQi", fashionData);//跟随人物的点击状态
            }
            else if (curShowType == (int)FashionSysType.LIAOTIANKUANG)
            {
                MsgDispatch.SendMsg("refreItemClickState_LiaoTianKuang", fashionData);//跟随人物的点击状态
            }
            else if (curShowType == (int)FashionSysType.TOUXIANG)
            {
                MsgDispatch.SendMsg("refreItemClickState_TouXiang", fashionData);//跟随人物的点击状态
            }
        }

    }

    /// <summary>
    /// Passes the same red-point list to the current category's component on every child, skipping
    /// children without that component. Selection and curFashionTf are not touched.
    /// </summary>
    public void RefeshRedPointState(List<RedPointData> redPointDatas)
    {
        int gridNum = guanZhiItemGrid_grid.transform.childCount;
        if (gridNum > 0)
        {
            for (int i = 0; i < gridNum; i++)
            {
                if (curShowType == (int)FashionSysType.ROLEFASHION)
                {
                    Fashion_ItemView fashion_ItemView = guanZhiItemGrid_grid.transform.GetChild(i).GetComponent<Fashion_ItemView>();
                    if (fashion_ItemView != null)
                    {
                        fashion_ItemView.RefreshRedPoint(redPointDatas);
                    }
                }
                else if (curShowType == (int)FashionSysType.CHIBANG)
                {
                    Fashion_ChiBangItemView fashion_ChiBangItemView = guanZhiItemGrid_grid.transform.GetChild(i).GetComponent<Fashion_ChiBangItemView>();
                    if (fashion_ChiBangItemView != null)
                    {
                        fashion_ChiBangItemView.RefreshRedPoint(redPointDatas);
                    }
                }
                else if (curShowType == (int)FashionSysType.ZUOQI)
                {
                    Fashion_ZuoQiItemView fashion_ZuoQiItemView = guanZhiItemGrid_grid.transform.GetChild(i).GetComponent<Fashion_ZuoQiItemView>();
                    if (fashion_ZuoQiItemView != null)
                    {
                        fashion_ZuoQiItemView.RefreshRedPoint(redPointDatas);
                    }
                }
                else if (curShowType == (int)FashionSysType.LIAOTIANKUANG)
                {
                    Fashion_LiaoTianKuangItemView fashion_LiaoTianKuangItemView = guanZhiItemGrid_grid.transform.GetChild(i).GetComponent<Fashion_LiaoTianKuangItemView>();
                    if (fashion_LiaoTianKuangItemView != null)
                    {
                        fashion_LiaoTianKuangItemView.RefreshRedPoint(redPointDatas);
                    }
                }
                else if (curShowType == (int)FashionSysType.TOUXIANG)
                {
                    Fashion_TouXiangItemView fashion_TouXiangItemView = guanZhiItemGrid_grid.transform.GetChild(i).GetComponent<Fashion_TouXiangItemView>();
                    if (fashion_TouXiangItemView != null)
                    {
                        fashion_TouXiangItemView.RefreshRedPoint(redPointDatas);
                    }
                }
            }
        }

    }


    /// <summary>
    /// 刷新穿戴状态
    /// </summary>
    public void RefreshWearState(List<FashionData> fashionDatas = null)
    {
        // Finds each entry's child by building "{type}_{nID}" in the same pattern InitShow uses,
        // and skips entries with no matching child. Any entry whose nState is 2 becomes the scroll
        // target; when several have it, the last one in the list wins. A null list does nothing,
        // not even the scroll update.
        if (fashionDatas != null)
        {
            for (int i = 0; i < fashionDatas.Count; i++)
            {
                Transform curFTf = null;
                if (curShowType == (int)FashionSysType.ROLEFASHION)
                {
                    string fashionName = "" + (int)FashionSysType.ROLEFASHION + "_" + fashionDatas[i].nID;
                    // Find searches only direct children of the grid, which is where InitShow puts
                    // every item.
                    curFTf = guanZhiItemGrid_grid.transform.Find(fashionName);
                    if (curFTf != null)
                    {
                        curFTf.GetComponent<Fashion_ItemView>().RefreshWearState(fashionDatas[i]);
                        if (fashionDatas[i].nState == 2)
                        {
                            curFashionTf = curFTf;
                        }
                    }
                }
                else if (curShowType == (int)FashionSysType.CHIBANG)
                {
                    string fashionName = "" + (int)FashionSysType.CHIBANG + "_" + fashionDatas[i].nID;
                    curFTf = guanZhiItemGrid_grid.transform.Find(fashionName);
                    if (curFTf != null)
                    {
                        curFTf.GetComponent<Fashion_ChiBangItemView>().RefreshWearState(fashionDatas[i]);
                        if (fashionDatas[i].nState == 2)
                        {
                            curFashionTf = curFTf;
                        }
                    }
                }
                else if (curShowType == (int)FashionSysType.ZUOQI)
                {
                    string fashionName = "" + (int)FashionSysType.ZUOQI + "_" + fashionDatas[i].nID;
                    curFTf = guanZhiItemGrid_grid.transform.Find(fashionName);
                    if (curFTf != null)
                    {
                        curFTf.GetComponent<Fashion_ZuoQiItemView>().RefreshWearState(fashionDatas[i]);
                        if (fashionDatas[i].nState == 2)
                        {
                            curFashionTf = curFTf;
                        }
                    }
                }
                else if (curShowType == (int)FashionSysType.LIAOTIANKUANG)
                {
                    string fashionName = "" + (int)FashionSysType.LIAOTIANKUANG + "_" + fashionDatas[i].nID;
                    curFTf = guanZhiItemGrid_grid.transform.Find(fashionName);
                    if (curFTf != null)
                    {
                        curFTf.GetComponent<Fashion_LiaoTianKuangItemView>().RefreshWearState(fashionDatas[i]);
                        if (fashionDatas[i].nState == 2)
                        {
                            curFashionTf = curFTf;
                        }
                    }
                }
                else if (curShowType == (int)FashionSysType.TOUXIANG)
                {
                    string fashionName = "" + (int)FashionSysType.TOUXIANG + "_" + fashionDatas[i].nID;
                    curFTf = guanZhiItemGrid_grid.transform.Find(fashionName);
                    if (curFTf != null)
                    {
                        curFTf.GetComponent<Fashion_TouXiangItemView>().RefreshWearState(fashionDatas[i]);
                        if (fashionDatas[i].nState == 2)
                        {
                            curFashionTf = curFTf;
                        }
                    }
                }

            }
            // Scrolling again after the loop brings the item with nState 2 into view, if one was
            // found.
            SettingScrollBarValue();
        }
    }

    /// <summary>
    /// 设置当前返回此时应该在滚动视图自己
    /// </summary>
    public void SettingScrollBarValue()
    {
        // The bar moves only when the scroll view, a target item and a scroll bar all exist.
        // Global.GetScrollBarValue works out the value that shows curFashionTf within this grid.
        UIScrollView uIScrollView = transform.GetComponent<UIScrollView>();
        if (uIScrollView != null && curFashionTf != null && scrollBar != null)
        {
            float tarValue = Global.GetScrollBarValue(guanZhiItemGrid_grid, uIScrollView, curFashionTf);
            scrollBar.value = tarValue;
        }
        // UpdatePosition is called whether or not the bar was moved above.
        uIScrollView.UpdatePosition();
    }

    /// <summary>
    /// Linear search that returns the first entry whose nID equals id, or null when none matches.
    /// For example, nIDs [5, 7, 7] with id 7 return the entry at index 1.
    /// </summary>
    public FashionData GetFashionData(List<FashionData> fashionDatas, int id = 0)
    {
        FashionData needData = null;
        for (int i = 0; i < fashionDatas.Count; i++)
        {
            if (id == fashionDatas[i].nID)
            {
                needData = fashionDatas[i];
                break;
            }
        }
        return needData;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
