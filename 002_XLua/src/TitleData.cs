/*
 * Drives a title panel. It filters the title table down to entries the main character may hold,
 * merges server state into them, builds one hidden list item per title under five tab grids, and
 * shows the selected title's attributes, texture, countdown and action button. Awake registers the
 * message handlers and draws the worn title, and Start fills mTitleDates and asks the server for
 * panel data. The panel-data reply sorts the titles and starts CreatTitles, which instantiates
 * items into grid 0 (owned titles) and grids 1–4 (by label type). Tab clicks expand one grid
 * through SetLeftBtnList and ShowItems, and every selection goes through Click_Title, which shares
 * curSelectTitle with FreshCurParam, SetTime and SetOperationButton.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ProtoTable;
using System;
using DG.Tweening;
using LogicLibrary;

public class TitleData : CustomBehavior
{
    public GameObject closeBtn_go;                     //关闭按钮
    public UITable m_Tabel;                          //称号Table表
    public UIScrollBar scrollBar;                    //滚动条
    /// <summary>
    /// Index 0 holds items for owned titles, and indexes 1–4 hold items whose table label type is
    /// 1–4. The same index is used into leftBtnList and leftTitlesMark.
    /// </summary>
    public List<UIGrid> titleParentsTransform;       //称号条目
    /// <summary>
    /// Entry k is driven by red-point id k+1 in Receive_UpLeftRedPointData.
    /// </summary>
    public List<UISprite> titlesRedPoint;            //左侧tab红点
    public List<Transform> leftBtnList;              //左侧tab列表
    public UITexture tex_CurTitleTex;                //称号显示
    public UILabel titleName_lbl;                    //称号label显示
    public UILabel label_MyTitle;                    //所有称号
    public UILabel label_CurTitelContent;            //称号获取途径
    public UILabel label_TotalTitle;                 //总共加成
    public UILabel label_TitleNum;                   //称号多少个
    public UILabel label_btnLbael;                   //使用 按钮文本
    public UISprite sprite_UseButton;                //使用 按钮图片
    public BoxCollider sprite_UseButtonCollider;       //使用 按钮背景
    public GameObject TitleObj;                      //称号条目
    /// <summary>
    /// Applied to the clicked item in Click_Title; ChanageItemSelectState puts every item back to
    /// UnSelectBgSprName first.
    /// </summary>
    public string SelectBgSprName = "btn_jsch1_bq1";    // 称号条目选中图片
    public string UnSelectBgSprName = "btn_jsch2_bq2";  // 称号条目未选中图片
    public Color SelectLblColor;                     // 称号条目选中字体颜色
    public Color UnSelectLblColor;                   // 称号条目未选中字体颜色
    public UIScrollView left_sv;                     //左侧滚动视图
    public List<int> scrollSize = new List<int>();   //左侧滚动视图长度
    int lastPanelId = -1;                            //上一次打开的一级菜单
    /// <summary>
    /// Null until the first Click_Title. SetOperationButton, FreshCurParam, SetTime and
    /// Click_OperationBtn all read it.
    /// </summary>
    public TitleDate curSelectTitle;                 //当前选中的称号数据
    TitleObjData curSelectTitleObj;                 //当前选中的称号条目
    /// <summary>
    /// Every filtered title. It is rebuilt and sorted by Compared on each panel-data reply, and
    /// CreatTitles walks it to fill grids 1–4.
    /// </summary>
    List<TitleDate> mTitleDate = new List<TitleDate>();
    /// <summary>
    /// Titles that passed LoadJson's filters, keyed by table id. Server updates for ids not in here
    /// are skipped.
    /// </summary>
    Dictionary<int, TitleDate> mTitleDates = new Dictionary<int, TitleDate>();
    /// <summary>
    /// Titles whose state is ON_USE or UNUSED, kept sorted by ComparedMyTitle. Its count is the
    /// first number in label_TitleNum.
    /// </summary>
    public List<TitleDate> mMyTitleList = new List<TitleDate>();
    /// <summary>
    /// Items under grid 0, sorted with the same keys as mMyTitleList so both lists stay in the same
    /// order.
    /// </summary>
    public List<TitleObjData> mMyTitleObjList = new List<TitleObjData>();
    /// <summary>
    /// Items created for grids 1–4. Here they are only used to clear their highlight.
    /// </summary>
    List<TitleObjData> AllTitleObjList = new List<TitleObjData>();//记录每一个爬表
    public List<TitleObjData> TableTitle_0 = new List<TitleObjData>();//记录每一个爬表
    public List<TitleObjData> TableTitle_1 = new List<TitleObjData>();//记录每一个爬表
    public List<TitleObjData> TableTitle_2 = new List<TitleObjData>();//记录每一个爬表
    public List<TitleObjData> TableTitle_3 = new List<TitleObjData>();//记录每一个爬表
    public List<TitleObjData> TableTitle_4 = new List<TitleObjData>();//记录每一个爬表
    /// <summary>
    /// The list ShowItems last revealed. Assignment makes it refer to one of the tab lists rather
    /// than hold its own items.
    /// </summary>
    public List<TitleObjData> selectTitle_list = new List<TitleObjData>();//记录每一个爬表
    /// <summary>
    /// Expanded flag per tab, indexes 0–4. Only Tween_RotationJianTou flips it.
    /// </summary>
    bool[] leftTitlesMark = new bool[5];//左侧标签展开状态记录
    public RoleModeChangeData mModelPanel = null;//模型面板



    public List<UILabel> list_totalLabels = new List<UILabel>();   //N个总属性Label
    public List<UILabel> list_totalLabelsValue = new List<UILabel>();   //N个总属性值Label
    public List<UILabel> list_singleLabels = new List<UILabel>();  //N个属性Label
    public List<UILabel> list_singleLabelsValue = new List<UILabel>();   //N个总属性值Label
    private Coroutine timeCoroutine;                      //CountTime协程
    public UILabel label_time;                       //倒计时
    PubPowerData mPubPowerData;                    //战力
    public Transform powerTrans;
    public GameObject Go_Power;

    public NGUIInfiniteScroll scroll;                //无限滚动组件
    /// <summary>
    /// Tab chosen by CheckShow. It keeps its value between red-point messages, so an earlier pick
    /// affects the next one.
    /// </summary>
    int CanActiveId = -1;  //自动激活的左侧标签id
    public int clickBtnIndex;
    /// <summary>
    /// Held so that a new tab expansion stops the previous reveal before starting another.
    /// </summary>
    private Coroutine coroutine;                     //ShowItems协程
    #region MonoBehaviour
    void AddUIListeners()
    {

    }
    void AddListeners()
    {

    }
    void RemoveListeners()
    {

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    //初始化 UI组件
    void Awake()
    {
        // Handlers are registered here, before Start sends TITLE_GETDATA, so the replies have
        // somewhere to go. Each one has a matching removal in OnDestroy.
        MsgDispatch.AddListener("Title_Title_Click", Click_Title);
        MsgDispatch.AddListener(TitleLogic.titlePanel_Data, Receive_TitlePanelData);
        MsgDispatch.AddListener(TitleLogic.upTitle_Data, Receive_UpTitleData);
        MsgDispatch.AddListener(TitleLogic.leftRedPoint_Data, Receive_UpLeftRedPointData);
        MsgDispatch.AddListener((int)EventID.TITLE_SYNC_SYSTEM_ATTRIBUTE, Receive_TitleSysAttributeChange);

        SetModelSystemID();
        // The power widget must exist before LoadJson calls Receive_TitleSysAttributeChange, which
        // writes to mPubPowerData.
        LoadPubPower();
        // Shows the currently worn title before any server data arrives.
        ShowMyTitle();
    }

    //初始化 数据逻辑
    void Start()
    {
        // InitDefault runs first so the labels and button start empty. LoadJson then overwrites
        // the total line with real attribute data.
        InitDefault();
        LoadJson();
        //插入引导信息
        InitGuide();
    }

    void OnDestroy()
    {
        // Each removal matches one registration in Awake; a listener added there needs its removal
        // added here too.
        MsgDispatch.RemoveListener("Title_Title_Click", Click_Title);
        MsgDispatch.RemoveListener(TitleLogic.titlePanel_Data, Receive_TitlePanelData);
        MsgDispatch.RemoveListener(TitleLogic.upTitle_Data, Receive_UpTitleData);
        MsgDispatch.RemoveListener(TitleLogic.leftRedPoint_Data, Receive_UpLeftRedPointData);
        MsgDispatch.RemoveListener((int)EventID.TITLE_SYNC_SYSTEM_ATTRIBUTE, Receive_TitleSysAttributeChange);
    }

    /// <summary>
    /// 设置模型方案所需参数systemPanelUID
    /// </summary>
    void SetModelSystemID()
    {
        if (mModelPanel!=null)
        {
            // Only set when a model panel is assigned in the inspector.
            mModelPanel.systemPanelUID = (int)ProtoTable.UIRegisterTable.EUIID.EUIID_TITLEPANEL;
        }
    }
    #endregion
    //读表
    private void LoadJson()
    {
        // Rebuilds the filtered title set. Afterwards the attribute summary is refreshed and
        // TITLE_GETDATA is sent; its reply reaches Receive_TitlePanelData, which indexes into this
        // dictionary.
        mTitleDates.Clear();
        foreach (var item in JsonDB.titleDBDict.Values)
        {
            var tmp = new TitleDate(item);

            // Titles with _t_display 0 never enter the panel.
            if (tmp._DB._t_display == 0)
            {
                continue;
            }

            // A job, sex or country value of 0 means no restriction. Any other value must equal
            // the main character's, e.g. a row with _job 2 is kept only when mJob is 2.
            if (tmp._DB._job != 0 && tmp._DB._job != Global.mInterClient.mMainCharacter.mJob)
            {
                continue;
            }

            if (tmp._DB._t_sex != 0 && tmp._DB._t_sex != Global.mInterClient.mMainCharacter.mGender)
            {
                continue;
            }

            if (tmp._DB._t_country != 0 && tmp._DB._t_country != Global.mInterClient.mMainCharacter.mNation)
            {
                continue;
            }

            // Each kept _t_id must be unique, since Dictionary.Add throws on a repeated key.
            mTitleDates.Add(tmp._DB._t_id, tmp);
        }

        //获取属性
        Receive_TitleSysAttributeChange(null);


        //请求面板数据
        SendMsg((int)TitleMsgID.TITLE_GETDATA);
    }


    //初始化界面数据
    void InitDefault()
    {
        curSelectTitle = null;
        // Placeholder total of 0 until Receive_TitleSysAttributeChange fills it.
        label_TotalTitle.text = Global.GetTip("T_D_11223", 0);
        label_time.text = "";
        foreach (UILabel label in list_totalLabels)
        {
            label.text = "";
        }
        foreach (UILabel label in list_totalLabelsValue)
        {
            label.text = "";
        }
        // With curSelectTitle just cleared, this takes the null branch: greyed button with its
        // collider off.
        SetOperationButton();
    }
    /// <summary>
    /// 显示我的称号
    /// </summary>
    private void ShowMyTitle()
    {
        // mUsedTitles[0] holds the worn title id, and "0" means nothing is worn, so the texture is
        // left as it is.
        string name = Global.mInterClient.mMainCharacter.mUsedTitles[0].ToString();
        if (name != "0")
        {
            ShowTitleTex(name);
        }
    }

    //init 操作按钮
    void SetOperationButton()
    {
        // Tint and button follow the state. NONE and ACTIVE tint black; ON_USE and UNUSED, the
        // states counted as owned, tint white; state 4, unknown states and no selection turn the
        // collider off.
        if (curSelectTitle != null)
        {
            switch (curSelectTitle.t_state)
            {
                // Greyed but still clickable, though Click_OperationBtn does nothing for NONE.
                case (int)TitleState.NONE:
                    //enabled_None
                    //激活
                    tex_CurTitleTex.color = ColorFormatHelper.GetColor("black");
                    Global.SetGrey(sprite_UseButton, label_btnLbael, true);
                    label_btnLbael.text = Global.GetTip("A_Activite_true");
                    sprite_UseButtonCollider.enabled = true;
                    break;
                // Not greyed. A click sends TITLE_JIHUO through Click_OperationBtn.
                case (int)TitleState.ACTIVE:
                    //enabled_Active
                    //激活
                    tex_CurTitleTex.color = ColorFormatHelper.GetColor("black");
                    Global.SetGrey(sprite_UseButton, label_btnLbael, false);
                    label_btnLbael.text = Global.GetTip("A_Activite_true");
                    sprite_UseButtonCollider.enabled = true;
                    break;
                // Shows the T_D_11220 text. A click sends TITLE_USE.
                case (int)TitleState.ON_USE:
                    //enabled_onUse
                    //使用                    
                    tex_CurTitleTex.color = ColorFormatHelper.GetColor("white");
                    Global.SetGrey(sprite_UseButton, label_btnLbael, false);
                    label_btnLbael.text = Global.GetTip("T_D_11220");
                    sprite_UseButtonCollider.enabled = true;
                    break;
                // Greyed yet clickable, though Click_OperationBtn ignores this state.
                case (int)TitleState.UNUSED:
                    //enabled_outOfdate
                    //过期/ 已使用                 
                    tex_CurTitleTex.color = ColorFormatHelper.GetColor("white");
                    Global.SetGrey(sprite_UseButton, label_btnLbael, true);
                    label_btnLbael.text = Global.GetTip("T_D_11221");
                    sprite_UseButtonCollider.enabled = true;
                    break;
                // The literal 4 is matched apart from the named states. Like default, it disables
                // the collider that receives the click.
                case 4:
                    //enabled_outOfdate
                    //过期/ 已使用                  
                    tex_CurTitleTex.color = ColorFormatHelper.GetColor("black");
                    Global.SetGrey(sprite_UseButton, label_btnLbael, true);
                    label_btnLbael.text = Global.GetTip("A_Activite_true");
                    sprite_UseButtonCollider.enabled = false;
                    break;
                default:
                tex_CurTitleTex.color = ColorFormatHelper.GetColor("black");
                Global.SetGrey(sprite_UseButton, label_btnLbael, true);
                label_btnLbael.text = Global.GetTip("A_Activite_true");
                sprite_UseButtonCollider.enabled = false;
                break;
            }
        }
        else
        {
            // No selection: white tint, greyed, collider off.
            tex_CurTitleTex.color = ColorFormatHelper.GetColor("white");
            Global.SetGrey(sprite_UseButton, label_btnLbael, true);
            label_btnLbael.text = Global.GetTip("A_Activite_true");
            sprite_UseButtonCollider.enabled = false;
        }
    }

    //获取点击名称 ，检测显示同级别项
    void SetLeftBtnList(int index)
    {
        //设置箭头正方向
        Tween_RotationJianTou(index, !leftTitlesMark[index]);

        // Tween_RotationJianTou has already flipped leftTitlesMark[index], so true here means the
        // tab is opening. The exception is the first call after the activate button: isJihuoClick
        // makes the tween return without flipping, so an open tab is rebuilt instead of collapsed.
        if (leftTitlesMark[index])
        {
            //关闭其它展开列表
            for (int i = 0; i < leftTitlesMark.Length; i++)
            {
                if (i != index)
                {
                    if (leftTitlesMark[i])
                    {
                        // The recursive call collapses tab i. Its tween sees that index is already
                        // open, so it only resets i's arrow and flag, and the else branch hides
                        // i's items.
                        SetLeftBtnList(i);
                    }
                }
            }
            switch (index)
            {
                case 0:
                    // Tab 0 shows the owned-title items. Tabs 1–4 show the lists that CreatTitles
                    // filled by label type.
                    selectTitle_list = mMyTitleObjList;
                    break;
                case 1:
                    selectTitle_list = TableTitle_1;
                    break;
                case 2:
                    selectTitle_list = TableTitle_2;
                    break;
                case 3:
                    selectTitle_list = TableTitle_3;
                    break;
                case 4:
                    selectTitle_list = TableTitle_4;
                    break;
            }
            // StartCoroutine runs ShowItems synchronously up to its first yield, so up to 100
            // items are already visible when the grid and table reposition below.
            if (coroutine != null)
                StopCoroutine(coroutine);

            coroutine = StartCoroutine(ShowItems(selectTitle_list, index));
            titleParentsTransform[index].Reposition();//更新父级容器，计算出位置

            m_Tabel.Reposition();//更新label
            //选中一级标签    默认选中二级标签 第一个
            if (titleParentsTransform[index].transform.childCount > 0 && titleParentsTransform[index].transform.GetChild(0).gameObject != null)
            {
                var tmpObj = titleParentsTransform[index].transform.GetChild(0).gameObject;
                if (tmpObj != null)
                {
                    var js = tmpObj.GetComponent<TitleObjData>();
                    var date = js.getDate();
                    if (js != null && date != null)
                    {
                        var tmpDict = new Dictionary<string, object>();
                        tmpDict.Add("titleobj", js);
                        tmpDict.Add("titledate", date);
                        Click_Title(tmpDict);
                    }
                }
            }

        }
        else
        {
            // Collapsing only hides the items. They stay parented under the grid for the next
            // expansion.
            foreach (Transform child in titleParentsTransform[index].transform)
            {
                GameObjectExpand.AFHide(child.gameObject);
            }
            m_Tabel.Reposition();

        }
        // Runs for both opening and closing.
        scrollBar.value = 0;//重置滚动条
    }
    /// <summary>
    /// Reveals items one at a time, repositioning the grid after each and flagging the table to
    /// reposition. After 100 items it waits for the end of the frame, and the i-- repeats the index
    /// whose turn was spent on the wait, so no item is skipped. E.g. 250 items appear as 100, wait,
    /// 100, wait, 50.
    /// </summary>
    public IEnumerator ShowItems(List<TitleObjData> titleObjs, int _index)
    {
        int count = 0;
        for (int i = 0; i < titleObjs.Count; i++)
        {
            if (count < 100)
            {
                GameObjectExpand.AFShow(titleObjs[i].transform.gameObject);
                count++;

                titleParentsTransform[_index].Reposition();

                m_Tabel.repositionNow = true;
            }
            else
            {
                count = 0;
                yield return new WaitForEndOfFrame();
                i--;
            }

        }

    }
    //无条件刷新左侧标签的内容
    void FreshCurParam()
    {
        //刷新固定属性
        string[] name=curSelectTitle._DB._attribute.Split('|');
        // Every row is cleared first, so a title with fewer attributes than the previous one
        // leaves no stale rows.
        for (int i = 0; i < list_singleLabels.Count; i++)
        {
            list_singleLabels[i].text = "";
            list_singleLabelsValue[i].text = "";
        }
        // _attribute holds "|"-separated "id;value" pairs. E.g. "3;150|5;20" fills two rows,
        // attribute 3 at 150 and attribute 5 at 20. Pairs beyond the number of labels are dropped.
        for (int i = 0; i < name.Length; i++)
        {
            if(i< list_singleLabels.Count)
            {
                string[] creatData = name[i].Split(';');
                string attributeName = Global.GetAttributeNameWithSpace(StringExpand.AFToInt(creatData[0], 0));//属性名称
                string attribute = Global.GetAttributeNum(StringExpand.AFToInt(creatData[0], 0), StringExpand.AFToFloat(creatData[1], 0), false, 2);//属性值
                list_singleLabels[i].text = StringHelper.BuildString(ColorFormatHelper.GetAttrTypeColorHex(), attributeName, "  ");
                list_singleLabelsValue[i].text = StringHelper.BuildString(ColorFormatHelper.GetAttrValueColorHex(), attribute);
            }

        }

        label_CurTitelContent.text = curSelectTitle._DB._t_content;
        //倒计时相关添加
        if (curSelectTitle._DB._t_time > 0)
        {
            // Timed titles show a countdown only in the ON_USE or UNUSED state. In other states
            // the label is hidden and no countdown starts.
            if (curSelectTitle.t_state != (int)TitleState.ON_USE && curSelectTitle.t_state != (int)TitleState.UNUSED)
            {
                GameObjectExpand.AFHide(label_time.gameObject);
                return;
            }
            GameObjectExpand.AFShow(label_time.gameObject);
            SetTime();
        }
        else
        {
            GameObjectExpand.AFHide(label_time.gameObject);
        }
    }
    //无条件刷新称号的内容
    void FreshTitle(TitleSystem.titleInfo info)
    {
        // Any exception ends the update silently.
        try
        {
            // Single-title pushes for ids outside the filtered set are ignored.
            if (mTitleDates.ContainsKey(info.id))
            {
                mTitleDates[info.id].t_state = info.state;
                mTitleDates[info.id].t_ostime = info.ostime;
                bool isWear = false;
                // A linear search by id decides whether this title already has an item under grid
                // 0.
                for (int i = 0; i < mMyTitleList.Count; i++)
                {
                    if (mMyTitleList[i]._DB._t_id == info.id)
                    {
                        isWear = true;
                        break;
                    }
                }
                // A title seen here for the first time joins mMyTitleList and gets a hidden item
                // under grid 0, whatever its new state.
                if (isWear == false)
                {
                    mMyTitleList.Add(mTitleDates[info.id]);
                    var tmp = mTitleDates[info.id];
                    var tmpObj = GameObject.Instantiate(TitleObj).GetComponent<TitleObjData>();
                    tmpObj.name = tmp._DB._t_id.ToString() + "_" + tmp._DB._t_title;
                    tmpObj.transform.parent = titleParentsTransform[0].transform;
                    tmpObj.transform.localScale = Vector3.one;
                    tmpObj.transform.localPosition = Vector3.zero;
                    tmpObj.InitDate(tmp);
                    GameObjectExpand.AFHide(tmpObj.gameObject);
                    mMyTitleObjList.Add(tmpObj);
                }
                // Both lists are sorted by state descending, then id ascending. Sibling indexes
                // are then reassigned so grid 0 lays items out in that order.
                mMyTitleList.Sort(ComparedMyTitle);
                mMyTitleObjList.Sort(ComparedMyTitleObj);
                var index = 0;
                foreach (TitleObjData child in mMyTitleObjList)
                {

                    child.transform.SetSiblingIndex(index);

                    index++;
                }

                label_MyTitle.text = Global.GetTip("T_P_3");
                // E.g. 3 owned titles out of 40 filtered ones shows "(3/40)".
                label_TitleNum.text = "(" + mMyTitleList.Count + "/" + mTitleDates.Count + ")";
                var tmpdict = new Dictionary<string, object>();
                tmpdict.Add("titleobj", (object)curSelectTitleObj);
                tmpdict.Add("titledate", (object)mTitleDates[info.id]);
                // Click_Title runs again only when the update concerns the current selection,
                // which refreshes its attributes, countdown and button with the new state.
                if (curSelectTitle != null && info.id == curSelectTitle._DB._t_id)
                    Click_Title(tmpdict);
            }
        }
        catch (Exception)
        {
        }
    }

    //给左侧标签显示对应内容
    void ShowTitleTex(string name)
    {
        // name is a title id, which must parse as an int. A non-zero _ty_pic replaces it as the
        // texture name and the title text is also shown as a label; otherwise the texture is
        // loaded by the title id and the label is hidden. E.g. id 105 with _ty_pic 9 loads
        // data_TitleTexturePath + "9".
        titleDB value = JsonDB.Get_titleDB(int.Parse(name));
        if (value._ty_pic != 0)
        {
            name = value._ty_pic.ToString();
            GameObjectExpand.AFShow(titleName_lbl.gameObject);
            titleName_lbl.text = value._t_title;
        }
        else
        {
            GameObjectExpand.AFHide(titleName_lbl.gameObject);
        }

        UITextureParam param = new UITextureParam(tex_CurTitleTex.gameObject);
        param.texturePath = AssetsManager.data_TitleTexturePath + name;
        param.texture = tex_CurTitleTex;
        param.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(param);
    }

    /// <summary>
    /// 箭头动画
    /// </summary>
    /// <param name="index"></param>
    /// <param name="show"></param>
    void Tween_RotationJianTou(int index, bool show)
    {
        // SetLeftBtnList, the only caller here, always passes the opposite of the current flag. So
        // the early return happens only after an activate click: it consumes isJihuoClick and
        // leaves the flag as it was.
        if (show == leftTitlesMark[index] ||isJihuoClick)
        {
            isJihuoClick = false;
            return;
        }
        // Child 1 of the tab button must be the arrow.
        var JiantouObj = leftBtnList[index].transform.GetChild(1).gameObject;
        if (JiantouObj != null)
        {
            // When a tab is collapsed because another one was just opened, that other tab is still
            // flagged. Its arrow is then reset and its flag flipped, without moving the arrow's Y.
            if (leftTitlesMark[index])
            {
                for (int i = 0; i < leftTitlesMark.Length; i++)
                {
                    if (i != index)
                    {
                        if (leftTitlesMark[i])
                        {
                            JiantouObj.transform.rotation = Quaternion.Euler(Vector3.zero);
                            leftTitlesMark[index] = !leftTitlesMark[index];
                            return;
                        }
                    }
                }
                // A tab closed on its own resets the arrow and, except for tab 0, moves it to y 3.
                JiantouObj.transform.rotation = Quaternion.Euler(Vector3.zero);
                if (index != 0)
                {
                    JiantouObj.transform.AFSetY(3f);
                }

            }
            else
            {
                // Opening tweens the arrow to 180° about Z over 0.1 s and, except for tab 0, moves
                // it to y -3.
                Vector3 v = new Vector3(0, 0, 180);
                TweenRotation.Begin(JiantouObj.gameObject, 0.1f, Quaternion.Euler(v));
                if (index != 0)
                {
                    JiantouObj.transform.AFSetY(-3f);
                }
            }

            leftTitlesMark[index] = !leftTitlesMark[index];
        }
    }




    /// <summary>
    /// 接收称号系统属性变化协议
    /// </summary>
    /// <param name="param"></param>
    void Receive_TitleSysAttributeChange(System.Object param)
    {
        try
        {
            int titlenum = 0;
            long powerNum = 0;
            Dictionary<int, long> attributeDates = new Dictionary<int, long>();
            object obj;
            // powerNum is optional for the power widget, which shows 0 when it is absent. The
            // reads below index "titlenum", "powerNum", "length" and "AttributeDatas" directly,
            // and any failure jumps to the catch, which shows a total of 0 and leaves the
            // attribute rows as they were.
            if (Global.mInterClient.mMainCharacter.mTitleAttributeDic.TryGetValue("powerNum", out obj))
            {
                powerNum = System.Convert.ToInt64(obj);
                mPubPowerData.SetPower(powerNum);
            }
            else
            {
                mPubPowerData.SetPower(0);
            }
            titlenum = (int)Global.mInterClient.mMainCharacter.mTitleAttributeDic["titlenum"];
            powerNum = (long)Global.mInterClient.mMainCharacter.mTitleAttributeDic["powerNum"];
            int length = (int)Global.mInterClient.mMainCharacter.mTitleAttributeDic["length"];
            attributeDates = (Dictionary<int, long>)Global.mInterClient.mMainCharacter.mTitleAttributeDic["AttributeDatas"];
            // length must be at least the number of AttributeDatas entries. The arrays are filled
            // in the dictionary's enumeration order.
            int[] attributes = new int[length];
            long[] values = new long[length];
            int tmp = 0;
            foreach (var item in attributeDates)
            {
                attributes[tmp] = item.Key;//获取key值
                values[tmp] = item.Value;//获取property值
                tmp++;
            }
            // i walks the attributes and index walks the label rows. Attributes with no label or a
            // null label are skipped without advancing index, and list_totalLabelsValue must be as
            // long as the labels used.
            for (int i = 0, index = 0; i < attributes.Length; i++)
            {
                if (list_totalLabels.Count <= i) continue;
                if (list_totalLabels[i] == null) continue;
                list_totalLabels[index].text = StringHelper.BuildString(ColorFormatHelper.GetAttrTypeColorHex(), Global.GetAttributeNameWithSpace(attributes[i]), "  ");
                list_totalLabelsValue[index].text = StringHelper.BuildString(ColorFormatHelper.GetAttrValueColorHex(), Global.GetAttributeNum(attributes[i], values[i], false, 2));
                index++;

            }

            label_TotalTitle.text = Global.GetTip("T_D_11223", titlenum);
        }
        catch (Exception)
        {
            label_TotalTitle.text = Global.GetTip("T_D_11223", 0);
        }


    }
    /// <summary>
    /// 加载战力条
    /// </summary>

    void LoadPubPower()
    {
        // Created once in Awake. Receive_TitleSysAttributeChange writes to it.
        mPubPowerData = Global.AddWidget<PubPowerData>(powerTrans, Go_Power);
    }
    /// <summary>
    /// 将服务器状态改为其他状态，便于排序
    /// </summary>
    int state2paixu(int state)
    {
        // Produces the sort rank stored in t_paixu. ACTIVE takes the rank of ON_USE, ON_USE and
        // UNUSED both take the rank of ACTIVE, and NONE and unknown states keep their own value.
        // Compared orders by this rank, so ACTIVE and the owned states swap places compared with
        // ordering by raw state.
        switch (state)
        {
            case (int)TitleState.NONE:
                return (int)TitleState.NONE;
            case (int)TitleState.ACTIVE:
                return (int)TitleState.ON_USE;
            case (int)TitleState.ON_USE:
            case (int)TitleState.UNUSED:
                return (int)TitleState.ACTIVE;
            default:
                break;
        }
        return state;
    }

    /// <summary>
    /// Higher t_paixu comes first, and ties go to the smaller table id; e.g. ids 105 and 210 with
    /// equal rank give 105 then 210. It returns 0 only for equal rank and id.
    /// </summary>
    int Compared(TitleDate left, TitleDate right)
    {
        var _leftZhuangtai = left.t_paixu;
        var _rightZhuangtai = right.t_paixu;
        if (_leftZhuangtai < _rightZhuangtai)
        {
            return 1;
        }
        else if (_leftZhuangtai > _rightZhuangtai)
        {
            return -1;
        }
        else
        {
            var _leftId = left._DB._t_id;
            var _rightId = right._DB._t_id;
            if (_leftId > _rightId)
            {
                return 1;
            }
            else if (_leftId < _rightId)
            {
                return -1;
            }
            return 0;
        }
    }

    /// <summary>
    /// Same ordering as Compared but on the raw t_state; used for mMyTitleList.
    /// </summary>
    int ComparedMyTitle(TitleDate left, TitleDate right)
    {
        var _leftZhuangtai = left.t_state;
        var _rightZhuangtai = right.t_state;
        if (_leftZhuangtai < _rightZhuangtai)
        {
            return 1;
        }
        else if (_leftZhuangtai > _rightZhuangtai)
        {
            return -1;
        }
        else
        {
            var _leftId = left._DB._t_id;
            var _rightId = right._DB._t_id;
            if (_leftId > _rightId)
            {
                return 1;
            }
            else if (_leftId < _rightId)
            {
                return -1;
            }
            return 0;
        }
    }
    /// <summary>
    /// Same keys as ComparedMyTitle, read through each item's data, so mMyTitleObjList sorts into
    /// the same order as mMyTitleList.
    /// </summary>
    int ComparedMyTitleObj(TitleObjData left, TitleObjData right)
    {
        TitleDate leftDate = left.getDate();
        TitleDate rightDate = right.getDate();
        var _leftZhuangtai = leftDate.t_state;
        var _rightZhuangtai = rightDate.t_state;
        if (_leftZhuangtai < _rightZhuangtai)
        {
            return 1;
        }
        else if (_leftZhuangtai > _rightZhuangtai)
        {
            return -1;
        }
        else
        {
            var _leftId = leftDate._DB._t_id;
            var _rightId = rightDate._DB._t_id;
            if (_leftId > _rightId)
            {
                return 1;
            }
            else if (_leftId < _rightId)
            {
                return -1;
            }
            return 0;
        }
    }

    #region NetWorks
    /// <summary>
    /// 接收GameServer同步称号面板的协议
    /// </summary>
    /// <param name="param"></param>
    void Receive_TitlePanelData(System.Object param)
    {
        TitleSystem.titlestate tmpState = (TitleSystem.titlestate)param;
        if (tmpState == null) return;
        // Each entry is applied on its own. An id outside mTitleDates makes the indexer throw, and
        // only that entry is skipped. The sort rank is recomputed from the new state.
        for (int i = 0; i < tmpState.statelist.Count; i++)
        {
            try
            {
                mTitleDates[tmpState.statelist[i].id].t_state = tmpState.statelist[i].state;
                mTitleDates[tmpState.statelist[i].id].t_ostime = tmpState.statelist[i].ostime;
                mTitleDates[tmpState.statelist[i].id].t_paixu = state2paixu(mTitleDates[tmpState.statelist[i].id].t_state);
            }
            catch (Exception)
            {

            }
        }
        // Owned titles are collected again from scratch: those in the ON_USE or UNUSED state,
        // taken in Compared order and then re-sorted by ComparedMyTitle.
        mMyTitleList.Clear();//己激活
        mTitleDate.Clear();
        mTitleDate.AddRange(mTitleDates.Values);
        mTitleDate.Sort(Compared);
        for (int i = 0; i < mTitleDate.Count; i++)
        {
            if (mTitleDate[i].t_state == (int)TitleState.ON_USE || mTitleDate[i].t_state == (int)TitleState.UNUSED)
            {
                mMyTitleList.Add(mTitleDate[i]);
            }

        }
        mMyTitleList.Sort(ComparedMyTitle);


        //设置显示的数量
        label_MyTitle.text = Global.GetTip("T_P_3");
        label_TitleNum.text = "(" + mMyTitleList.Count + "/" + mTitleDates.Count + ")";
        //储存自己拥有的称号
        StartCoroutine(CreatTitles());
    }



    /// <summary>
    /// Instantiates one hidden item per owned title under grid 0 and one per filtered title under
    /// the grid for its _t_label_type. It yields a frame (yield return 0) from time to time to
    /// spread the cost. Items with a label type outside 1–4 are destroyed and logged, and their
    /// continue skips the yield check.
    /// </summary>
    IEnumerator CreatTitles()
    {
        //生出所有已经装备的二级组件

        if (mTitleDate != null)
        {
            // Up to 12 owned titles: the owned items first, then the table items, pausing after
            // every 6th index past 0.
            if (mMyTitleList.Count <= 12)
            {
                for (int i = 0; i < mMyTitleList.Count; i++)
                {
                    var tmp = mMyTitleList[i];
                    var tmpObj = GameObject.Instantiate(TitleObj).GetComponent<TitleObjData>();
                    tmpObj.name = tmp._DB._t_id.ToString() + "_" + tmp._DB._t_title;
                    tmpObj.transform.parent = titleParentsTransform[0].transform;
                    tmpObj.transform.localScale = Vector3.one;
                    tmpObj.transform.localPosition = Vector3.zero;
                    tmpObj.InitDate(tmp);
                    GameObjectExpand.AFHide(tmpObj.gameObject);
                    mMyTitleObjList.Add(tmpObj);
                    if (i > 0 && i % 6 == 0) yield return 0;
                }
                //马上全部生成对象
                for (int i = 0; i < mTitleDate.Count; i++)
                {
                    var tmp = mTitleDate[i];
                    var tmpObj = GameObject.Instantiate(TitleObj).GetComponent<TitleObjData>();
                    //加入全部列表
                    AllTitleObjList.Add(tmpObj);
                    tmpObj.name = tmp._DB._t_id.ToString() + "_" + tmp._DB._t_title;
                    switch (mTitleDate[i]._DB._t_label_type)
                    {
                        case 1:
                            tmpObj.transform.parent = titleParentsTransform[1].transform;
                            TableTitle_1.Add(tmpObj);
                            break;
                        case 2:
                            tmpObj.transform.parent = titleParentsTransform[2].transform;
                            TableTitle_2.Add(tmpObj);
                            break;
                        case 3:
                            tmpObj.transform.parent = titleParentsTransform[3].transform;
                            TableTitle_3.Add(tmpObj);
                            break;
                        case 4:
                            tmpObj.transform.parent = titleParentsTransform[4].transform;
                            TableTitle_4.Add(tmpObj);
                            break;
                        default:
                            GameObject.Destroy(tmpObj.gameObject);
                            LoggerHelper.Error("!!! 配置表无该称号id");
                            continue;

                    }

                    tmpObj.transform.localScale = Vector3.one;
                    tmpObj.transform.localPosition = Vector3.zero;
                    tmpObj.InitDate(tmp);
                    GameObjectExpand.AFHide(tmpObj.gameObject);
                    if (i > 0 && i % 6 == 0) yield return 0;
                }


            }
            else
            {

                // More than 12 owned titles: the first 12 owned items, then all table items
                // pausing every 12 indexes, then the remaining owned items. Because i stays below
                // 12 in this first loop, its yield check never fires.
                for (int i = 0; i < 12; i++)
                {
                    if (i > mMyTitleList.Count - 1) break;
                    var tmp = mMyTitleList[i];
                    var tmpObj = GameObject.Instantiate(TitleObj).GetComponent<TitleObjData>();
                    tmpObj.name = tmp._DB._t_id.ToString() + "_" + tmp._DB._t_title;
                    tmpObj.transform.parent = titleParentsTransform[0].transform;
                    tmpObj.transform.localScale = Vector3.one;
                    tmpObj.transform.localPosition = Vector3.zero;
                    tmpObj.InitDate(tmp);
                    GameObjectExpand.AFHide(tmpObj.gameObject);
                    mMyTitleObjList.Add(tmpObj);
                    if (i > 0 && i % 12 == 0) yield return 0;
                }
                //选生成选出前12个 滑动时再生成其余

                for (int i = 0; i < mTitleDate.Count; i++)
                {
                    var tmp = mTitleDate[i];
                    var tmpObj = GameObject.Instantiate(TitleObj).GetComponent<TitleObjData>();
                    //加入全部列表
                    AllTitleObjList.Add(tmpObj);
                    tmpObj.name = tmp._DB._t_id.ToString() + "_" + tmp._DB._t_title;
                    switch (mTitleDate[i]._DB._t_label_type)
                    {
                        case 1:
                            tmpObj.transform.parent = titleParentsTransform[1].transform;
                            TableTitle_1.Add(tmpObj);
                            break;
                        case 2:
                            tmpObj.transform.parent = titleParentsTransform[2].transform;
                            TableTitle_2.Add(tmpObj);
                            break;
                        case 3:
                            tmpObj.transform.parent = titleParentsTransform[3].transform;
                            TableTitle_3.Add(tmpObj);
                            break;
                        case 4:
                            tmpObj.transform.parent = titleParentsTransform[4].transform;
                            TableTitle_4.Add(tmpObj);
                            break;
                        default:
                            GameObject.Destroy(tmpObj.gameObject);
                            LoggerHelper.Error("!!! 配置表无该称号id");
                            continue;

                    }

                    tmpObj.transform.localScale = Vector3.one;
                    tmpObj.transform.localPosition = Vector3.zero;
                    tmpObj.InitDate(tmp);
                    GameObjectExpand.AFHide(tmpObj.gameObject);
                    if (i > 0 && i % 12 == 0) yield return 0;
                }
                // Continues from the count already in mMyTitleObjList, so the remaining owned
                // titles are added in mMyTitleList order.
                for (int i = mMyTitleObjList.Count; i < mMyTitleList.Count; i++)
                {
                    var tmp = mMyTitleList[i];
                    var tmpObj = GameObject.Instantiate(TitleObj).GetComponent<TitleObjData>();
                    tmpObj.name = tmp._DB._t_id.ToString() + "_" + tmp._DB._t_title;
                    tmpObj.transform.parent = titleParentsTransform[0].transform;
                    tmpObj.transform.localScale = Vector3.one;
                    tmpObj.transform.localPosition = Vector3.zero;
                    tmpObj.InitDate(tmp);
                    GameObjectExpand.AFHide(tmpObj.gameObject);
                    mMyTitleObjList.Add(tmpObj);
                    if (i > 0 && i % 12 == 0) yield return 0;
                }
            }

        }
        yield return null;
    }


    /// <summary>
    /// 接收GameServer广播玩家的称号数据的协议
    /// </summary>
    /// <param name="param"></param>
    void Receive_UpTitleData(System.Object param)
    {
        //同步给UI
        TitleSystem.titleInfo info = (TitleSystem.titleInfo)param;
        // Null payloads are ignored. Otherwise FreshTitle merges the single-title change.
        if (info == null) return;
        FreshTitle(info);
    }

    /// <summary>
    /// 称号系统左侧标签记录
    /// </summary>
    /// <param name="param"></param>
    void Receive_UpLeftRedPointData(System.Object param)
    {
        TitleSystem.labelRedPoint tmpInfo = (TitleSystem.labelRedPoint)param;
        if (tmpInfo != null)
        {
            ////0极品1职业2国家3等级
            for (int i = 0; i < tmpInfo.labelRedPointList.Count; i++)
            {
                // Red-point ids 1–4 drive titlesRedPoint[0]–[3]. A positive num shows the dot,
                // zero or less hides it, and any other id is only logged.
                switch (tmpInfo.labelRedPointList[i].id)
                {
                    case 1:
                        //设置红点是否可视
                        if (tmpInfo.labelRedPointList[i].num > 0)
                        {
                            GameObjectExpand.AFShow(titlesRedPoint[0].gameObject);
                        }
                        else
                        {
                            GameObjectExpand.AFHide(titlesRedPoint[0].gameObject);
                        }
                        break;
                    case 2:
                        //设置红点是否可视
                        if (tmpInfo.labelRedPointList[i].num > 0)
                        {
                            GameObjectExpand.AFShow(titlesRedPoint[1].gameObject);
                        }
                        else
                        {
                            GameObjectExpand.AFHide(titlesRedPoint[1].gameObject);
                        }
                        break;
                    case 3:
                        //设置红点是否可视
                        if (tmpInfo.labelRedPointList[i].num > 0)
                        {
                            GameObjectExpand.AFShow(titlesRedPoint[2].gameObject);
                        }
                        else
                        {
                            GameObjectExpand.AFHide(titlesRedPoint[2].gameObject);
                        }
                        break;
                    case 4:
                        //设置红点是否可视
                        if (tmpInfo.labelRedPointList[i].num > 0)
                        {
                            GameObjectExpand.AFShow(titlesRedPoint[3].gameObject);
                        }
                        else
                        {
                            GameObjectExpand.AFHide(titlesRedPoint[3].gameObject);
                        }
                        break;

                    default:
                        LoggerHelper.Error("!!! 称号界面收到的左侧标签红点信息错误");
                        break;
                }
            }
        }
        // Runs even when the payload is null, in which case CheckShow just opens tab 0.
        StartCoroutine(CheckShow(tmpInfo));
    }
    #endregion
    //根据当前选中的二级菜单的字段记录时间
    private void SetTime()
    {
        // label_time && this uses Unity's destroyed-object check, so a call after the panel or
        // label is destroyed does nothing.
        if (label_time && this)
        {
            // Clears the label when nothing is selected, the title has no duration, or it is not
            // in the ON_USE or UNUSED state.
            if (curSelectTitle == null || curSelectTitle._DB._t_time == 0 ||
                (curSelectTitle.t_state != (int)TitleState.ON_USE && curSelectTitle.t_state != (int)TitleState.UNUSED))
            {
                label_time.text = "";
                return;
            }
            // A remaining time of zero or less shows the T_D_11224 tip right away.
            if (curSelectTitle.t_ostime <= 0)
            {
                label_time.text = Global.GetTip("T_D_11224"); //有效期倒计时;
                return;
            }
            //判断打开界面
            if (timeCoroutine != null)
                StopCoroutine(timeCoroutine);
            // Unity will not start a coroutine on an inactive object, so the countdown starts only
            // while the panel is active. The previous countdown was stopped first, so only one
            // writes to label_time.
            if (gameObject.activeInHierarchy)
            {
                timeCoroutine = StartCoroutine(CountTime());
            }
        }
    }

    //时间倒计时
    private IEnumerator CountTime()
    {
        // Counts down a local copy of t_ostime in seconds; t_ostime itself is not changed.
        int time = curSelectTitle.t_ostime;
        string content = "";
        // dt starts at 1, so the first text appears on the first pass. Resetting it to 1 keeps
        // every later pass formatting as well.
        float dt = 1;
        while (true)
        {
            dt += Time.deltaTime;
            if (dt >= 1)
            {
                dt = 1;
                // Only the largest non-zero unit is shown: 90061 s gives day 1, 3700 s gives hour
                // 1, and 125 s gives minute 2, shown as "02". Below 60 s the previous text stays.
                int day = time / (24 * 60 * 60);
                string dayStr = day.ToString();
                int hour = (time - day * 24 * 60 * 60) / (60 * 60);
                string hourStr = hour.ToString();
                int minute = (time - day * 24 * 60 * 60 - hour * 60 * 60) / 60;
                string minuteStr = minute < 10 ? "0" + minute.ToString() : minute.ToString();

                if (day > 0)
                {
                    content = dayStr + Global.GetTip("T_D_11225");
                }
                else if (hour > 0)
                {
                    content = hourStr + Global.GetTip("T_D_11226");
                }
                else if (minute > 0)
                {
                    content = minuteStr + Global.GetTip("T_D_11227");
                }
                label_time.text = content;
                // Each pass waits one second plus the frame from the trailing yield, then
                // decrements. At 0 the T_D_11224 tip replaces the text and the loop ends.
                yield return new WaitForSeconds(1);
                time--;
                if (time <= 0)
                {
                    label_time.text = Global.GetTip("T_D_11224");
                    break;
                }
            }
            yield return 1;
        }
    }


    /*************************************************************************************************************************/
    /// <summary>
    /// 关闭界面
    /// </summary>
    public void Click_Close()
    {
        // Closes the panel by its registered name "titlepanel".
        UIManager.GetInstance().Close("titlepanel");
    }


    /// <summary>
    /// 使用，领取按钮按下
    /// </summary>
    public void Click_OperationBtn()
    {
        PlaySound();
        // Needs curSelectTitle to be set. ACTIVE sends TITLE_JIHUO with the id and sets
        // isJihuoClick, so the next Tween_RotationJianTou call leaves the tab flags unchanged.
        // ON_USE sends TITLE_USE, and other states send nothing.
        int state = curSelectTitle.t_state;
        switch (state)
        {
            case (int)TitleState.ACTIVE:
                //激活操作
                isJihuoClick = true;
                SendMsg((int)TitleMsgID.TITLE_JIHUO, curSelectTitle._DB._t_id.ToString());
                break;
            case (int)TitleState.ON_USE:
                SendMsg((int)TitleMsgID.TITLE_USE, curSelectTitle._DB._t_id.ToString());
                break;
            default:
                break;
        }


    }

    /// <summary>
    /// 比较 称号道具个数大小
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    public int RedCompared(TitleSystem.labelRedPointInfo left, TitleSystem.labelRedPointInfo right)
    {
        // Orders red-point entries by id descending, e.g. 1, 4, 2 becomes 4, 2, 1.
        if (left.id > right.id)
        {
            return -1;
        }
        else if (left.id < right.id)
        {
            return 1;
        }

        return 0;
    }
    //自动定位保证左侧红点的显示
    IEnumerator CheckShow(TitleSystem.labelRedPoint info)
    {
        // With no red-point data the first tab opens, and the selection follows from
        // SetLeftBtnList.
        if (info == null)
        {
            //点击获取第一种类型称号
            Click_TitelBtn(0)
            ;
            yield break;
        }
        // After sorting ids from high to low and waiting on the cached yield instruction, the loop
        // leaves CanActiveId at the lowest id with a positive num. If no entry has one, a first
        // call (from -1) takes the highest id and later calls keep the earlier pick. E.g. ids 4,
        // 3, 2, 1 with nums 0, 2, 0, 1 starting from -1 go 4, 3, 3, 1.
        info.labelRedPointList.Sort(this.RedCompared);
        yield return WaitForSecondsCache.WaitForSeconds_03;
        for (int i = 0; i < info.labelRedPointList.Count; i++)
        {
            if (CanActiveId != info.labelRedPointList[i].id)
            {
                if (CanActiveId != -1)//排除-1的存在
                {
                    if (CanActiveId > info.labelRedPointList[i].id && info.labelRedPointList[i].num > 0)//置顶
                    {
                        CanActiveId = info.labelRedPointList[i].id;
                    }
                    else if (info.labelRedPointList[i].num > 0)//是大于-1 但还是把最高的激活
                    {
                        CanActiveId = info.labelRedPointList[i].id;
                    }
                }
                else
                {
                    CanActiveId = info.labelRedPointList[i].id;
                }
            }
            else//重复激活了id相同的label
            {
                CanActiveId = info.labelRedPointList[i].id;
            }
        }
        // Only an id of 1 or more opens a tab. The matching grid opens, then its first child whose
        // red point is active is clicked.
        if (CanActiveId >= 1)
        {

            //点击获取第一种类型称号
            Click_TitelBtn((int)CanActiveId)
            ;
            //自动选择高亮称号
            foreach (Transform child in titleParentsTransform[(int)CanActiveId].transform)
            {
                // Children are visited in sibling order, and the loop stops at the first one with
                // an active red point.
                var childScr = child.GetComponent<TitleObjData>();
                if (childScr.sprite_RedPoint.gameObject.activeSelf)
                {
                    childScr.Click_Title();
                    break;
                }
            }
            yield break;
        }
        yield return null;
    }

    /// <summary>
    /// Set by the activate button. Tween_RotationJianTou resets it the next time it runs.
    /// </summary>
    bool isJihuoClick = false;

    /// <summary>
    /// tabe点击按钮
    /// </summary>
    public void Click_TitelBtn(System.Object msg)
    {
        PlaySound();
        // Accepts any value Convert.ToInt32 can read, such as the ints CheckShow passes.
        SetLeftBtnList(Convert.ToInt32(msg));
    }

    void ChanageItemSelectState()
    {
        // Clears the highlight on both item lists so Click_Title can then highlight a single item.
        if (mMyTitleObjList.Count != 0)
            foreach (TitleObjData child in mMyTitleObjList)
            {
                child.sprite_bg.spriteName = UnSelectBgSprName;
                child.label_Font.color = UnSelectLblColor;
            }


        foreach (TitleObjData child in AllTitleObjList)
        {
            child.sprite_bg.spriteName = UnSelectBgSprName;
            child.label_Font.color = UnSelectLblColor;

        }

    }

    //点击getObj 标签
    void Click_Title(System.Object param)
    {
        ChanageItemSelectState();
        try
        {
            // param must be a dictionary with "titleobj" and "titledate". SetLeftBtnList and
            // FreshTitle build it, and the Title_Title_Click message also arrives here. A wrong
            // payload throws inside the try and is swallowed.
            var dict = param as Dictionary<string, object>;
            curSelectTitleObj = (TitleObjData)dict["titleobj"];
            curSelectTitleObj.sprite_bg.spriteName = SelectBgSprName;
            curSelectTitleObj.label_Font.color = SelectLblColor;
            curSelectTitle = (TitleDate)dict["titledate"];

            // curSelectTitle is assigned before these three calls because all of them read it.
            FreshCurParam();
            ShowTitleTex(curSelectTitle._DB._t_id.ToString());

            SetOperationButton();
        }
        catch (Exception)
        {
        }

    }
    //发送称号消息
    void SendMsg(int msgid, string data = "")
    {
        // Every request goes through the main client's LuaMsg under "title". The data is the title
        // id as text, or empty.
        Global.mInterClient.LuaMsg("title", msgid, data);
    }
    #region 引导接口
    /// <summary>
    /// 引导接口
    /// </summary>
    public void InitGuide()
    {
        //查看引导状态
        GuideManagerLogic GuideLogic = ModelManager.Instance.Get<GuideManagerLogic>();
        //----注册引导按钮
        if (GuideLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.TitleBtn))
        {
            // Only runs while the guide is on the title-button step. It registers the use and
            // close buttons with callbacks to the same click handlers, then advances the guide.
            GuideLogic.AddGuideAllBtnDic(GuideManagerLogic.TitleBtnGuideID.ITEM_USE_BTN, sprite_UseButton.transform, () => Click_OperationBtn(), true);
            GuideLogic.AddGuideAllBtnDic(GuideManagerLogic.TitleBtnGuideID.ITEM_USE_BTN_CLOSE, closeBtn_go.transform, () => Click_Close(), true);
            //进入下一次引导
            GuideLogic.DoNextGuideStep();
        }
    }
    #endregion
}
