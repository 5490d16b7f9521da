/*
 * Shows a reward tip panel from a dictionary argument. Init can place the content at a given
 * position, shift it by whole-number offsets and clamp its x into a fixed band, then parse an
 * encoded drop string and build item icons under a grid. Icons are created by a BUILDPUBLICITEM
 * message, after which the grid and scroll view are re-laid out. A click on the mask sprite closes
 * the panel by its registered name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;
using InterMsg;

/// <summary>
///FP获得道具提示（面板功能）
/// </summary>
public class WinLfGetItemTipPanelView : CustomBehavior
{
    /// <summary>
    /// 遮罩面板
    /// </summary>
    public UISprite maskBg_spr;

    /// <summary>
    /// 内容GameObject
    /// </summary>
    public GameObject content_go;

    /// <summary>
    /// 滚动面板
    /// </summary>
    public UIScrollView scrollView_sv;

    /// <summary>
    /// 奖励格
    /// </summary>
    public UIGrid getWinItem_grid;

    /// <summary>
    /// 窗口名字
    /// </summary>
    public const string panelName = "winlfgetitemtippanel";

    /// <summary>
    /// 界面左边最大宽度偏移值
    /// </summary>
    public const int leftMaxOffsetX = -350;

    /// <summary>
    /// 界面右边最大宽度偏移值
    /// </summary>
    public const int rightMaxOffsetX = 350;




    /// <summary>
    /// 添加UI组件事件监听
    /// </summary>
    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler already on the mask rather than adding one.
        UIEventListener.Get(maskBg_spr.gameObject).onClick = OnBgClick;
    }

    /// <summary>
    /// 添加事件监听
    /// </summary>
    private void AddListeners()
    {
    }

    /// <summary>
    /// 移除事件监听
    /// </summary>
    private void RemoveListeners()
    {

    }

    /// <summary>
    /// OnAwake
    /// </summary>
    private void Awake()
    {
        //添加UI事件监听
        AddUIListeners();

        //添加事件监听
        AddListeners();
    }

    /// <summary>
    /// OnDestroy
    /// </summary>
    void OnDestroy()
    {
        //移除事件监听
        RemoveListeners();
    }

    /// <summary>
    /// A null param leaves the panel empty; otherwise it is read as a string-keyed dictionary.
    /// </summary>
    public override void Init(object param)
    {
        if (param == null)
        {
            return;
        }
        Dictionary<string,object> mParam = param as Dictionary<string,object>;
        //是否有传入坐标
        if(mParam.ContainsKey("Pos"))
        {
            // The value must be a boxed Vector2, and it sets the world position; the offsets that
            // follow are added in local space.
            Vector2 pos = (Vector2)mParam["Pos"];
            content_go.transform.position = pos;
        
            //是否有传入偏移值
            if(mParam.ContainsKey("OffsetX") &&
            mParam.ContainsKey("OffsetY"))
            {
                // Both offsets are parsed from their text form, and if either fails neither is
                // applied.
                if(int.TryParse(mParam["OffsetX"].ToString(),out int mOffsetX) &&
                    int.TryParse(mParam["OffsetY"].ToString(),out int mOffsetY))
                {
                    content_go.transform.localPosition = new Vector2(content_go.transform.localPosition.x + mOffsetX,
                    content_go.transform.localPosition.y + mOffsetY);
                }
            }

            //防止提示超出屏幕 优化体验
            ConfirmOffset();
        }

        //是否有传入数据
        if(mParam.ContainsKey("Data"))
        {
            // Format: entries split by '#', each "name-level*items", items split by '|', each
            // "typeID;count".
            string data = mParam["Data"].ToString();
            string[] dropArray = null;
            if(data.Contains("#"))
            {
                dropArray = data.Split('#');
            }
            else
            {
                dropArray = new string[]{ data };
            }
            for(int i = 0;i < dropArray.Length;i++)
            {
                string[] typeIdArray = dropArray[i].Split('*');
                // The level is the text after the first '-'; an entry is used when the main
                // character's level is at most that value. Example: "a-10*1001;2#b-20*2001;1" at
                // level 15 skips a and builds one item 2001 with count 1.
                if(int.TryParse(typeIdArray[0].Split('-')[1],out int lv) &&
                    Global.mInterClient.mMainCharacter.mLevel <= lv)
                {
                    string[] resultArray = null;
                    if(typeIdArray[1].Contains("|"))
                    {
                         resultArray = typeIdArray[1].Split('|');
                    }
                    else
                    {
                        resultArray = new string[]{ typeIdArray[1] };
                    }
                    
                    for(int j = 0;j < resultArray.Length;j++)
                    {
                        // Pairs whose ID or count does not parse are skipped without stopping the
                        // loop.
                        string[] dataInfo = resultArray[j].Split(';');
                        if(int.TryParse(dataInfo[0],out int mTypeID) &&
                            int.TryParse(dataInfo[1],out int mNum))
                        {
                            //设置数据
                            int mZipNum = mNum;
                            UtilItemParam param1 = new UtilItemParam();
                            param1.mParent = getWinItem_grid.transform;
                            param1.mTypeID = mTypeID;
                            param1.mZipNum = mZipNum;

                            //是否是装备，如果是装备则初始化装备属性，防止报空
                            if (InterMsg.InterItemDef.IsSpiritEquip(mTypeID))
                            {
                                // Spirit equipment gets an item record with purify level 0
                                // attached, so the builder has item data for it.
                                InterItem interItem = new InterItem();
                                interItem.mTypeID = mTypeID;
                                interItem.mPurifyLevel = 0;
                                param1.mItem = interItem;
                            }

                            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param1, true);
                        }
                    }

                    // Lays out the built icons and rewinds the scroll view; the return means only
                    // the first matching entry is shown.
                    getWinItem_grid.Reposition();
                    scrollView_sv.ResetPosition();
                    return;
                }
            }
        }
        
    }

    /// <summary>
    /// 防止提示超出屏幕 优化体验
    /// </summary>
    private void ConfirmOffset()
    {
        // Only x is clamped, e.g. 420 becomes 350 and -500 becomes -350; y is left as set.
        Vector3 tempPos = content_go.transform.localPosition;
        if(tempPos.x < leftMaxOffsetX)
        {
            tempPos.x = leftMaxOffsetX;
        }
        if(tempPos.x > rightMaxOffsetX)
        {
            tempPos.x = rightMaxOffsetX;
        }
        content_go.transform.localPosition = tempPos;
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    private void ClosePanel()
    {
        // Closes by panelName, so that constant must match the name the panel was opened with.
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// 背景点击事件监听
    /// </summary>
    private void OnBgClick(GameObject go)
    {
        //关闭窗口
        ClosePanel();
    }

    /// <summary>
    /// 播放按钮背景音
    /// </summary>
    public void PlaySound()
    {
        //播放打开或关闭窗口背景音
        Global.OpenCloseSound();
    }
}
