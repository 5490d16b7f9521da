/*
 * Shows the arena defeat result and closes itself after a countdown. Init reads a dictionary
 * payload to load the fail effect, set the country icon and name label, and start the timer. After
 * a short real-time delay it turns the flat reward list into item icons under the grid, then pops
 * each icon into view. The panel closes when the countdown ends or the leave button is clicked,
 * and both paths go through ClosePanel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class JingJiFailPanelView : CustomBehavior
{
    public const string panelName = "jingjifailpanel";
    public string resultDesc;
    public Transform effectParent_tf;
    public UILabel resultDesc_lbl;
    public UIGrid itemParent_grid;
    public UISprite countryIcon_spr;
    public UILabel playerName_lbl;
    public GameObject leaveButton_go;
    public UILabel time_lbl;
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
    /// indexer, while a null param returns before any UI is touched.
    /// </summary>
    public override void Init(object param)
    {
        if (param == null)
        {
            return;
        }
        var data = (System.Collections.Generic.Dictionary<string, object>)param;
        var dataList = (System.Collections.Generic.List<int>)data["rewards"];
        // Each value is parsed through ToString, so a boxed int and a numeric string both work. A
        // failed parse leaves the field unchanged and skips the step that depends on it.
        if (int.TryParse(data["nCopyTypeID"].ToString(), out int nCopyTypeIDTemp))
        {
            nCopyTypeID = nCopyTypeIDTemp;
        }

        LoadEffect();
        if (int.TryParse(data["time"].ToString(), out int timeTemp))
        {
            cutDownTime = timeTemp;
            // The countdown starts only when time parses. For zero or less the loop never runs and
            // the panel closes at once.
            StartCoroutine(MoveTimeDown(cutDownTime));
        }
        if (int.TryParse(data["countryId"].ToString(), out int countryIdTemp))
        {
            countryId = countryIdTemp;
            countryIcon_spr.spriteName = Global.GetCountryIconName(countryId);
        }

        // The name label uses the payload's resultDesc, shortened, and not the resultDesc field.
        playerName_lbl.text = StringHelper.GetShortName(data["resultDesc"].ToString());
        LoggerHelper.Debug("结果描述==" + data["resultDesc"].ToString());
        LoggerHelper.Debug("竞技==失败页面==奖品数量==" + dataList.Count.ToString());
        StartCoroutine(CreateItem(dataList));
    }

    public void ClosePanel()
    {
        Global.mInterClient.Fly("any", 0, 0, 1);
        StorylineManager.CanOpenLeaveStoryline = true;
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// 倒计时
    /// </summary>
    IEnumerator MoveTimeDown(int MoveDownTime)
    {
        // Ticks once per scaled-time second. For 3 the label shows 3, 2 and 1, and the panel
        // closes after the third wait.
        while (MoveDownTime > 0)
        {
            time_lbl.text = Global.GetTip("U_L_P_D_11774", MoveDownTime);
            yield return new WaitForSeconds(1);
            MoveDownTime--;
        }
        ClosePanel();
    }

    IEnumerator CreateItem(List<int> dataList)
    {
        // Waits real time, so the delay still ends when Time.timeScale is zero.
        yield return new WaitForSecondsRealtime(0.3f);
        List<CommonAwardInfo> itemInfoList = new List<CommonAwardInfo>();
        if (dataList != null && dataList.Count > 1)
        {
            // rewards holds pairs of type id then count. For example [1001, 3, 0, 5, 2002] gives
            // one item, 1001 x3: the pair with a 0 is dropped and the unpaired 2002 at the end is
            // ignored.
            for (int i = 0; i + 1 < dataList.Count; i+=2)
            {
                if (dataList[i] > 0 && dataList[i + 1] > 0)
                {
                    CommonAwardInfo itemInfo = new CommonAwardInfo();
                    itemInfo.typeId = dataList[i];
                    itemInfo.num = dataList[i + 1];
                    itemInfoList.Add(itemInfo);
                }
            }
            SetAwardItemList(itemParent_grid, itemInfoList, true);
        }
      
    }



    void SetAwardItemList(UIGrid awardGrid, List<CommonAwardInfo> infoList, bool needDrag = false)
    {

        var awardGridTF = awardGrid.transform;
        var count = awardGridTF.childCount;
        var itemNum = 0;
        if (infoList != null)
            itemNum = infoList.Count;
        for (int i = 0; i < itemNum; i++)
        {
            UtilItemParam param = new UtilItemParam();
            param.mTypeID = infoList[i].typeId;

            // mZipNum is set only for counts above 1, so a single item keeps the param's default.
            if (infoList[i].num > 1)
            {
                param.mZipNum = infoList[i].num;    
            }
            param.mParent = awardGridTF;
            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);

        }
        awardGrid.Reposition();
        StartCoroutine(DoAwardScale());
    }

    /// <summary>
    /// Sets every current grid child to scale 0 and waits. Then each child in turn is set to 1.5
    /// and tweened back to 1 over 0.2 seconds, with a cached wait between children.
    /// </summary>
    IEnumerator DoAwardScale()
    {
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
        uiEffectParam.effectName = "duijuejiesuan_fail_effect";
        uiEffectParam.uiCenterSprite = effectParent_tf.GetComponent<UISprite>();
        uiEffectParam.parentTf = effectParent_tf;
        // The loaded effect object is passed to GameObjectExpand.AFHideShow.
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
        PlaySound();
        ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
