/*
 * Shows the arena victory result and closes itself after a countdown. Init reads a dictionary
 * payload to load the victory effect, set the country icon and name label, and start the timer.
 * After a short real-time delay it turns the reward pairs into item icons under the grid. Each
 * icon is built by sending a BUILDPUBLICITEM message, with spirit equipment also given an
 * InterItem, and the grid children then pop into view one by one. Both the countdown and the leave
 * button end in ClosePanel, which also records the win in ArenaPanelData.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using InterMsg;

public class JingJiWinPanelView : CustomBehavior
{
    public const string panelName = "jingjiwinpanel";
    public string resultDesc;
    public Transform effectParent_tf;
    public UILabel moveTime_lbl;
    public UIGrid itemParent_grid;
    public GameObject leaveButton_go;
    public UISprite countryIcon_spr;
    public UILabel playerName_lbl;
    int nCopyTypeID;
    int cutDownTime;
    int countryId;
    void AddUIListeners()
    {
        UIEventListener.Get(leaveButton_go).onClick = LeaveButtonClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    void Start()
    {
        AddUIListeners();
    }

    /// <summary>
    /// param must be a Dictionary&lt;string, object&gt; with the keys rewards (a List&lt;int&gt;),
    /// nCopyTypeID, time, countryId and resultDesc. A missing key throws from the dictionary
    /// indexer, and a null param returns before anything is shown.
    /// </summary>
    public override void Init(object param)
    {
        if (param == null)
        {
            return;
        }
        var data = (System.Collections.Generic.Dictionary<string, object>)param;
        var dataList = (System.Collections.Generic.List<int>)data["rewards"];
        // Values go through ToString and TryParse, so boxed ints and numeric strings both parse.
        // On failure the field keeps its old value and the dependent step is skipped.
        if (int.TryParse(data["nCopyTypeID"].ToString(), out int nCopyTypeIDTemp))
        {
            nCopyTypeID = nCopyTypeIDTemp;
        }
        
        LoadEffect();
        if(int.TryParse(data["time"].ToString(), out int timeTemp))
        {
            cutDownTime = timeTemp;
            // The timer runs only when time parses. A value of zero or less closes the panel
            // straight away.
            StartCoroutine(MoveTimeDown(cutDownTime));
        }
        if (int.TryParse(data["countryId"].ToString(), out int countryIdTemp))
        {
            countryId = countryIdTemp;
            countryIcon_spr.spriteName = Global.GetCountryIconName(countryId);
        }

        // The label text comes from the payload's resultDesc, shortened, and not from the
        // resultDesc field.
        playerName_lbl.text = StringHelper.GetShortName(data["resultDesc"].ToString());
        LoggerHelper.Debug("结果描述==" + data["resultDesc"].ToString());
        LoggerHelper.Debug("竞技==胜利页面==奖品数量==" + dataList.Count.ToString());
        StartCoroutine(CreateItem(dataList));
    }

    public void ClosePanel()
    {
        Global.mInterClient.Fly("any", 0, 0, 1);
        StorylineManager.CanOpenLeaveStoryline = true;
        UIManager.GetInstance().Close(panelName);
        // FightingIsWin is set after the close request on every close path of this panel.
        ArenaPanelData.FightingIsWin = true;
    }

    /// <summary>
    /// 倒计时
    /// </summary>
    IEnumerator MoveTimeDown(int MoveDownTime)
    {
        // For 2 the label reads 2, then 1, and the panel closes after two scaled-time seconds.
        while (MoveDownTime > 0)
        {
            moveTime_lbl.text = Global.GetTip("U_L_P_D_11774", MoveDownTime);
            yield return new WaitForSeconds(1);
            MoveDownTime--;
        }
        ClosePanel();
    }

    IEnumerator CreateItem(List<int> dataList)
    {
        // Real-time wait, unaffected by Time.timeScale.
        yield return new WaitForSecondsRealtime(0.3f);

        List<CommonAwardInfo> dataInfoList = new List<CommonAwardInfo>();
        if (dataList != null && dataList.Count > 1)
        {
            // Reads type id and count pairs and keeps a pair only when both are positive. For
            // [501, 2, 502] one reward, 501 x2, is built and the lone 502 is ignored.
            for (int i = 0; i + 1 < dataList.Count; i += 2)
            {
                if (dataList[i] > 0 && dataList[i + 1] > 0)
                {
                    CommonAwardInfo dataInfo = new CommonAwardInfo();
                    dataInfo.typeId = dataList[i];
                    dataInfo.num = dataList[i + 1];
                    dataInfoList.Add(dataInfo);
                }
            }
            SetAwardItemList(itemParent_grid, dataInfoList, true);
        }
    }

    /// <summary>
    /// Builds the same reward pairs as CreateItem, but immediately and without the 0.3 second wait.
    /// </summary>
    void CreatAwardItem(List<int> dataList)
    {
        List<CommonAwardInfo> dataInfoList = new List<CommonAwardInfo>();
        if (dataList != null && dataList.Count > 1)
        {
            for (int i = 0; i + 1 < dataList.Count; i += 2)
            {
                if (dataList[i] > 0 && dataList[i + 1] > 0)
                {
                    CommonAwardInfo dataInfo = new CommonAwardInfo();
                    dataInfo.typeId = dataList[i];
                    dataInfo.num = dataList[i + 1];
                    dataInfoList.Add(dataInfo);
                }
            }
            SetAwardItemList(itemParent_grid, dataInfoList, true);
        }
    }

    void SetAwardItemList(UIGrid awardGrid, List<CommonAwardInfo> infoList, bool needDrag = false)
    {
        LoggerHelper.Debug("竞技==胜利==123");

        var awardGridTF = awardGrid.transform;
        var count = awardGridTF.childCount;
        var itemNum = 0;
        if (infoList != null)
            itemNum = infoList.Count;
        for (int i = 0; i < itemNum; i++)
        {
            UtilItemParam param = new UtilItemParam();           
            param.mTypeID = infoList[i].typeId;

            // A count of 1 leaves mZipNum at its default, and only counts above 1 are logged.
            if (infoList[i].num > 1)
            {
                param.mZipNum = infoList[i].num;
                LoggerHelper.Debug("竞技==胜利==奖励Id==" + param.mTypeID.ToString() + "==" + param.mZipNum.ToString());
            }
            param.mParent = awardGridTF;

           // For spirit equipment the param carries an InterItem with the same type id and purify
           // level 0. Other rewards are sent without one.
           if(InterItemDef.IsSpiritEquip(param.mTypeID))
            {
                InterItem item = new InterItem();
                item.mTypeID = param.mTypeID;
                item.mPurifyLevel = 0;
                param.mItem = item;            
            }   
            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
        }
        // The grid is repositioned before the scale animation, which runs over whatever children
        // the grid has when the coroutine reaches them.
        awardGrid.Reposition();
        StartCoroutine(DoAwardScale());
    }

    IEnumerator DoAwardScale()
    {
        // Every child starts at scale 0, so none shows before its own pop. After the cached wait,
        // each is set to 1.5 and tweened to 1 over 0.2 seconds, one child per wait.
        for (int i = 0; i < itemParent_grid.transform.childCount; i++)
        {
            TransformExpand.AFSetScaleAll(itemParent_grid.transform.GetChild(i), 0);
        }
        yield return WaitForSecondsCache.WaitForSeconds_05;
        for (int i = 0; i < itemParent_grid.transform.childCount; i++)
        {
            Transform childTF = itemParent_grid.transform.GetChild(i);
            Vector3 from = new Vector3(1.5f, 1.5f, 1.5f);
            childTF.localScale = from;
            Vector3 to = new Vector3(1f, 1f, 1f);
            TweenScale tS = TweenScale.Begin(childTF.gameObject, 0.2f, to);
            tS.from = from;
            tS.to = to;
            yield return WaitForSecondsCache.WaitForSeconds_015;
        }
    }

    void LoadEffect()
    {
        UIEffectParam uiEffectParam = new UIEffectParam();
        uiEffectParam.effectName ="duijuejiesuan_shengli_effect";
        uiEffectParam.uiCenterSprite = effectParent_tf.GetComponent<UISprite>();
        uiEffectParam.parentTf = effectParent_tf;
        // When loading finishes, the effect object is handed to GameObjectExpand.AFHideShow.
        uiEffectParam.loadDoneAction = (go) =>
        {
            GameObjectExpand.AFHideShow(go);
        };
        UIEffectManager.Instance.LoadUIEffect(uiEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
    }

    /// <summary>
    /// 离开
    /// </summary>
    public void LeaveButtonClick(GameObject go)
    {
        // Plays the shared open and close sound before closing.
        PlaySound();
        ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
