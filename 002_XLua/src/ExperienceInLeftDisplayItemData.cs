/*
 * Drives one entry in a dungeon-side info list, with three layouts: title plus description, title
 * plus reward grid, or all parts hidden. InitItem resets itemHeight, picks the layout from
 * info.nType, and then sizes the BoxCollider from the summed height. In a storyline section map,
 * the description layout also parses the star time limits from config and starts the TimeUpdate
 * coroutine. That coroutine waits for the "OnStorylineStartFight" message to set isStartFight,
 * then counts whole seconds and dims the stars as each limit passes. GetItemHeight and
 * GetMinBgHeight report the resulting sizes to whatever lays the items out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using LogicLibrary;
using DataLibrary;
using AllaNor;

/// <summary>
/// 副本排队动态item控制
/// </summary>
public class ExperienceInLeftDisplayItemData : MonoBehaviour
{

    [Tooltip("标题框占高（背景高度+与下面的间隔）")]
    public int titleHeight = 36;
    [Tooltip("奖励占高")]
    public int awardHeight = 76;
    [Tooltip("两个item间隔")]
    public int spaceHeight = 4;


    [Tooltip("碰撞体标准宽度")]
    public float itemBoxColliderWidth = 230;

    [Tooltip("底板背景宽度")]
    public int bgWidth = 230;

    //-----------Obj---------------
    public GameObject title_go;
    public UISprite title_spr;
    public UILabel title_lbl;

    public GameObject award_go;
    public UIScrollBar awardBar_sbar;
    public UIGrid awardGrid_grid;

    public GameObject desp_go;
    public UILabel desp_lbl;

    public UISprite bg;

    [Tooltip("剧情闯关星星")]
    public GameObject stroylineObj;
    [Tooltip("剧情闯关副本星星未亮图片名")]
    public string starGreySpriteName;
    [Tooltip("剧情闯关副本星星亮图片名")]
    public string starShineSpriteName;
    [Tooltip("剧情闯关副本背景高")]
    public int storylineBGHeight = 284;

    //----------引用-----------------
    List<UISprite> starSpritesList = new List<UISprite>();
    UILabel storylineTips;
    ExperiencePanelLogic logic;
    BoxCollider itemCollider;
    /// <summary>
    /// Built up by each Set*Type call: title, then award or description, then spacing;
    /// SetBoxCollider and GetItemHeight read it.
    /// </summary>
    int itemHeight;

    LittleMapLogic littleMapLogic;
    DateTime historyTime;
    DateTime currentTime;
    TimeSpan ts;
    bool isStoryline;
    Coroutine coroutineUpdateTime;
    int[] twoStarTimeRange;
    int[] threeStarTimeRange;
    int totalTime;
    int currentSec;
    /// <summary>
    /// Set by OnStartFight and cleared when TimeUpdate finishes; until it is set, the countdown
    /// does not advance.
    /// </summary>
    bool isStartFight;
    //------------Init--------------
    void Awake()
    {
        // Registered once per component, so every item instance reacts to the same start-fight
        // message.
        MsgDispatch.AddListener("OnStorylineStartFight", OnStartFight);
    }

    void OnDestory()
    {
        MsgDispatch.RemoveListener("OnStorylineStartFight", OnStartFight);
    }

    public void InitItem(FuBenDisplayInfo.ShowInfo info)
    {
        LoggerHelper.Debug("副本==显示类型==111==" + info.nType);
        // The logic and collider are cached on the first call, so SetAwardType relies on InitItem
        // having run first.
        if (logic == null)
        {
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }
        if (itemCollider == null)
        {
            itemCollider = gameObject.GetComponent<BoxCollider>();
        }
        // The height is rebuilt from zero on each call, so reusing an item for a new info does not
        // carry over the old size.
        itemHeight = 0;
        switch (info.nType)
        {
            case 1:
                SetDespType(info);
                break;
            case 2:
                SetAwardType(info);
                break;
            default:
                SetEmptyType();
                break;
        }
        SetBoxCollider();
    }

    /// <summary>
    /// 设置活动无任何信息
    /// </summary>
    void SetEmptyType()
    {
        GameObjectExpand.AFHide(title_go);
        GameObjectExpand.AFHide(award_go);
        GameObjectExpand.AFHide(desp_go);
        GameObjectExpand.AFHide(stroylineObj);
    }

    void SetDespType(FuBenDisplayInfo.ShowInfo info)
    {
        GameObjectExpand.AFHide(stroylineObj);

        // The storyline branch runs only when this system is open and the current map ID is in the
        // manager's section list; otherwise only the title and description are shown.
        if (SystemOpenUtil.CheckUIDOpen("1300"))
        {
            var mapid = Global.mInterClient.mMap.mMap_ID;
            var manager = UIMsgReceive.instance.allManagers[typeof(StorylineManager).ToString()] as StorylineManager;
            if (manager != null)
            {
                var list = manager.GetSectionMapID();
                twoStarTimeRange = new int[2];
                threeStarTimeRange = new int[2];
                if (list.Contains(mapid))
                {
                    isStoryline = true;
                    // The star sprites are looked up once, as children named star1 to star3, and
                    // start grey.
                    if (starSpritesList == null || starSpritesList.Count == 0)
                    {
                        for (int i = 1; i <= 3; i++)
                        {
                            var _tmpStarSprite = stroylineObj.transform.Find("star" + i).GetComponent<UISprite>();
                            _tmpStarSprite.spriteName = starGreySpriteName;
                            starSpritesList.Add(_tmpStarSprite);
                        }
                    }
                    if (storylineTips == null)
                    {
                        storylineTips = stroylineObj.transform.GetComponentInChildren<UILabel>();
                        storylineTips.text = "";
                    }
                    if (littleMapLogic == null)
                    {
                        littleMapLogic = UIMsgReceive.instance.littleMap.typeObj as LittleMapLogic;
                    }
                    var sInfo = StorylineManager.GetStorylineInfo(StorylineManager.GetChapterIDByConfigKey(info.param1), StorylineManager.GetSectionIDByConfigKey(info.param1));
                    totalTime = sInfo.GetConfig()._time;
                    var starParam = sInfo.GetConfig()._star_param.Split('|');
                    // Each '|' entry is "stars;a;b", and only entries starting with 2 or 3 are
                    // used. For example, "3;0;60|2;0;120" gives threeStarTimeRange {0,60} and
                    // twoStarTimeRange {0,120}; if an entry is absent, its range stays zeros.
                    for (int i = 0; i < starParam.Length; i++)
                    {
                        if (starParam[i].Split(';')[0] == "2")
                        {
                            twoStarTimeRange[0] = int.Parse(starParam[i].Split(';')[1]);
                            twoStarTimeRange[1] = int.Parse(starParam[i].Split(';')[2]);
                        }
                        else if (starParam[i].Split(';')[0] == "3")
                        {
                            threeStarTimeRange[0] = int.Parse(starParam[i].Split(';')[1]);
                            threeStarTimeRange[1] = int.Parse(starParam[i].Split(';')[2]);
                        }
                    }
                    if (littleMapLogic.GetLimitTime() >= 0)
                    {
                        // The previous countdown is stopped so that two coroutines never write the
                        // same stars and label.
                        if (coroutineUpdateTime != null)
                        {
                            StopCoroutine(coroutineUpdateTime);
                        }
                        coroutineUpdateTime = StartCoroutine(TimeUpdate());
                    }

                    GameObjectExpand.AFShow(stroylineObj);
                }
            }
            else
            {
                LoggerHelper.Error("UIMsgReceive.allManagers doesn't exist StorylineManager");
            }
        }


        GameObjectExpand.AFShow(title_go);
        title_lbl.text = info.sTitle;
        itemHeight += titleHeight;

        GameObjectExpand.AFHide(award_go);

        GameObjectExpand.AFShow(desp_go);
        desp_lbl.text = info.sDesc;
        itemHeight += GetDespHeight();

        bg.width = bgWidth;
        // A storyline item uses the fixed storylineBGHeight for the background, while itemHeight,
        // and so the collider, still follows the title and description heights.
        bg.height = isStoryline ? storylineBGHeight : itemHeight;
        itemHeight += spaceHeight;

        SetBgDoHook();

    }

    void OnStartFight(object param)
    {
        // Any non-null payload counts as the fight starting.
        if (param == null)
        {
            return;
        }
        isStartFight = true;
    }

    IEnumerator TimeUpdate()
    {
        var t = 0f;
        var tip = 0;
        var i = 0;
        var total = totalTime;
        // i counts elapsed seconds and total counts down from totalTime. The loop runs totalTime +
        // 1 seconds, until total drops below zero.
        while (total >= 0)
        {

            // Example with the ranges {0,60}, {0,120} and totalTime 180: at i=30 all three stars
            // shine and tip is 30; at i=90 two shine with tip 30; at i=150 one shines with tip 30;
            // at i=180 all are grey.
            if (i <= threeStarTimeRange[1])
            {
                tip = threeStarTimeRange[1] - i;
                storylineTips.text = Global.GetTip("STORYLINE_CHALLENGE_TIPS_1", tip, 2);
                for (int j = 0; j < starSpritesList.Count; j++)
                {
                    starSpritesList[j].spriteName = starShineSpriteName;
                }
            }
            else if (i > threeStarTimeRange[1] && i < twoStarTimeRange[1])
            {
                tip = twoStarTimeRange[1] - i;
                storylineTips.text = Global.GetTip("STORYLINE_CHALLENGE_TIPS_1", tip, 1);
                for (int j = 0; j < starSpritesList.Count; j++)
                {
                    starSpritesList[j].spriteName = j <= 1 ? starShineSpriteName : starGreySpriteName;
                }
            }
            else if (i >= twoStarTimeRange[1] && i < totalTime)
            {
                tip = totalTime - i;
                storylineTips.text = Global.GetTip("STORYLINE_CHALLENGE_TIPS_2", tip);
                for (int j = 0; j < starSpritesList.Count; j++)
                {
                    starSpritesList[j].spriteName = j == 0 ? starShineSpriteName : starGreySpriteName;
                }
            }
            else
            {
                for (int j = 0; j < starSpritesList.Count; j++)
                {
                    starSpritesList[j].spriteName = starGreySpriteName;
                }
                storylineTips.text = Global.GetTip("F_B_W_4");
            }

            // Once isStartFight is true, this yields only one frame, so the loop runs once per
            // frame and accumulates deltaTime.
            yield return new WaitUntil(() => { return isStartFight; });
            t += Time.deltaTime;

            if (t >= 1f)
            {
                // Subtracting 1 instead of zeroing keeps the fractional carry, so the seconds do
                // not drift with frame length.
                t--;
                total--;
                i++;
            }

        }
        yield return null;
        // The flag is cleared so that a later countdown waits for the next start-fight message.
        isStartFight = false;
    }

    /// <summary>
    /// 自己编号为背景的DoHook
    /// </summary>
    void SetBgDoHook()
    {
        // Assignment replaces any earlier click handler on this item; only the description layout
        // installs it.
        UIEventListener.Get(gameObject).onClick = DoHook;
    }

    /// <summary>
    /// Do Hook
    /// </summary>
    void DoHook(GameObject go)
    {

        DisplayMap.mTarget._hookController.Hook(true);
    }


    void SetAwardType(FuBenDisplayInfo.ShowInfo info)
    {
        GameObjectExpand.AFHide(stroylineObj);

        GameObjectExpand.AFShow(title_go);
        title_lbl.text = info.sTitle;
        itemHeight += titleHeight;

        GameObjectExpand.AFShow(award_go);
        // The reward string is parsed by the logic cached in InitItem and laid out in the grid
        // with its scrollbar.
        logic.SetAwardItemList(awardGrid_grid, logic.ParseRewardMsg(info.award), true, awardBar_sbar);
        itemHeight += awardHeight;

        GameObjectExpand.AFHide(desp_go);

        bg.width = bgWidth;
        // With default values, the height is 36 + 76 = 112 for the background and 116 for
        // itemHeight after spacing.
        bg.height = itemHeight;
        itemHeight += spaceHeight;
    }

    /// <summary>
    /// 副本结束的胜利奖励
    /// </summary>
    public void SetFubenDownAward()
    {
        GameObjectExpand.AFHide(stroylineObj);

        GameObjectExpand.AFShow(title_go);
        title_lbl.text = Global.GetTip("Copy_WinTitle_1");
        // itemHeight is not reset here, so the heights are added to its current value, and the
        // collider is not resized by this method.
        itemHeight += titleHeight;

        GameObjectExpand.AFShow(award_go);
        // This local fetch shadows the cached field, so the method works even if InitItem never
        // ran.
        var logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        logic.SetAwardItemList(awardGrid_grid, InstanceDungeonViewData.InstanceDungeonAward, true, awardBar_sbar);
        itemHeight += awardHeight;

        GameObjectExpand.AFHide(desp_go);

        bg.width = bgWidth;
        bg.height = itemHeight;
        itemHeight += spaceHeight;

    }

    int GetDespHeight()
    {
        // The label's height counts only while the description object is active; SetDespType shows
        // it before asking.
        if (desp_go.activeSelf)
        {
            return desp_lbl.height;
        }
        else
        {
            return 0;
        }
    }

    void SetBoxCollider()
    {
        if (itemCollider == null)
        {
            itemCollider = gameObject.AddComponent<BoxCollider>();
        }
        // The depth is fixed at 1, and the width is the inspector value rather than the background
        // width.
        itemCollider.size = new Vector3(itemBoxColliderWidth, itemHeight, 1f);
        // A negative half-height centre makes the box extend downward from the item's pivot. For
        // example, itemHeight 116 gives a centre y of -58.
        itemCollider.center = new Vector3(0, itemHeight / -2f);
    }

    public int GetItemHeight()
    {
        return itemHeight;
    }

    public int GetMinBgHeight()
    {
        if (!isStoryline)
        {
            // With defaults this is 36 + 76 + 4 = 116; storyline items instead report their fixed
            // background height.
            return titleHeight + awardHeight + spaceHeight;
        }
        else
        {
            return storylineBGHeight;
        }

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
