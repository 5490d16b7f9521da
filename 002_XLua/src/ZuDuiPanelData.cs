/*
 * Builds and drives the scrollable list of challenge entries and the shared detail area below it.
 * InitData sends a request, and the reply comes back through CommonLuaMsg as a Teamfuben message
 * that starts the CreateItem coroutine. CreateItem walks the config entries in sorted key order,
 * reuses or creates item objects, feeds each one its slice of the server arrays, marks red points,
 * then selects one entry and scrolls to it. Selecting an entry copies its counts and awards into
 * the shared labels and binds the challenge and team buttons to that item's methods. Left and
 * right buttons step through ItemDataList from curIndex.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Zdfb;
using System.Linq;
using System;
using System.IO;
using AllaNor;
using LogicLibrary;

public class ZuDuiPanelData : CustomBehavior
{
    public UILabel tip_lbl;

    public UIButton help_btn;
    public UIScrollBar fubenBar_sbar;
    public UIGrid fuBenParent_grid;

    public UIGrid awardGrid_grid;
    public UIScrollBar awardBar_sbar;

    public UILabel normalGetCount_lbl;
    public UILabel helpGiftCount_lbl;

    public UIButton teamButton_btn;
    public UIButton challengeButton_btn;

    public GameObject challengeRedPoint_go;

    public GameObject mContent;

    public Transform mFuBenItemList;
    public GameObject mFuBenItem;
    [HideInInspector]
    public List<ZuDuiItemData> ItemDataList = new List<ZuDuiItemData>();
    [HideInInspector]
    public int mSmall_type=0;
    [HideInInspector]
    public int GuideID = 0;

    public const string BuyTimesTip = "TIP_ANCIENTBLOOD_BUYTIMES";
    public const string AncientBloodTip = "TIP_TEAM_ANCIENTBLOOD";

    private void Awake()
    {
        MsgDispatch.AddListener((int)MsgDispatch.OutPanelMsgID.emCommonLuaMsg, CommonLuaMsg);
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    /// <summary>
    /// Expects a boxed int. Null or any other type throws on unboxing, the exception is swallowed,
    /// and GuideID keeps its previous value.
    /// </summary>
    public override void Init(object param)
    {
        try
        {
            GuideID = (int)param;
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Must run before any entry is selected, because SetAward calls through logic. HelpClick also
    /// needs logic.
    /// </summary>
    public void InitItem(int typeid)
    {
        selectTypeId = typeid;
        if (logic == null)
        {
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }
    }

    /// <summary>
    /// Only sends the request. The list is built later, when the reply reaches CommonLuaMsg.
    /// </summary>
    public void InitData()
    {
        LoadJson();
        tip_lbl.text = Global.GetTip(AncientBloodTip);
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener((int)MsgDispatch.OutPanelMsgID.emCommonLuaMsg, CommonLuaMsg);
    }

    /// <summary>
    /// Expects a dictionary with int "windowid", int "talkid" and a Stream under "msg". Only
    /// messages for the group window are handled.
    /// </summary>
    private void CommonLuaMsg(object param)
    {
        Dictionary<object, object> tempDict = (Dictionary<object, object>)param;
        int windowid = (int)tempDict["windowid"];
        int tag = (int)tempDict["talkid"];
        Stream stream = (Stream)tempDict["msg"];

        if (windowid == (int)MsgDispatch.engine_window_id.engine_window_id_group)
        {
            if ((int)InterMsgType.eGroupMsgTeamFuBenInfo == tag)
            {
                if (stream != null)
                {
                    Teamfuben msg = Global.ProtoDeserialize<Teamfuben>(stream);
                    try
                    {
                        StartCoroutine(CreateItem(msg));
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Error(ex.Message);
                    }
                }
            }
            else if ((int)InterMsgType.eGroupMsgNoGroupFlag == tag)
            {
                NoGroupFlag msg = Global.ProtoDeserialize<NoGroupFlag>(stream);
                try
                {
                    if (msg.mNoGroupFlag == 1)
                    {
                        // Opens the team for the small type recorded by the last challenge.
                        InterMsg.InterGroupMember.OpenTeam(mSmall_type);
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error(ex.Message);
                }
            }
        }
    }

    private void LoadJson()
    {
        try
        {
            Global.mInterClient.LuaMsg("zdfb", 100, "");
        }
        catch (Exception ex)
        {
            LoggerHelper.Error("组队副本出错：" + ex.Message);
        }
    }

    /// <summary>
    /// Sets curIndex before the buttons are rebound, so left and right navigation starts from this
    /// entry.
    /// </summary>
    public void ItemSelectClick(ZuDuiItemData itemData)
    {
        curIndex = itemData.mIndex;
        SetTimes(itemData.mfreetime, itemData.mheaptime);
        SetAward(itemData.awardInfo);
        challengeAction = itemData.TiaoZhan_Click;
        teamAciton = itemData.CreateTeam;
        SetSelected(itemData.mIndex);
    }

    private void SetAward(List<CommonAwardInfo> awardInfo)
    {
        // Uses the logic fetched in InitItem to lay out the award grid with its scroll bar.
        logic.SetAwardItemList(awardGrid_grid, awardInfo, sbar: awardBar_sbar);
    }

    private void SetTimes(int freeTimes, int helpTimes)
    {
        // Green when at least one use remains, red at 0 or below. Both labels follow the same
        // rule.
        if (freeTimes > 0)
        {
            normalGetCount_lbl.color = ColorFormatHelper.GetPanelColor(PanelColor.green_light_5);
        }
        else
        {
            normalGetCount_lbl.color = ColorFormatHelper.GetPanelColor(PanelColor.red_6);
        }
        // The count comes first, followed by the tip text. For example, 3 gives "3" plus the
        // suffix.
        normalGetCount_lbl.text = freeTimes + Global.GetTip("X_Y_Z_P_P_3");

        if (helpTimes > 0)
        {
            helpGiftCount_lbl.color = ColorFormatHelper.GetPanelColor(PanelColor.green_light_5);
        }
        else
        {
            helpGiftCount_lbl.color = ColorFormatHelper.GetPanelColor(PanelColor.red_6);
        }
        helpGiftCount_lbl.text = helpTimes + Global.GetTip("X_Y_Z_P_P_3");
    }

    /// <summary>
    /// The selected entry is shown at full white and the others are dimmed to grey 122. An index
    /// outside the list leaves every entry grey.
    /// </summary>
    private void SetSelected(int index)
    {
        for (int i = 0; i < ItemDataList.Count; ++i)
        {
            if (i == index)
            {
                ItemDataList[i].bg_tex.color = AFUtil.BuildColor(255, 255, 255, 255);
            }
            else
            {
                ItemDataList[i].bg_tex.color = AFUtil.BuildColor(122, 122, 122, 255);
            }
        }
    }

    private IEnumerator CreateItem(Teamfuben msg)
    {
        int startIndex = 0;
        int totalCount = 0;

        // Keys are sorted ascending so that position i lines up with the server arrays. state
        // holds two values per entry: 2i is read as the id and 2i+1 as the state.
        var myDictionaryKeys = JsonDB.zdfb_configDBDict.Keys.ToList();
        myDictionaryKeys.Sort();
        for (int i = 0; i < myDictionaryKeys.Count; ++i)
        {
            zdfb_configDB data = JsonDB.Get_zdfb_configDB(myDictionaryKeys[i]);
            if (data != null)
            {
                ZuDuiItemData itemLogic = null;
                if (i < ItemDataList.Count)
                {
                    itemLogic = ItemDataList[i];
                    GameObjectExpand.AFShow(ItemDataList[i].gameObject);
                }
                else
                {
                    GameObject newItem = GameObject.Instantiate(mFuBenItem);
                    // Placed under the grid at zero offset and unit scale. The grid sets the final
                    // position on reposition.
                    newItem.transform.parent = fuBenParent_grid.transform;
                    newItem.transform.localPosition = Vector3.zero;
                    newItem.transform.localScale = Vector3.one;

                    itemLogic = newItem.GetComponent<ZuDuiItemData>();
                    ItemDataList.Add(itemLogic);
                }
                Dictionary<string, int> paramData = new Dictionary<string, int>();
                paramData.Add("mFree", msg.mFree[i]);
                paramData.Add("mBuy", msg.mBuy[i]);
                paramData.Add("state_id", msg.state[2 * i]);
                paramData.Add("state", msg.state[2 * i + 1]);
                paramData.Add("windowparam_level", msg.windowparam[0]);
                paramData.Add("windowparam_helptime", msg.windowparam[1]);
                paramData.Add("index", i);
                paramData.Add("mPrice", msg.mPrice[i]);
                paramData.Add("bPass", msg.bPass[i] ? 1 : 0);
                itemLogic.GetServerData(paramData);
                itemLogic.GetData(data, this, i);

                // A red point needs the level met, free uses above 0, and either of two cases: the
                // previous entry passed while this one has not, or this one passed with free uses
                // left. The last match becomes startIndex. For example, if 0 and 1 are passed, 2
                // is not, and all have one free use, then all three are marked and startIndex is
                // 2.
                if (data._need_level <= Global.mInterClient.mMainCharacter.mLevel
                    && ((i > 0 && ItemDataList[i - 1].pass && !ItemDataList[i].pass) || (ItemDataList[i].pass && ItemDataList[i].mfreetime > 0)) && msg.mFree[i] > 0)
                {
                    GameObjectExpand.AFShow(ItemDataList[i].mRedPoint_go);
                    startIndex = i;
                }
                else
                {
                    GameObjectExpand.AFHide(ItemDataList[i].mRedPoint_go);
                }

                // At entries 4, 8 and so on, the coroutine requests a reposition and waits one
                // frame, spreading the item setup across frames.
                if ((i != 0 && i % 4 == 0))
                {
                    fuBenParent_grid.repositionNow = true;
                    yield return null;
                }
                // Counted before the level check, so the first entry above the player's level is
                // still shown, with its level tip, as the last visible entry.
                ++totalCount;

                if (data._need_level > Global.mInterClient.mMainCharacter.mLevel)
                {
                    break;
                }
            }
        }

        // Selects startIndex, which is 0 when no entry was marked. This fills the shared labels
        // and binds the buttons.
        if (ItemDataList.Count > startIndex)
        {
            ItemDataList[startIndex].ItemButtonClick();
        }

        // Hides items left over from a longer earlier list.
        for (int i = totalCount; i < ItemDataList.Count; ++i)
        {
            GameObjectExpand.AFHide(ItemDataList[i].gameObject);
        }

        fuBenParent_grid.repositionNow = true;
        // Waits so the grid has repositioned before the scroll value is computed from the target's
        // transform.
        yield return WaitForSecondsCache.WaitForSeconds_01;
        fubenBar_sbar.value = Global.GetScrollBarValue(fuBenParent_grid, mFuBenItemList.GetComponent<UIScrollView>(), ItemDataList[startIndex].transform);
    }

    public void HelpClick()
    {
        logic.ShowHelp(40);
    }

    /// <summary>
    /// Passes selectTypeId from InitItem, not the selected entry's own type.
    /// </summary>
    public void TeamButtonClick()
    {
        if (teamAciton != null)
        {
            teamAciton(selectTypeId);
        }
    }

    public void ChallengeButtonClick()
    {
        if (challengeAction != null)
        {
            challengeAction();
        }
    }

    /// <summary>
    /// Steps one entry without wrapping. The bounds come from curIndex and ItemDataList.Count.
    /// </summary>
    public void LeftButtonClick()
    {
        if (curIndex <= 0)
        {
            return;
        }
        ItemDataList[curIndex - 1].ItemButtonClick();
    }

    public void RightButtonClick()
    {
        if (curIndex >= ItemDataList.Count - 1)
        {
            return;
        }
        ItemDataList[curIndex + 1].ItemButtonClick();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Start()
    {
        InitGuide();
    }

    /// <summary>
    /// Runs from Start. When the guide condition holds, it registers the challenge button under
    /// step 100303 with ChallengeButtonClick and advances the guide.
    /// </summary>
    public void InitGuide()
    {
        GuideManagerLogic logic = ModelManager.Instance.Get<GuideManagerLogic>();
        if (logic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideExperienceTeamInRight)
            || logic.CheckLastStepIsOpenPanel(1003))
        {
            logic.AddGuideAllBtnDic(100303, challengeButton_btn.transform, ChallengeButtonClick);
            logic.DoNextGuideStep();
        }
    }

    /// <summary>
    /// Both stay null until an entry is selected, so the team and challenge buttons do nothing
    /// before the first selection.
    /// </summary>
    private Action challengeAction;
    private Action<int> teamAciton;

    private int curIndex = 0;
    private int selectTypeId = 0;
    private ExperiencePanelLogic logic;
}
