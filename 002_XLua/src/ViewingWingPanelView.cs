/*
 * Shows another player's wing in a read-only view: phase text, combat power, attribute rows, the
 * fashion entries stored under the wing type, and a 3D model, all read from Ranking3DDetailData.
 * Awake registers the model-change message, takes a pooled model and creates the hidden empty tip,
 * then Start fills every section once. ShowModel serves both the initial phase display and the
 * ViewUpdateShowModel_Wing message, and curShowModelId stops the same avatar loading twice. Both
 * list builders hide and reuse existing grid children before instantiating new ones from prefabs.
 */
using fashion;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class ViewingWingPanelView : MonoBehaviour
{
    public UILabel power_lbl;
    public Transform none_tf;
    public UILabel phase_lbl;
    public UISprite model_spr;
    public Transform power_tf;
    public UIScrollView attr_sv;
    public UIGrid attrItem_grid;
    public UIScrollView activeItem_sv;
    public UIGrid activeItem_grid;
    public GameObject attrItemPrefab = null;//属性预设
    public GameObject PubPower_pref;
    //活动展示预设
    public GameObject activeFashionItemPre;

    UI3DModel uI3DModel;
    private PubPowerData mPubPowerData;

    /// <summary>
    /// Setting this changes which avatar ShowModel treats as already shown, so the next ShowModel
    /// call with that id does nothing.
    /// </summary>
    public int GetCurShowModelId
    {
        get { return curShowModelId; }
        set { curShowModelId = value; }
    }

    int nFashionType = (int)FashionType.Wing;
    GameObject None_go;

    /// <summary>
    /// Message listened to between Awake and OnDestroy; its payload is parsed as a fashion id in
    /// ViewUpdateModel.
    /// </summary>
    public const string ViewUpdateShowModel_Wing = "ViewUpdateShowModel_Wing";

    private int curShowModelId;

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener(ViewUpdateShowModel_Wing, ViewUpdateModel);
    }

    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(ViewUpdateShowModel_Wing, ViewUpdateModel);
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();

        // Taken in Awake so that ShowWingPhase in Start can load a model. If the pool returns
        // null, ShowModel does nothing.
        uI3DModel = UI3DModelMgr.Pool(model_spr.gameObject);

        // Creates the tip object hidden up front so that SettingNoneTip finds it later.
        LoadNoneTip();
    }

    void Start()
    {
        ShowWingPhase();
        ShowWingPower();
        ShowWingAttr();
        ShowActiveItem();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void ShowWingPhase()
    {
        //阶数显示
        if (Ranking3DDetailData.viewPlayerWingData != null)
        {
            // The phase label comes from the record keyed by nAttriId, while the model uses
            // nWingId. With no wing data, neither the label nor the model changes.
            WingDB wingDB = JsonDB.Get_WingDB(Ranking3DDetailData.viewPlayerWingData.nAttriId);
            if (wingDB != null)
            {
                phase_lbl.text = wingDB._stepNum.ToString() + Global.GetTip("Ranking_NewAddTip_10");
            }

            //显示模型
            ShowModel(Ranking3DDetailData.viewPlayerWingData.nWingId);
        }
    }

    void ViewUpdateModel(object param)
    {
        if (param == null)
        {
            return;
        }

        int avataId;
        // The payload is turned into text and parsed, so a boxed int and a numeric string both
        // work and any other payload is ignored. The model comes from the record's _avata, not
        // from the id itself.
        if (int.TryParse(param.ToString(), out avataId))
        {
            //模型变更
            fashionsystemDB fDB = JsonDB.Get_fashionsystemDB(avataId);
            if (fDB != null)
            {
                ShowModel(fDB._avata);
            }
        }
    }

    //翅膀战力显示
    void ShowWingPower()
    {
        // Stays 0 when there is no wing data, so the label still shows a number.
        long wingCe = 0;
        if (Ranking3DDetailData.viewPlayerWingData != null)
        {
            wingCe = Ranking3DDetailData.viewPlayerWingData.nCe;
        }

        power_lbl.text = Global.GetTip("ViewingWingPanel_Tip_1", wingCe);
    }

    //属性显示
    void ShowWingAttr()
    {
        List<GameObject> attrItems = new List<GameObject>();
        // Every existing row is hidden first, and rows are shown again only as they are filled.
        // Rows left over from an earlier build stay hidden.
        int count = attrItem_grid.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            GameObject AtrrItemGo = attrItem_grid.transform.GetChild(i).gameObject;
            AtrrItemGo.SetActive(false);
            attrItems.Add(AtrrItemGo);
        }

        if (Ranking3DDetailData.viewPlayerWingData != null)
        {
            WingDB wingDB = JsonDB.Get_WingDB(Ranking3DDetailData.viewPlayerWingData.nAttriId);
            if (wingDB != null)
            {
                // _attributecolumn holds entries split by '|', and each entry is split by ';' into
                // an id and a value.
                string[] attrStr = wingDB._attributecolumn.Split('|');
                for (int i = 0; i < attrStr.Length; i++)
                {
                    GameObject AtrrItemGo;
                    if (i < attrItems.Count)
                    {
                        AtrrItemGo = attrItems[i];
                        AtrrItemGo.SetActive(true);
                    }
                    else
                    {
                        // Parented with worldPositionStays false so the new row keeps the prefab's
                        // local layout under the grid.
                        AtrrItemGo = UnityEngine.Object.Instantiate(attrItemPrefab);
                        AtrrItemGo.name = attrItemPrefab.name;
                        AtrrItemGo.transform.SetParent(attrItem_grid.transform, false);
                    }
                    string[] seg = attrStr[i].Split(';');
                    // A non-numeric id parses to 0.
                    int attrId = AFUtil.ParseInt(seg[0], 0);
                    //只有强化类属性需要显示升阶提升属性
                    if (seg[0] == "2" || seg[0] == "3")
                    {
                        //官方有策划需求将强化类与非强化类区分开显示
                        string[] seg1 = attrStr[i + 1].Split(';');
                        // Ids 2 and 3 also consume the next entry. Its value fills the second
                        // column of the same row, and the i++ below skips it. Example:
                        // "2;100|3;150|5;20" gives a row for id 2 showing 100 and 150, then a row
                        // for id 5.
                        float pp;
                        float pp2;
                        if (float.TryParse(seg[1], out pp) && float.TryParse(seg1[1], out pp2))
                        {
                            // nWingAdd is divided by 10000 and added to 1 as a multiplier.
                            // Example: 2500 gives a factor of 1.25, so a base of 100 becomes 125
                            // before Global.GetAttributeNum formats it.
                            string strValue = Global.GetAttributeNum(attrId, pp * (Ranking3DDetailData.viewPlayerWingData.nWingAdd / 10000f + 1f));
                            string strValue2 = Global.GetAttributeNum(attrId, pp2 * (Ranking3DDetailData.viewPlayerWingData.nWingAdd / 10000f + 1f));
                            AtrrItemGo.transform.GetComponent<ViewingAttrItemView>().InitInfo(attrId, strValue, strValue2);
                        }
                        i++;
                    }
                    else
                    {
                        float pp;
                        if (float.TryParse(seg[1], out pp))
                        {
                            string strValue = Global.GetAttributeNum(attrId, pp * (Ranking3DDetailData.viewPlayerWingData.nWingAdd / 10000f + 1f));
                            AtrrItemGo.transform.GetComponent<ViewingAttrItemView>().InitInfo(attrId, strValue, "");
                        }
                    }
                }
            }
        }
        // The grid and scroll view are reset even when no row was filled.
        attrItem_grid.Reposition();
        attr_sv.ResetPosition();
    }

    //活动展示
    void ShowActiveItem()
    {
        // 删除列表
        List<GameObject> activeItems      = new List<GameObject>();
        int              activeItemCount  = activeItem_grid.transform.childCount;
        for (int i = 0; i < activeItemCount; i++)
        {
            GameObject activeItemGO = activeItem_grid.transform.GetChild(i).gameObject;
            activeItemGO.SetActive(false);
            activeItems.Add(activeItemGO);
        }

        Dictionary<int, List<FashionInfo>> allActiveItemDic = Ranking3DDetailData.allActiveFashionData;
        // ContainsKey is checked first so that a fashion type with no entry does not throw.
        if (allActiveItemDic.ContainsKey(nFashionType) && allActiveItemDic[nFashionType].Count > 0)
        {
            // Sorts the list inside Ranking3DDetailData in place by nFashionID, so the new order
            // stays for any other reader of that dictionary.
            allActiveItemDic[nFashionType].Sort((FashionInfo fashionId1, FashionInfo fashionId2) => { return fashionId1.nFashionID.CompareTo(fashionId2.nFashionID); });
            for (int i = 0; i < allActiveItemDic[nFashionType].Count; i++)
            {
                GameObject allActiveItemGO;
                if (i < activeItems.Count)
                {
                    allActiveItemGO = activeItems[i];
                    allActiveItemGO.SetActive(true);
                }
                else
                {
                    allActiveItemGO      = UnityEngine.Object.Instantiate(activeFashionItemPre);
                    allActiveItemGO.name = activeFashionItemPre.name;
                    allActiveItemGO.transform.SetParent(activeItem_grid.transform, false);
                }
                allActiveItemGO.transform.GetComponent<RankActiveItemView>().InitInfo(allActiveItemDic[nFashionType][i]);
            }
            activeItem_grid.Reposition();
            activeItem_sv.ResetPosition();
        }

        // The same test decides the empty tip. It is shown with the Ranking_NewAddTip_12 text when
        // there are no wing entries, and emptied and hidden otherwise.
        if (allActiveItemDic.ContainsKey(nFashionType) && allActiveItemDic[nFashionType].Count > 0)
        {
            SettingNoneTip(Global.GetTip("Ranking_NewAddTip_12"), false);
        }
        else
        {
            SettingNoneTip(Global.GetTip("Ranking_NewAddTip_12"), true);
        }
    }

    //显示模型
    void ShowModel(int avata = 0)
    {
        // Returns early for a non-positive id, a missing pooled model, or the id already shown.
        // curShowModelId is set only after these checks, so a call that returns early does not
        // block a later one.
        if (avata <= 0)
        {
            return;
        }

        if (uI3DModel == null)
        {
            return;
        }

        if (curShowModelId == avata)
        {
            return;
        }
        curShowModelId = avata;

        PlayerSculptParam sculptParam = new PlayerSculptParam();
        sculptParam.instanceID = avata;
        sculptParam.systemUId = 123303;
        sculptParam.defaultAni = PlayerSculptTools.PlayerSculetAnimotion.ANIMOTION_SHOW_STAND;
        sculptParam.centerSprite = model_spr;

        uI3DModel.LoadOtherModel(sculptParam);
    }

    private void LoadNoneTip()
    {
        if (None_go == null)
        {
            // Created with empty text and hidden. SettingNoneTip only creates its own tip object
            // if this step did not run.
            None_go = UIMsgReceive.instance.AddNotEnoughTips("", none_tf, "");
            None_go.AFHide();
        }
    }

    private void SettingNoneTip(string tipStr = "", bool showState = false)
    {
        if (None_go == null)
        {
            None_go = UIMsgReceive.instance.AddNotEnoughTips(tipStr, none_tf, "");
        }

        // If the component is missing, the tip text is left as it is, but the object is still
        // shown or hidden.
        NotEnoughTipsData notEnough = None_go.transform.GetComponent<NotEnoughTipsData>();
        if (!showState)
        {
            if (notEnough != null)
            {
                notEnough.SetTips("", "");
            }
        }
        else
        {
            if (notEnough != null)
            {
                notEnough.SetTips(tipStr, "");
            }
        }
        None_go.SetActive(showState);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
