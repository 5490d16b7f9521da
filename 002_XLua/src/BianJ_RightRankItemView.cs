/*
 * Each instance is one row of the rank reward list. It shows a medal sprite for ranks 1 to 3 or a
 * number label otherwise, and fills its grid with reward items parsed from "id;count" entries
 * separated by '|'. Existing grid children are hidden and reused in order before any new item is
 * created. After the regular rewards, a per-rank bonus item is placed at the front of the grid.
 * InitShowInfo stores the rank before building rewards because the bonus lookup reads it.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using AllaNor;
using LogicLibrary;
using XLua;

/// <summary>
/// 描述:边境Boss排名右侧奖励,item
/// 时间:2020.12.14
/// </summary>
public class BianJ_RightRankItemView : MonoBehaviour
{
    //rank物品节点
    public UIGrid awardItem_grid = null;
    //排名图片icon
    public UISprite rankIcon_spr;
    //rank字体
    public UILabel rank_lbl;
    /// <summary>
    /// InitShowInfo assigns the list's scroll view here so drags on the row scroll the parent.
    /// </summary>
    public UIDragScrollView dragBox;

    //当前物品的排名
    private int itemRank;

    //排名图片前3名
    public const string rankSprName_1 = "img_phb_dymicon";
    public const string rankSprName_2 = "img_phb_demicon";
    /// <summary>
    /// These three names map ranks 1, 2 and 3 in GetRankSpriteName.
    /// </summary>
    public const string rankSprName_3 = "img_phb_dsmicon";
    /// <summary>
    /// UGUI点击事件
    /// </summary>
    private void AddUIListeners()
    {
    }

    /// <summary>
    /// 添加分发事件
    /// </summary>
    private void AddListeners()
    {

    }

    /// <summary>
    /// 移除分发事件
    /// </summary>
    private void RemoveListeners()
    {

    }

    /// <summary>
    /// 预制件对象被实例化部分赋值
    /// </summary>
    void Awake()
    {
        // All three listener hooks in this class are empty, so Awake and OnDestroy currently have
        // no effect.
        AddUIListeners();
        AddListeners();
    }

    /// <summary>
    /// 预制件对象被移除隐藏时部分赋值
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 初始化页面信息
    /// </summary>
    /// <param name="uIScroll">父节点</param>
    /// <param name="rank">排名</param>
    /// <param name="awardInfo">奖励信息</param>
    public void InitShowInfo(UIScrollView uIScroll, int rank = 0, string awardInfo = "")
    {
        //1.0设置拖动的父类
        dragBox.scrollView = uIScroll;
        // This is stored before ShowRankAwardItem runs, because ShowRankOtherAward reads it from
        // there.
        itemRank = rank;
        //2.0初始化rank排名显示
        ShowRankInfo(rank);

        //3.0显示排名奖励
        ShowRankAwardItem(awardInfo);

    }

    /// <summary>
    /// 显示rank排名信息
    /// </summary>
    /// <param name="rank"></param>
    private void ShowRankInfo(int rank = 0)
    {
        // Ranks of 0 or below also take the icon branch, where GetRankSpriteName returns an empty
        // name.
        this.rank_lbl.text = "";
        if (rank <= 3)
        {
            rankIcon_spr.gameObject.SetActive(true);
            rankIcon_spr.spriteName = GetRankSpriteName(rank);
        }
        else
        {
            rankIcon_spr.gameObject.SetActive(false);
            rank_lbl.text = rank.ToString();
        }
    }

    /// <summary>
    /// 获取图片名称
    /// </summary>
    /// <param name="rank"></param>
    /// <returns></returns>
    private string GetRankSpriteName(int rank)
    {
        //1.0设置图片名称
        string spriteName = "";
        // Only 1, 2 and 3 map to medal sprites; any other rank returns the empty string.
        switch (rank)
        {
            case 1:
                spriteName = rankSprName_1;
                break;
            case 2:
                spriteName = rankSprName_2;
                break;
            case 3:
                spriteName = rankSprName_3;
                break;
            default:
                break;
        }
        return spriteName;
    }

    /// <summary>
    /// 初始化显示排名奖励信息
    /// </summary>
    /// <param name="awardInfo"></param>
    private void ShowRankAwardItem(string awardInfo = "")
    {
        //1.0获取子节点信息
        int childCount = awardItem_grid.transform.childCount;
        // All existing children are hidden and collected for reuse; any not reused stay hidden.
        List<GameObject> itemList = new List<GameObject>();
        for (int i = 0; i < childCount; i++)
        {
            GameObject itemGo = awardItem_grid.transform.GetChild(i).gameObject;
            itemGo.SetActive(false);
            itemList.Add(itemGo);
        }

        // An empty reward string leaves every child hidden and adds no bonus item.
        if (!string.IsNullOrEmpty(awardInfo))
        {
            //2.0分割参数
            string[] awardArr = new string[] { awardInfo };
            if (awardInfo.Contains("|"))
            {
                // For example, "101;2|205;1" becomes two entries, each producing one item.
                awardArr = awardInfo.Split('|');
            }

            //3.0循环创建奖励方法
            for (int i = 0; i < awardArr.Length; i++)
            {
                // The first field is the item id and the optional second field is the count;
                // unparsable fields stay 0.
                string[] itemArr = awardArr[i].Split(';');
                //3.1创建物品
                UtilItemParam _param = new UtilItemParam();
                _param.mParent = awardItem_grid.transform;
                //3.2物品ID
                _param.mTypeID = 0;
                int _typeId = 0;
                if (int.TryParse(itemArr[0],out _typeId))
                {
                    _param.mTypeID = _typeId;
                }
                //3.3 数量
                _param.mZipNum = 0;
                int _zipNum = 0;
                if (itemArr.Length > 1 && int.TryParse(itemArr[1], out _zipNum))
                {
                    _param.mZipNum = _zipNum;
                }
                //3.4放大缩小一点
                _param.mLocalScale = Vector3.one * 0.68f;

                //3.5尝试重用物品
                if(i < itemList.Count)
                {
                    // The i-th existing child is reactivated and rebuilt with the new parameters
                    // instead of creating a new object.
                    GameObject itemGo = itemList[i];
                    itemGo.SetActive(true);
                    itemGo.transform.GetComponent<PubItemView>().Create(_param);
                }
                else
                {
                    //3.3初始化创建
                    Global.uiMsgReceive.CreatPubItem(_param);
                }
            }
            //额外奖励
            ShowRankOtherAward(awardArr.Length,itemRank);
        }
        // This makes the grid lay out its children again after items were shown, hidden or
        // created.
        awardItem_grid.repositionNow = true;
    }

    /// <summary>
    /// 额外奖励
    /// </summary>
    private void ShowRankOtherAward(int index = 0 ,int rank= 0)
    {
        //1.0获取对应排名的额外奖励
        string rankOtherAward = GetRankOtherAwardInfos(rank);
        // Only rank 1 has a bonus string, so other ranks add nothing here.
        if(!string.IsNullOrEmpty(rankOtherAward))
     {
            //2.0分割参数
            string[] awardArr = new string[] { rankOtherAward };
            // Only the first two fields, id and count, are read; any further fields are ignored.
            if (rankOtherAward.Contains(";"))
            {
                awardArr = rankOtherAward.Split(';');
            }

            //3.0创建
            //3.1创建物品
            int typeId = 0;
            int num = 0;
            if (awardArr.Length > 0 && int.TryParse(awardArr[0], out int _temp))
            {
                typeId = _temp;
            }
            if (awardArr.Length > 1 && int.TryParse(awardArr[1], out int _temp1))
            {
                num = _temp1;
            }
            UtilItemParam _param = new UtilItemParam();
            _param.mParent = awardItem_grid.transform;
            _param.mTypeID = typeId;
            _param.mZipNum = num;
            // The bonus item is scaled to 0.7, while regular rewards use 0.68.
            _param.mLocalScale = Vector3.one * 0.7f;
            // index is the number of regular rewards, so the child just after them is reused if it
            // exists. With two rewards, child 2 is reused.
            if(awardItem_grid.transform.childCount > index)
            {
                //3.2 再原节点基础上进行复用
                GameObject itemGo = awardItem_grid.transform.GetChild(index).gameObject;
                itemGo.SetActive(true);
                // Moving the item to the first sibling places the bonus ahead of the regular
                // rewards when the grid repositions.
                itemGo.transform.SetAsFirstSibling();
                itemGo.transform.GetComponent<PubItemView>().Create(_param);
            }
            else
            {
                //3.3初始化创建
                var item_go = Global.uiMsgReceive.CreatPubItem(_param);
                // A newly created bonus item is moved to the front as well.
                item_go.transform.SetAsFirstSibling();
            }
        }
    }

    /// <summary>
    /// 查额外奖励表获取 排名对应的额外奖励道具（根据各个排名发放额外奖励物品）
    /// </summary>
    private string GetRankOtherAwardInfos(int rank = 0)
    {
        string itemInfos = "";
        // The string is in the same "id;count" form that ShowRankOtherAward parses.
        if (rank == 1)
        {
            itemInfos = "1114;1;1";
        }
        return itemInfos;
    }

    /// <summary>
    /// 音效
    /// </summary>
    public void PlaySound()
    {
        // Plays the shared open/close sound through Global.
        Global.OpenCloseSound();
    }

}
