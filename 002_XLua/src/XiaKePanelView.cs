#if UNITY_STANDALONE || UNITY_WP8 || UNITY_IPHONE || UNITY_ANDROID
using UnityEngine;
#endif
using System.Collections;
using System.Collections.Generic;
using System;
using AllaNor;

public class XiaKePanelView : MonoBehaviour
{
    public UIGrid nationObj_grid;
    public UIScrollView leftDownAttrItem_sv;
    public UIScrollView leftUpIAttrItem_sv;
    public Transform noTip_tf;
    public GameObject upGuanzhiBtnRedPoint_go;
    public UISprite nationalityIcon_spr;
    public UIScrollView middleItem_sv;
    public GameObject close_go;
    public UILabel xiaKeZhanLi_lbl;
    public UIGrid leftUpIAttrItem_grid;
    public UILabel guanZhiName_lbl;
    public UILabel zhanDouLi_lbl;
    public UIGrid leftDownIAttrItem_grid;
    public UILabel leftDown_WeiNum_lbl;
    public GameObject upGuanZhi_go;
    public UILabel chengSeXiaKe_lbl;
    public UILabel hongSeXiaKe_lbl;
    public UILabel xiaKeJinDu_lbl;
    public UIGrid middleItem_grid;
    public UILabel weiValue_lbl;
    public UILabel wuValue_lbl;
    public UILabel shuValue_lbl;
    public UILabel mangValue_lbl;
    public GameObject tipInfo_go;
    public GameObject zhaoMu_go;
    public GameObject xiaKe_go;

    public GameObject xiaKeItem;

    public UIScrollBar leftUpScrollBar;

    public GameObject LeftUpAttrItem;
    public GameObject LeftDownAttrItem;
    public List<string> nationalityNames;

    public List<GameObject> nationlityObjs;

    public static List<XiaKeData> allXiaKeDatas = new List<XiaKeData>();

    public NGUIInfiniteScroll scroll;

    //到现在有多少侠客了
    public static int allNum = 0;
    public static int redNum = 0;
    public static int orangeNum = 0;

    public Color selectBtnLable;
    public Color unSelectBtnLable;

    GameObject None_go;
    public const int showTipId = 223;
    public const int showDetailTipId = 222;
    public const string xiaKePanel = "xiakepanel";
    public const string xiaKeDetailPanel = "xiakedetailpanel";
    public const string xiaKeGetPanel = "getnewxiakepanel";
    public const string xiaKeZhaoMuPanel = "xiakezhaomupanel";
    public const string xiaKeResultPanel = "xiakeresultpanel";

    public const string selectBtnSpriteName = "img_erjiyeqian1";
    public const string unSelectSpriteName = "img_erjiyeqian2";

    public const int red_Quality = 5;
    public const int orange_Quality = 4;

    public const int activeState2 = 3;//刚开放可招募的
    public const int activeState4 = 2;//可升级升阶的
    public const int activeState3 = 1;//已拥有avite状态的
    public const int activeState1 = 0;//没有拥有的,但是不能招募的
    public const string xingXingSprName = "XiaKeXing_";//星星图片的名称

    public Dictionary<int, XiaKeItemView> AllXiaKeItems = new Dictionary<int, XiaKeItemView>();

    public static bool openIs = false;

    public const string UpdateHeroData_Str = "UpdateHeroData";
    public const string openDetail = "OpenDetail";
    public const string HeroAct_Str = "HeroAct";

    public const string UpdateHeroGuznZhiData_Str = "UpdateHeroGuznZhiData";

    public const string lookUpOne = "LookUpOne";
    public const string lookNextOne = "LookNextOne";

    public int openDetailHeroId = 0;
    hero.S_C_SendHeroDataOnEnterGame HeroDataOnEnterGameData;
    LogicLibrary.XiaKePanelLogic panelLogic;

    int stopItemIndex = 15;

    // Use this for initialization
    void InitShowMiddleItem()
    {
        List<GameObject> items = new List<GameObject>();
        int childCount = middleItem_grid.transform.childCount;
        if (childCount > 0)
        {
            for (int index = 0; index < childCount; index++)
            {
                GameObject go = middleItem_grid.transform.GetChild(index).gameObject;
                go.SetActive(false);
                items.Add(go);
            }
        }

        LogicLibrary.XiaKePanelLogic logic = ModelManager.Instance.Get<LogicLibrary.XiaKePanelLogic>();

        allXiaKeDatas = new List<XiaKeData>();
        XiaKeData data;
        List<HeroCfgDB> heroCfgDBs = new List<HeroCfgDB>(JsonDB.HeroCfgDBDict.Values);
        allNum = heroCfgDBs.Count;
        redNum = 0;
        orangeNum = 0;
        for (int index = 0; index < heroCfgDBs.Count; index++)
        {
            HeroCfgDB heroCfg = heroCfgDBs[index];
            data = new XiaKeData();
            data.heroId = heroCfg._heroId;
            data.aptitude = heroCfg._aptitude;
            data.heroQuality = heroCfg._quality;
            if (logic.IsActive(heroCfg._heroId))
            {
                data.activeState = activeState3;
            }
            else if (logic.IsCanActive(heroCfg._heroId))
            {
                data.activeState = activeState2;
            }
            else
            {
                data.activeState = activeState1;
            }
            allXiaKeDatas.Add(data);

            if (heroCfg._quality == red_Quality)
            {
                redNum++;
            }
            else if (heroCfg._quality == orange_Quality)
            {
                orangeNum++;
            }

        }

        scroll.InitCellData(allXiaKeDatas.Count, xiaKeItem, middleItem_grid.transform);

        xiaKeJinDu_lbl.text = Global.GetTip("XK_XKJinDu_Tip1", 0, allNum);
        hongSeXiaKe_lbl.text = Global.GetTip("XK_XKJinDu_Tip1", 0, redNum);
        chengSeXiaKe_lbl.text = Global.GetTip("XK_XKJinDu_Tip2", 0, orangeNum);
        weiValue_lbl.text = 0.ToString();
        shuValue_lbl.text = 0.ToString();
        wuValue_lbl.text = 0.ToString();
        mangValue_lbl.text = 0.ToString();

        StartCoroutine(ResetMiddleItemGrid());

    }

    void InitNationlityShow()
    {
        for (int i = 0; i < nationlityObjs.Count; i++)
        {
            country_baseDB countryBase = JsonDB.Get_country_baseDB(i + 1);
            if (countryBase != null)
            {
                nationlityObjs[i].SetActive(countryBase._country_show == 1);
            }

        }

        nationObj_grid.Reposition();
    }

    void RefreshShowInfo()
    {
        LogicLibrary.XiaKePanelLogic logic = ModelManager.Instance.Get<LogicLibrary.XiaKePanelLogic>();

        GetPanelLogic().MyDebugLog("刷新侠客数据显示==属性列表==" + logic.attrNodesInfo.Count.ToString());
        RefreshRightShowInfo();

        RefreshLeftUpAttrInfo(logic.attrNodesInfo);

        int nGuanZhiId = logic.nOfficialPositionId <= 0 ? 1 : logic.nOfficialPositionId;
        logic.nOfficialPositionId = nGuanZhiId;

        RefreshLeftDownAttrInfo(nGuanZhiId);
        xiaKeZhanLi_lbl.text = Global.GetTip("XiaKe_XkZL", logic.nTotalHeroCE);
        zhanDouLi_lbl.text = Global.GetTip("XiaKe_ZhanDouLi", logic.nOfficialPositionCE);

    }

    void RefreshLeftUpAttrInfo(List<hero.AttrNode> attrNodes)
    {
        GetPanelLogic().MyDebugLog("刷新左上属性信息显示==属性列表==" + attrNodes.Count.ToString());
        List<GameObject> items = new List<GameObject>();
        int childCount = leftUpIAttrItem_grid.transform.childCount;
        if (childCount > 0)
        {
            for (int index = 0; index < childCount; index++)
            {
                GameObject go = leftUpIAttrItem_grid.transform.GetChild(index).gameObject;
                go.SetActive(false);
                items.Add(go);
            }
        }
        List<hero.AttrNode> nodes = ModelManager.Instance.Get<LogicLibrary.XiaKePanelLogic>().attrNodesInfo;
        for (int index = 0; index < attrNodes.Count; index++)
        {
            GameObject go = null;
            if (index < items.Count)
            {
                go = items[index];
            }
            else
            {
                go = Instantiate(LeftUpAttrItem) as GameObject;
                go.name = LeftUpAttrItem.name;
                go.transform.SetParent(leftUpIAttrItem_grid.transform, false);
            }
            go.SetActive(true);
            go.transform.GetComponent<LeftUpAttrItemXKView>().InitShowInfo(attrNodes[index]);
        }

        if (attrNodes.Count <= 0)
        {
            if (None_go != null)
            {
                None_go.SetActive(true);
            }
        }
        else
        {
            if (None_go != null)
            {
                None_go.SetActive(false);
            }
        }

        leftUpIAttrItem_grid.repositionNow = true;
        leftUpIAttrItem_sv.ResetPosition();
    }

    IEnumerator ResetLeftUpScrollBarValue()
    {
        yield return null;
        leftUpIAttrItem_grid.Reposition();
        leftUpScrollBar.value = 0;
    }


    void RefreshLeftDownAttrInfo(int guanZhiId)
    {
        GetPanelLogic().MyDebugLog("官职ID===1111==" + guanZhiId.ToString());
        guanZhiId = guanZhiId <= 0 ? 1 : guanZhiId;

        guanZhiName_lbl.text = "";
        HeroOfficialPositionDB positionDB = JsonDB.Get_HeroOfficialPositionDB(guanZhiId);
        HeroOfficialPositionDB nextDB = JsonDB.Get_HeroOfficialPositionDB(guanZhiId + 1);

        if (positionDB != null)
        {
            guanZhiName_lbl.text = positionDB._name;
        }

        if (nextDB == null)
        {
            nextDB = positionDB;
        }

        List<GameObject> items = new List<GameObject>();
        int childCount = leftDownIAttrItem_grid.transform.childCount;
        if (childCount > 0)
        {
            for (int index = 0; index < childCount; index++)
            {
                GameObject go = leftDownIAttrItem_grid.transform.GetChild(index).gameObject;
                go.SetActive(false);
                items.Add(go);
            }
        }

        if (positionDB != null)
        {
            for (int index = 0; index < positionDB._attr.Length; index++)
            {
                if (positionDB._attr[index]._key != 0)
                {
                    GameObject go = null;
                    if (index < items.Count)
                    {
                        go = items[index];
                    }
                    else
                    {
                        go = Instantiate(LeftDownAttrItem) as GameObject;
                        go.name = LeftDownAttrItem.name;
                        go.transform.SetParent(leftDownIAttrItem_grid.transform, false);
                    }
                    go.transform.GetComponent<LeftDownAttrItemXKView>().InitShowInfo(positionDB._attr[index], nextDB._attr[index]);
                    go.SetActive(true);
                }

            }

            SettingNationalityIconName(positionDB._consume._key - 1);
        }

        leftDownIAttrItem_grid.Reposition();
        leftDownAttrItem_sv.ResetPosition();
    }

    void SettingNationalityIconName(int index = 0)
    {
        if (index < nationalityNames.Count)
        {
            nationalityIcon_spr.spriteName = nationalityNames[index];
        }
    }

    IEnumerator ResetLeftDownScrollBarValue()
    {
        yield return null;
        leftDownIAttrItem_grid.Reposition();
    }

    void RefreshRightShowInfo()
    {
        RefreshRightXiaKeShowInfo(GetPanelLogic().actHeroList);

        RefreshRightInfluenceShow(GetPanelLogic().influenceDatas);

        GetPanelLogic().MyDebugLog("激活的侠客列表==" + GetPanelLogic().actHeroList.Count.ToString());

        int nGuanZhiId = GetPanelLogic().nOfficialPositionId <= 0 ? 1 : GetPanelLogic().nOfficialPositionId;

        GetPanelLogic().nOfficialPositionId = nGuanZhiId;

        HeroOfficialPositionDB positionDB = JsonDB.Get_HeroOfficialPositionDB(nGuanZhiId);
        List<hero.InfluenceDataNode> influenceDatas = GetPanelLogic().influenceDatas;

        for (int index = 0; index < influenceDatas.Count; index++)
        {
            if (influenceDatas[index].nInfluenceId == positionDB._consume._key)
            {
                int curValue = influenceDatas[index].nInfluenceVal;
                int nextValue = positionDB._consume._value;
                if (curValue < nextValue)
                {
                    leftDown_WeiNum_lbl.text = "";
                    leftDown_WeiNum_lbl.text = Global.GetTip("XK_Attr_Tip2", curValue, nextValue);
                }
                else
                {
                    leftDown_WeiNum_lbl.text = "";
                    leftDown_WeiNum_lbl.text = Global.GetTip("XK_Attr_Tip1", curValue, nextValue);
                }
                SettingNationalityIconName(positionDB._consume._key - 1);
                RefreshUpGuanzhiBtnRedPointState(curValue >= nextValue);
                break;
            }
        }

    }


    void RefreshRightXiaKeShowInfo(List<hero.HeroDataNode> actHeroList)
    {

        LogicLibrary.XiaKePanelLogic logic = ModelManager.Instance.Get<LogicLibrary.XiaKePanelLogic>();
        xiaKeJinDu_lbl.text = Global.GetTip("XK_XKJinDu_Tip1", actHeroList.Count, allNum);

        int activeMaxRerNum = 0;
        int activeMaxOrangeNum = 0;
        for (int index = 0; index < actHeroList.Count; index++)
        {
            hero.HeroDataNode nodeInfo = actHeroList[index];

            logic.SaveActiveXiaKeId(nodeInfo.nHeroId);

            XiaKeData xiaKeData = GetXiaKeData(nodeInfo.nHeroId);
            if (xiaKeData != null)
            {
                xiaKeData.activeState = activeState3;


                if (logic.IsCanUpStar(nodeInfo) || logic.IsCanUpOneLevel(nodeInfo))
                {
                    xiaKeData.activeState = activeState4;
                }

                xiaKeData.heroId = nodeInfo.nHeroId;
                xiaKeData.heroDataNode = nodeInfo;
            }

            if (openDetailHeroId == nodeInfo.nHeroId)
            {
                GetPanelLogic().MyDebugLog("刷新侠客详情页面==111");
                MsgDispatch.SendMsg("refreshShowInfo", nodeInfo);
            }

            HeroCfgDB heroDB = JsonDB.Get_HeroCfgDB(nodeInfo.nHeroId);
            if (heroDB != null)
            {
                if (heroDB._quality == red_Quality)
                {
                    activeMaxRerNum++;
                }
                else if (heroDB._quality == orange_Quality)
                {
                    activeMaxOrangeNum++;
                }
            }
        }

        hongSeXiaKe_lbl.text = Global.GetTip("XK_XKJinDu_Tip1", activeMaxRerNum, redNum);
        chengSeXiaKe_lbl.text = Global.GetTip("XK_XKJinDu_Tip2", activeMaxOrangeNum, orangeNum);

        if (logic.GetDataIsCanSort)
        {
            allXiaKeDatas = logic.XiaKeSort(allXiaKeDatas);
            logic.GetDataIsCanSort = false;
        }

        for (int index = 0; index < middleItem_grid.transform.childCount; index++)
        {
            middleItem_grid.transform.GetChild(index).GetComponent<XiaKeItemView>().UpdateItemInfo();
        }
    }

    void RefreshRightInfluenceShow(List<hero.InfluenceDataNode> influenceDatas)
    {
        for (int index = 0; index < influenceDatas.Count; index++)
        {
            switch (influenceDatas[index].nInfluenceId)
            {
                case (int)hero.EnumHeroInfluence.HINFLUENCE_SHANGWEI:
                    weiValue_lbl.text = StringHelper.GetShortNum(influenceDatas[index].nInfluenceVal);
                    break;
                case (int)hero.EnumHeroInfluence.HINFLUENCE_SXUHU:
                    shuValue_lbl.text = StringHelper.GetShortNum(influenceDatas[index].nInfluenceVal);
                    break;
                case (int)hero.EnumHeroInfluence.HINFLUENCE_WUDAI:
                    wuValue_lbl.text = StringHelper.GetShortNum(influenceDatas[index].nInfluenceVal);
                    break;
                case (int)hero.EnumHeroInfluence.HINFLUENCE_MENGQI:
                    mangValue_lbl.text = StringHelper.GetShortNum(influenceDatas[index].nInfluenceVal);
                    break;
            }
        }
    }

    IEnumerator ResetMiddleItemGrid()
    {
        yield return null;
        middleItem_grid.Reposition();
    }

    void AddUIListeners()
    {
        UIEventListener.Get(upGuanZhi_go).onClick = UpGuanZhiClick;
        UIEventListener.Get(tipInfo_go).onClick = TipInfoClick;
        UIEventListener.Get(zhaoMu_go).onClick = ZhaoMuClick;
        UIEventListener.Get(xiaKe_go).onClick = XiaKeClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }


    void AddListeners()
    {
        MsgDispatch.AddListener(UpdateHeroData_Str, UpdateHeroData);
        MsgDispatch.AddListener(openDetail, OpenItemDetail);
        MsgDispatch.AddListener(UpdateHeroGuznZhiData_Str, UpdateHeroGuznZhiData);

        MsgDispatch.AddListener(lookUpOne, LookUpOne);
        MsgDispatch.AddListener(lookNextOne, LookNextOne);

    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(UpdateHeroData_Str, UpdateHeroData);
        MsgDispatch.RemoveListener(openDetail, OpenItemDetail);
        MsgDispatch.RemoveListener(UpdateHeroGuznZhiData_Str, UpdateHeroGuznZhiData);

        MsgDispatch.RemoveListener(lookUpOne, LookUpOne);
        MsgDispatch.RemoveListener(lookNextOne, LookNextOne);
    }

    void Awake()
    {
        AddListeners();
        InitShowMiddleItem();
        InitNationlityShow();
        leftDown_WeiNum_lbl.text = Global.GetTip("XK_Attr_Tip2", 0, 0);

    }// 功能：初始化（实例化一个对象后调用这个函数） 
    void Start() {
        GetPanelLogic().GetDataIsCanSort = true;
        openIs = true;
        openDetailHeroId = 0;
        LoadNoneFlightTip();
        RefreshShowInfo();
        AddUIListeners();
    }// 功能：在这里进行初始化 

    void Update() {

    }// 功能：在这里实时判断是否产生游戏逻辑或者其他响应事件更新数据 

    void OnDisable() { }// 功能：当 MonoBehaviour 不激活时执行，可能当前物体【隐藏】或 【设置该脚本为不可用】

    void OnDestroy() {
        openIs = false;
        RemoveListeners();
    }// 功能：删除前执行

    void MyTestFunction()
    {
        Input.GetKeyDown(KeyCode.K);

    }


    void LoadNoneFlightTip()
    {
        None_go = UIMsgReceive.instance.AddNotEnoughTips
        (
            Global.GetTip("XK_NOneTip"),
            noTip_tf,
            ""
        );
    }


    void OpenItemDetail(object param)
    {
        int id;
        if (int.TryParse(param.ToString(), out id))
        {
            openDetailHeroId = id;
            GetPanelLogic().SendMsg((int)Command.XK_ShowDetail, id);
        }
    }

    LogicLibrary.XiaKePanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<LogicLibrary.XiaKePanelLogic>();
        }
        return panelLogic;
    }

    void UpdateHeroData(object param)
    {
        RefreshShowInfo();
    }

    void UpdateHeroGuznZhiData(object param)
    {
        hero.S_C_UpOfficialPositionResult data = param as hero.S_C_UpOfficialPositionResult;
        if (data == null)
        {
            return;
        }

        guanZhiName_lbl.text = "";
        HeroOfficialPositionDB positionDB = JsonDB.Get_HeroOfficialPositionDB(data.nOfficialPositionId);

        if (positionDB != null)
        {
            guanZhiName_lbl.text = positionDB._name;
        }

        RefreshLeftDownAttrInfo(data.nOfficialPositionId);
        GetPanelLogic().MyDebugLog("提升官职 刷新数据==战斗力==" + data.nOfficialPositionCE);
        zhanDouLi_lbl.text = Global.GetTip("XiaKe_ZhanDouLi", data.nOfficialPositionCE);


        RefreshRightInfluenceShow(data.influenceData);

        for (int index = 0; index < data.influenceData.Count; index++)
        {
            if (data.influenceData[index].nInfluenceId == positionDB._consume._key)
            {
                int curValue = data.influenceData[index].nInfluenceVal;
                int nextValue = positionDB._consume._value;
                if (curValue < nextValue)
                {
                    leftDown_WeiNum_lbl.text = "";
                    leftDown_WeiNum_lbl.text = Global.GetTip("XK_Attr_Tip2", curValue, nextValue);
                }
                else
                {
                    leftDown_WeiNum_lbl.text = "";
                    leftDown_WeiNum_lbl.text = Global.GetTip("XK_Attr_Tip1", curValue, nextValue);
                }
                SettingNationalityIconName(positionDB._consume._key - 1);
                RefreshUpGuanzhiBtnRedPointState(curValue >= nextValue);
                break;
            }

        }
    }

    void HeroAct(object param)
    {
        hero.S_C_HeroAct data = param as hero.S_C_HeroAct;
        if (data == null)
        {
            return;
        }

        for (int index = 0; index < data.nHeroId.Count; index++)
        {
            GetPanelLogic().MyDebugLog("推送获得的侠客ID==" + data.nHeroId[index]);
        }
    }

    XiaKeData GetXiaKeData(int heroId = 0)
    {
        XiaKeData xiaKeData = null;
        for (int index = 0; index < allXiaKeDatas.Count; index++)
        {
            if (allXiaKeDatas[index].heroId == heroId)
            {
                xiaKeData = allXiaKeDatas[index];
                break;
            }
        }

        return xiaKeData;
    }



    void RefreshUpGuanzhiBtnRedPointState(bool redState = false)
    {
        upGuanzhiBtnRedPoint_go.SetActive(redState);
    }

    void LookUpOne(object param)
    {
        hero.HeroDataNode data = param as hero.HeroDataNode;

        if (data == null)
        {
            return;
        }

        for (int index = 0; index < allXiaKeDatas.Count; index++)
        {
            if (allXiaKeDatas[index].heroId == data.nHeroId)
            {
                if (index - 1 >= 0)
                {
                    if (allXiaKeDatas[index - 1].heroDataNode != null)
                    {
                        openDetailHeroId = allXiaKeDatas[index - 1].heroDataNode.nHeroId;

                        MsgDispatch.SendMsg(openDetail, allXiaKeDatas[index - 1].heroDataNode.nHeroId);

                    }
                    else
                    {
                        for (int a = allXiaKeDatas.Count - 1; a >= 0; a--)
                        {
                            if (allXiaKeDatas[a].heroDataNode != null)
                            {
                                openDetailHeroId = allXiaKeDatas[a].heroDataNode.nHeroId;
                                MsgDispatch.SendMsg(openDetail, allXiaKeDatas[a].heroDataNode.nHeroId);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    for (int a = allXiaKeDatas.Count - 1; a >= 0; a--)
                    {
                        if (allXiaKeDatas[a].heroDataNode != null)
                        {
                            openDetailHeroId = allXiaKeDatas[a].heroDataNode.nHeroId;
                            MsgDispatch.SendMsg(openDetail, allXiaKeDatas[a].heroDataNode.nHeroId);
                            break;
                        }
                    }
                }
                break;
            }
        }
    }
    void LookNextOne(object param)
    {
        hero.HeroDataNode data = param as hero.HeroDataNode;

        if (data == null)
        {
            return;
        }

        for (int index = 0; index < allXiaKeDatas.Count; index++)
        {
            if (allXiaKeDatas[index].heroId == data.nHeroId)
            {
                if (index + 1 < allXiaKeDatas.Count)
                {

                    if (allXiaKeDatas[index + 1].heroDataNode != null)
                    {
                        openDetailHeroId = allXiaKeDatas[index + 1].heroDataNode.nHeroId;
                        MsgDispatch.SendMsg(openDetail, allXiaKeDatas[index + 1].heroDataNode.nHeroId);
                    }
                    else
                    {
                        if (allXiaKeDatas[0].heroDataNode != null)
                        {
                            openDetailHeroId = allXiaKeDatas[0].heroDataNode.nHeroId;
                            MsgDispatch.SendMsg(openDetail, allXiaKeDatas[0].heroDataNode.nHeroId);
                        }
                    }

                }
                else
                {
                    if (allXiaKeDatas[0].heroDataNode != null)
                    {
                        openDetailHeroId = allXiaKeDatas[0].heroDataNode.nHeroId;
                        MsgDispatch.SendMsg(openDetail, allXiaKeDatas[0].heroDataNode.nHeroId);
                    }
                }
                break;
            }
        }
    }

    public void CloseClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Close(xiaKePanel);
    }

    public void UpGuanZhiClick(GameObject go)
    {
        PlaySound();
        GetPanelLogic().SendMsg((int)Command.XK_UpgradeOfficialPosition);
    }

    public void TipInfoClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(showTipId);
    }

    public void ZhaoMuClick(GameObject go)
    {
    }

    public void XiaKeClick(GameObject go)
    {
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
