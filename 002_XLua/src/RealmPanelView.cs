/*
 * Shows a level-progression panel and sends the player's upgrade, break and challenge requests.
 * Awake registers handlers and asks RealmPanelViewData for data; each S_C_OpenPanel reply is
 * mapped to a realmDB row in curLevelDB, and ResInfo redraws the state points, the progress bar,
 * the buttons and costs, the names, the current attributes, the next-level gains and the red dots
 * from that row. The refresh steps share state in a fixed order: SetBar sets mBarValue and the
 * cost checks that CheckRedPoint reads at the end, and SetAttribute fills attriDic before
 * SetNextAttri compares against it. Auto mode re-sends the upgrade request every cached
 * half-second until the AutoSJ flag is cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DataLibrary;
using AllaNor;
using Realm;
/// <summary>
/// 修行面板视图
/// </summary>
public class RealmPanelView : MonoBehaviour
{
	 //最上图标
    public UnityEngine.GameObject stop_go;
    public UISprite bgEff_spr;
    public UISprite lightEff_spr;
    public UISprite barEff_spr;
    public UILabel challenge_lbl;
    /// <summary>
    /// Red dot on the break button; CheckRedPoint turns it on from isCanBreck or from the challenge
    /// flag.
    /// </summary>
    public GameObject breakRp_go;
    public Transform nextAttri_tf;
    public UIScrollView next_sv;
    public Transform next_tf;
    public UITexture breakPriceIcon_tex;
    public UITexture price2Icon_tex;
    public UITexture priceIcon_tex;
    public UILabel downTip_lbl;
    /// <summary>
    /// Break cost group: SetBreakMoney shows it, and the challenge branch of SetBtnState hides it.
    /// </summary>
    public GameObject breakPrice_go;
    public UILabel break_lbl;
    public Transform pointNum_tf;
    public Transform eff_tf;
    public GameObject revoltRp_go;
    public GameObject changeRp_go;

    public UILabel priceNum_lbl;
    public GameObject gouSpr_go;
    /// <summary>
    /// Break or challenge button group, shown once progress reaches 1 and hidden at max level.
    /// </summary>
    public GameObject breakgo_go;

    public UnityEngine.GameObject help_go;
    public UnityEngine.GameObject gou_go;
    public UILabel name_lbl;
    public UILabel barNum_lbl;
    public UISprite bar_spr;
    public UITexture bg_tex;
    //底按钮
    public UnityEngine.GameObject full_go;
    public UnityEngine.GameObject break_go;
    public UISprite breakPriceIcon_spr;
    public UILabel breakPrice_lbl;
    /// <summary>
    /// Upgrade cost group, shown while progress is below 1.
    /// </summary>
    public UnityEngine.GameObject up_go;
    public UISprite price2Icon_spr;
    public UILabel havePrice_lbl;
    public UnityEngine.GameObject get_go;
    public UISprite priceIcon_spr;
    public UnityEngine.GameObject revolt_go;
    public UILabel revolt_lbl;
    public UnityEngine.GameObject change_go;
    public UILabel change_lbl;
    public UnityEngine.Transform point_tf;
    public UILabel title_lbl;
    public UnityEngine.Transform attri_tf;
    public UnityEngine.GameObject fullLv_go;
    public UnityEngine.GameObject next_go;
    public UILabel rate_lbl;
    public UnityEngine.GameObject rank_go;
    public UITable attribute_table;
    public UnityEngine.Transform price2_tf;
    public UISprite model_spr;
    //1修行界面需要显示的
    public UnityEngine.GameObject baseAttributeItem_pref;

    /// <summary>
    /// Reused rows for the current attributes, matched by index to the entries of _attributecolumn.
    /// </summary>
    private List<attributeItemData> attriList = new List<attributeItemData>();
    /// <summary>
    /// Reused rows for the next-level gains; rows past the visible count are hidden rather than
    /// destroyed.
    /// </summary>
    private List<attributeItemData> attriNextList = new List<attributeItemData>();
    /// <summary>
    /// Maps each attribute key to its current value string; SetAttribute fills it and SetNextAttri
    /// reads it to work out gains.
    /// </summary>
    private Dictionary<string, string> attriDic = new Dictionary<string, string>();

    public RoleModeChangeData mModelPanel;
    /// <summary>
    /// These three arrays run in parallel and are indexed by curPracticeState - 1, so state 1 is
    /// element 0.
    /// </summary>
    public UISprite[] pointArr;
    public UISprite[] effTfArr;
    public UILabel[] pointNameArr;
    /// <summary>
    /// Latest panel message; OnUpdatePanelData replaces it on every reply.
    /// </summary>
    private S_C_OpenPanel mInfo;
    private List<GameObject> effList = null;
    private realmDB curLevelDB;
    private UI3DModel ui3DModel;
    private bool _AutoSJ = false;
    /// <summary>
    /// The setter also keeps stop_go visible only while auto is off and swaps the button label;
    /// clearing it ends the AutoSendMsg loop after its current wait.
    /// </summary>
    private bool AutoSJ
    {
        get
        {
            return _AutoSJ;
        }
        set
        {
            _AutoSJ = value;
            stop_go.SetActive(!value);
            if (_AutoSJ)
            {
                revolt_lbl.text = Global.GetTip("T_T_P_L_10223");
            }
            else
            {
                revolt_lbl.text = Global.GetTip("P&R_P&4");
            }
        }
    }
    /// <summary>
    /// An existing child with the same name is reused through AFHideShow instead of loading a
    /// second copy; a new effect is renamed to the given name once it has loaded, so later calls
    /// can find it.
    /// </summary>
    private void CreateEffect(UISprite spr, string name)
    {
        for (int i = 0; i < spr.transform.childCount; i++)
        {
            var go = spr.transform.GetChild(i).gameObject;
            if (go.name == name)
            {
                go.AFHideShow();
                return;
            }
        }
        var param = new UIEffectParam();
        param.effectName = name;
        param.parentTf = spr.transform;
        param.uiCenterSprite = spr;
        param.loadDoneAction = (go) => go.name = name;
        UIEffectManager.Instance.LoadUIEffect(param);
    }

    /// <summary>
    /// _color_value holds '|'-separated entries of the form "x;y", and the y of each one goes to
    /// the matching point label; "a;3|b;5" gives "+3" and "+5". There must be no more entries than
    /// pointNameArr has labels.
    /// </summary>
    private void SetDefaultPoint()
    {
        string[] arr = curLevelDB._color_value.Split('|');
        for (int i = 0; i < arr.Length; i++)
        {
            string[] arr2 = arr[i].Split(';');
            pointNameArr[i].text = Global.GetTip("REALM_TIP") + "+" + arr2[1];
        }
    }
    /// <summary>
    /// Set by OnUpdatePanelData when a click result arrives; SetPointState uses it once for the
    /// extra lit effect and then clears it.
    /// </summary>
    private bool isShowEff = false;
    /// <summary>
    /// Greys every point and hides its effect and name, then lights only point curPracticeState - 1
    /// and also shows the next point's name; for state 2, index 1 is lit and name 2 is shown. State
    /// 5 counts as full, so no next name is shown.
    /// </summary>
    private void SetPointState()
    {

        for (int i = 0; i < pointArr.Length; i++)
        {
            Global.SetGrey(this.pointArr[i], true);
            GameObjectExpand.AFHide(effTfArr[i].gameObject);
            GameObjectExpand.AFHide(pointNameArr[i].gameObject);

            var spr = effTfArr[i];
            // Effects are only created while the sprite holds at most one child.
            if (effTfArr[i].transform.childCount <= 1)
            {
                CreateEffect(spr, "jingjie_guangdian_effect" + (i + 1));
                if (isShowEff)
                    CreateEffect(spr, "jingjie_dianliang_effect" + (i + 1));
            }
        }

        Global.SetGrey(pointArr[mInfo.curPracticeState - 1], false);

        GameObjectExpand.AFShow(pointNameArr[mInfo.curPracticeState - 1].gameObject);
        GameObjectExpand.AFShow(effTfArr[mInfo.curPracticeState - 1].gameObject);
        isShowEff = false;
        if (mInfo.curPracticeState == 5) //说明满级了
            return;
        GameObjectExpand.AFShow(pointNameArr[mInfo.curPracticeState].gameObject);
    }
    /// <summary>
    /// str is "id;count". Returns false whenever mBarValue is negative; otherwise the bag or
    /// currency check decides, with the alert and tip flags passed through.
    /// </summary>
    private bool CheckNum(string str, bool isShowAlert = true, bool isShowTip = true)
    {
        if (mBarValue < 0)
            return false;
        string[] arr = str.Split(';');
    
        return CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(int.Parse(arr[0]), int.Parse(arr[1]), isShowAlert, isShowTip);
    }

    /// <summary>
    /// num is the progress ratio. At 1 or more the break group replaces the upgrade group, and
    /// _can_break is checked before _can_instance to pick between a break cost and a challenge
    /// label. Below 1 the upgrade costs are shown; 567 of 700 gives 0.81, so the upgrade branch
    /// runs.
    /// </summary>
    private void SetBtnState(float num)
    {
        string practiceText = Global.GetTip("REALM_NUM", mInfo.curPracticeValue, curLevelDB._need_pravtice);
        string breakText = "";
        change_lbl.text = Global.GetTip("P&R_P&5");
        challenge_lbl.text = "";
        GameObjectExpand.AFShow(challenge_lbl.gameObject);
        if (num >= 1)
        {
            GameObjectExpand.AFHide(up_go);
            if (breakgo_go.activeSelf == false)
                GameObjectExpand.AFShow(breakgo_go);
            if (curLevelDB._can_break > 0)
            {
                break_lbl.text = Global.GetTip("P&R_P&3");
                breakText = Global.GetTip("R_BREAK");
                SetBreakMoney();
            }
            else if (curLevelDB._can_instance > 0)
            {
                break_lbl.text = Global.GetTip("J_Y_P_2");
                GameObjectExpand.AFHide(breakPrice_go);
                challenge_lbl.text = Global.GetTip("P&R_P&2");
            }
        }
        else
        {
            if (up_go.activeSelf == false)
                GameObjectExpand.AFShow(up_go);
            GameObjectExpand.AFHide(breakgo_go);
            SetUpMoney();
        }
        barNum_lbl.text = practiceText + breakText;
    }
    /// <summary>
    /// Loads a texture from the goods icon path; this is the fallback when the atlas lacks a sprite
    /// of that name.
    /// </summary>
    private void SetTextureIcon(UITexture tex, string name)
    {
        var teParam = new UITextureParam(tex.gameObject);
        teParam.texture = tex;
        teParam.texturePath = AssetsManager.data_GoodIconPath + name;
        UITextureManager.Instance.LoadTexture(teParam);
    }
    private bool isCanUp = false;
    /// <summary>
    /// _practice_item must hold at least two '|' entries of "id;count": the first is the main cost
    /// and the second is the item cost. Icons are only reset when the sprite name changes. isCanUp
    /// needs the main cost to be affordable and zhenyuanNum to be at least the second count.
    /// </summary>
    private void SetUpMoney()
    {
        if (string.IsNullOrEmpty(curLevelDB._practice_item))
            return;
        string[] arr = curLevelDB._practice_item.Split('|');
        string[] arr1 = arr[0].Split(';');
        string[] arr2 = arr[1].Split(';');

        if(priceIcon_spr.spriteName != arr1[0])
        {
            priceIcon_spr.spriteName = arr1[0];
            UITextureManager.Instance.ClearTexture(priceIcon_tex);
            if (priceIcon_spr.GetAtlasSprite() == null)
                SetTextureIcon(priceIcon_tex, arr1[0]);
        }

        string colorPrefix = "";
        if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(int.Parse(arr1[0]), int.Parse(arr1[1]), false, false))
            colorPrefix = "[DECEB4]";
        else
            colorPrefix = "[dc4a62]";
        priceNum_lbl.text = colorPrefix + arr1[1];

        if (price2Icon_spr.spriteName != arr2[0])
        {
            UITextureManager.Instance.ClearTexture(price2Icon_tex);
            price2Icon_spr.spriteName = arr2[0];
            if (price2Icon_spr.GetAtlasSprite() == null)
                SetTextureIcon(price2Icon_tex, arr2[0]);
        }

        // The bag count is always read for item 19022, whatever id the second entry holds.
        int curCount = InterMsg.InterItemDef.GetItemNumInBag(19022);
        int mulCount = int.Parse(arr2[1]);
        string colorStr = "";
        if (curCount >= mulCount)
            colorStr = "[DECEB4]";
        else
            colorStr = "[dc4a62]";
        // Shows "have/need", colored by whether have reaches need; 3 against 5 gives "3/5" with
        // the not-enough prefix.
        havePrice_lbl.text = colorStr + curCount + "[-][927A71]/" + mulCount;

        isCanUp = CheckNum(arr[0], false, false) && !(mInfo.zhenyuanNum < mulCount);
    }
    /// <summary>
    /// The PubItemView already under price2_tf is re-filled; a new one is created only when that
    /// parent is empty.
    /// </summary>
    private void CreateItem(int itemId, int num)
    {
        UtilItemParam param = new UtilItemParam();
        param.mParent = price2_tf;
        param.mTypeID = itemId;
        param.mZipNum = num;
        param.freshNum = true;
        param.ShowNumInBag = true;
        if (price2_tf.childCount > 0)
        {
            var item = price2_tf.GetChild(0).GetComponent<PubItemView>();
            item.Create(param);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(param);
        }
    }

    private bool isCanBreck = false;
    /// <summary>
    /// _break_item is a single "id;count" pair. isCanBreck also needs mBarValue above 0, so zero
    /// progress never marks the break as possible.
    /// </summary>
    private void SetBreakMoney()
    {
        if (string.IsNullOrEmpty(curLevelDB._break_item))
            return;
        GameObjectExpand.AFShow(breakPrice_go);
        string[] breaks = curLevelDB._break_item.Split(';');
        CreateItem(int.Parse(breaks[0]), int.Parse(breaks[1]));
        var itemDB = JsonDB.Get_itemdefDB(int.Parse(breaks[0]));
        isCanBreck = CheckNum(curLevelDB._break_item, false, false) && mBarValue > 0;
    }

    private bool isPlayAnim = true;
    /// <summary>
    /// Color applied to every newly created attribute row.
    /// </summary>
    private Color numCol = AFUtil.BuildColor(163f, 77f, 47f, 255f);
    /// <summary>
    /// Each "key;value" entry writes attriDic, so a repeated key keeps its last value. Row i is
    /// reused when it exists and is otherwise instantiated under attri_tf, and the grid is laid out
    /// again afterwards.
    /// </summary>
    private void SetAttribute()
    {
        attriDic.Clear();
        string[] items = curLevelDB._attributecolumn.Split('|');
        for (int i = 0; i < items.Length; i++)
        {
            string[] keyValue = items[i].Split(';');
            if (!attriDic.ContainsKey(keyValue[0]))
                attriDic.Add(keyValue[0], keyValue[1]);
            else
                attriDic[keyValue[0]] = keyValue[1];

            if (attriList.Count > i)
                attriList[i].SetInfo(items[i], 20);
            else
            {
                var item = Global.AddWidget<attributeItemData>(attri_tf, baseAttributeItem_pref);
                item.SetInfo(items[i], 20);
                item.SetPos(309);
                item.SetColor(numCol);
                attriList.Add(item);
            }
        }

        attri_tf.GetComponent<UIGrid>().Reposition();
    }
    /// <summary>
    /// With no next id the panel switches to its max-level state. Otherwise the next level's id is
    /// built from mInfo: level 10 wraps to 1 of the next small realm, and small realm 5 wraps to 1
    /// of the next big realm; 3,5,10 becomes 40101.
    /// </summary>
    private void SetNextAttri()
    {
        if (curLevelDB._next_id <= 0)
        {
            GameObjectExpand.AFShow(fullLv_go);
            if (next_go.activeSelf)
                GameObjectExpand.AFHide(next_go);
            if (breakgo_go.activeSelf)
                GameObjectExpand.AFHide(breakgo_go);
            challenge_lbl.text = "";
            return;
        }
        int big = mInfo.nBigRealm;
        int small = mInfo.nSmallRealm;
        int level = mInfo.nSmallRealmLevel + 1;
        if (mInfo.nSmallRealmLevel + 1 > 10)
        {
            level = 1;
            small = mInfo.nSmallRealm + 1;
            if (small > 5)
            {
                small = 1;
                big = mInfo.nBigRealm + 1;
            }
        }
        // Joins big realm, "0", small realm and a two-digit level: 3,2,9 gives "30209".
        int id = int.Parse(string.Concat(big, "0", small, level > 9 ? level.ToString() : "0" + level));
        LoggerHelper.Debug("命数==等级==" + id.ToString() + "==" + mInfo.nSmallRealmLevel);
        if (JsonDB.realmDBDict.ContainsKey(id))
        {
            var nextDB = JsonDB.Get_realmDB(id);
            string[] items = nextDB._attributecolumn.Split('|');
            int count = 0;
            for (int i = 0; i < items.Length; i++)
            {
                string[] keyValue = items[i].Split(';');
                // Keys the current level lacks are shown as they are; shared keys are shown only
                // as a positive difference, converted by GetAttributeNum.
                if (!attriDic.ContainsKey(keyValue[0]))
                {
                    if (attriNextList.Count > count)
                    {
                        attriNextList[count].SetInfo(items[i], 20);
                        GameObjectExpand.AFShow(attriNextList[count].gameObject);
                    }
                    else
                    {
                        var item = Global.AddWidget<attributeItemData>(nextAttri_tf, baseAttributeItem_pref);
                        item.SetInfo(items[i], 20);
                        item.SetPos(309);
                        item.SetColor(numCol);
                        attriNextList.Add(item);
                    }
                    count++;
                }
                else
                {
                    var attribute = int.Parse(keyValue[1]) - int.Parse(attriDic[keyValue[0]]);
                    if (attribute > 0)
                    {
                        if (attriNextList.Count > count)
                        {
                            attriNextList[count].SetInfo(Global.GetDBAttriTypeName(int.Parse(keyValue[0]), false), Global.GetAttributeNum(int.Parse(keyValue[0]), attribute).ToString(), 20);
                            GameObjectExpand.AFShow(attriNextList[count].gameObject);
                        }
                        else
                        {
                            var item = Global.AddWidget<attributeItemData>(nextAttri_tf, baseAttributeItem_pref);
                            item.SetInfo(Global.GetDBAttriTypeName(int.Parse(keyValue[0]), false), Global.GetAttributeNum(int.Parse(keyValue[0]), attribute).ToString(), 20);
                            // Only rows created in this branch are placed by hand, 30 units apart:
                            // with three rows already present the new one sits at -90.
                            item.transform.AFSetY(-attriNextList.Count * 30);
                            item.SetPos(309);
                            item.SetColor(numCol);
                            attriNextList.Add(item);
                        }
                        count++;
                    }
                }
            }
            // count is the number of rows filled in this pass; any rows left over from an earlier
            // level are hidden.
            for (int i = count; i < attriNextList.Count; i++)
                GameObjectExpand.AFHide(attriNextList[i].gameObject);

        }
        else
        {
            LoggerHelper.Info("realmDB 不存在key: " + id.ToString());
            GameObjectExpand.AFShow(fullLv_go);
            if (next_go.activeSelf)
                GameObjectExpand.AFHide(next_go);
            if (breakgo_go.activeSelf)
                GameObjectExpand.AFHide(breakgo_go);
            challenge_lbl.text = "";
        }
    }
    private void SetName()
    {
        // The small realm name and its level number are joined before being formatted into the
        // tip; the title wraps that text in parentheses after the big realm name.
        string minName = Global.GetTip("P_F_S_I_D_11783", curLevelDB._small_realm_name + curLevelDB._small_realm_level);
        name_lbl.text = minName;
        title_lbl.text = curLevelDB._big_realm_name + "(" + minName + ")";
    }
    /// <summary>
    /// Progress ratio set by SetBar and read by CheckNum and SetBreakMoney.
    /// </summary>
    private float mBarValue = 0;
    /// <summary>
    /// A need of 0 or less counts as full progress. At max level the bar is drawn full, but
    /// mBarValue keeps the computed ratio for the button logic.
    /// </summary>
    private void SetBar()
    {
        if (curLevelDB._need_pravtice > 0)
            mBarValue = (float)mInfo.curPracticeValue / (float)curLevelDB._need_pravtice;
        else
            mBarValue = 1;
        bar_spr.fillAmount = mBarValue;
        if (curLevelDB._next_id <= 0)
            bar_spr.fillAmount = 1;
        SetBtnState(mBarValue);
    }
    /// <summary>
    /// True when a click result arrives and the small realm id has risen; it picks the break effect
    /// over the flash effect.
    /// </summary>
    private bool IsShowBaoEff = false;
    /// <summary>
    /// Plays the break effect and then waits one cached second; nothing runs after the wait.
    /// </summary>
    IEnumerator HideEff()
    {
        CreateEffect(lightEff_spr, "jingjie_tupo_effect");
        yield return WaitForSecondsCache.WaitForSeconds_1;
    }

    /// <summary>
    /// _button_name lists '|'-separated source system ids, each possibly with a '#' suffix that is
    /// dropped. The first id whose panel is in the current menu produces an alert and ends the
    /// method. Only when no source matches are item tips for 19022 requested.
    /// </summary>
    private void AddUpItem()
    {
        InterMsg.InterItemDef itemDef = null;
        if (InterClient.mItemDesp2.TryGetValue(19022, out itemDef))
        {
            if (itemDef._DB._button_name.Contains("|"))
            {
                var splits = itemDef._DB._button_name.Split('|');
                for (int i = 0; i < splits.Length; i++)
                {
                    int openUID = 0;
                    if (splits[i].Contains("#"))
                    {
                        // Inside the list, an entry that is not a number logs and ends the method
                        // before any tips are shown.
                        splits[i] = splits[i].Split('#')[0];
                    }
                    if (int.TryParse(splits[i], out openUID))
                    {
                        if (AfMenuControllerView.Instance.afFullShield.curMenu.Contain(SystemOpenUtil.GetAfWindowPanelId(openUID)))
                        {
                            var sysOpenDB = JsonDB.Get_system_openDB(openUID);
                            if (sysOpenDB != null)
                            {
                                Global.Alert(Global.GetTip("AfMenuController_come_from_tips", sysOpenDB._t_system_name, itemDef._DB._name));
                            }
                            else
                            {
                                LoggerHelper.Info("功能开启表无uid：" + openUID);
                            }
                            return;
                        }
                    }
                    else
                    {
                        LoggerHelper.Info("19022物品来源格式错误");
                        return;
                    }
                }
            }
            else
            {
                int openUID = 0;
                if (itemDef._DB._button_name.Contains("#"))
                {
                    // The trimmed value is written back to itemDef._DB, so it stays trimmed for
                    // later reads of that record.
                    itemDef._DB._button_name = itemDef._DB._button_name.Split('#')[0];
                }
                if (int.TryParse(itemDef._DB._button_name, out openUID))
                {
                    if (AfMenuControllerView.Instance.afFullShield.curMenu.Contain(SystemOpenUtil.GetAfWindowPanelId(openUID)))
                    {
                        var sysOpenDB = JsonDB.Get_system_openDB(openUID);
                        if (sysOpenDB != null)
                        {
                            Global.Alert(Global.GetTip("AfMenuController_come_from_tips", sysOpenDB._t_system_name, itemDef._DB._name));
                        }
                        else
                        {
                            LoggerHelper.Info("功能开启表无uid：" + openUID);
                        }
                        return;
                    }
                }
                else
                {
                    // In the single-id form a non-numeric value only logs and still falls through
                    // to the tips request.
                    LoggerHelper.Info("19022物品来源格式错误");
                }
            }
        }
        else
        {
            LoggerHelper.Info("不存在物品id：19022");
            return;
        }
        Dictionary<string, object> mdic = new Dictionary<string, object>();
        mdic.Add("typeid", 19022);
        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", mdic);
    }

    /// <summary>
    /// Message 175 triggers a fresh cost and red-dot input check through SetUpMoney.
    /// </summary>
    private void GameMoneyChange(object param)
    {
        SetUpMoney();

    }
    /// <summary>
    /// The break dot is left unchanged when the level allows neither a break nor a challenge. Both
    /// upgrade dots follow isCanUp, which SetUpMoney set earlier in the same refresh.
    /// </summary>
    void CheckRedPoint()
    {
        if (curLevelDB._can_break > 0)
        {
            breakRp_go.SetActive(isCanBreck);
        }
        else if (curLevelDB._can_instance > 0)
        {
            breakRp_go.SetActive(mInfo.ischallenge == 1);
        }
        changeRp_go.SetActive(isCanUp);
        revoltRp_go.SetActive(isCanUp);
    }
    /// <summary>
    /// The order matters: SetBar runs the cost checks that CheckRedPoint reads, and SetAttribute
    /// fills attriDic before SetNextAttri uses it.
    /// </summary>
    private void ResInfo()
    {
        SetDefaultPoint();
        SetPointState();
        SetBar();
        SetName();
        SetAttribute();
        SetNextAttri();
        attribute_table.Reposition();
        CheckRedPoint();
    }
    /// <summary>
    /// Toggles auto mode only while the character has gold above 0; starting it hides the upgrade
    /// dots and launches the send loop.
    /// </summary>
    private void Autoup_Click()
    {
        if (Global.mInterClient.mMainCharacter.mGold > 0)
        {
            AutoSJ = !AutoSJ;
            if (AutoSJ)
            {
                GameObjectExpand.AFHide(changeRp_go);
                GameObjectExpand.AFHide(revoltRp_go);
                StartCoroutine(AutoSendMsg());
            }
        }
    }
    // Use this for initialization
    void Start()
    {
        // The bar and background effects are created once when the panel starts.
        CreateEffect(barEff_spr, "jingjie_jindutiao_chixu_effect");
        CreateEffect(bgEff_spr, "jingjie_beijing_effect");
    }

    /// <summary>
    /// Listeners are added before Send_OpenInfo so the reply reaches OnUpdatePanelData.
    /// </summary>
    void Awake()
    {
        AddUIListeners();
        AddListeners();
        ModelManager.Instance.Get<RealmPanelViewData>().Send_OpenInfo();
        InstanceDungeonViewData.InstanceDungeonName = "";
        ShowMode();
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(gou_go).onClick = GouClick;
        UIEventListener.Get(break_go).onClick = BreakClick;
        UIEventListener.Get(get_go).onClick = GetClick;
        UIEventListener.Get(revolt_go).onClick = RevoltClick;
        UIEventListener.Get(change_go).onClick = ChangeClick;
        UIEventListener.Get(rank_go).onClick = RankClick;
    }

    private void AddListeners()
    {
        // The named message delivers S_C_OpenPanel data; message 175 only refreshes costs.
        MsgDispatch.AddListener("RealmPaneViewData_Realm1", OnUpdatePanelData);
        MsgDispatch.AddListener(175, GameMoneyChange);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("RealmPaneViewData_Realm1", OnUpdatePanelData);
        MsgDispatch.RemoveListener(175, GameMoneyChange);
    }

    /// <summary>
    /// Removes the same two handlers that Awake registered.
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
    }

    private void ShowMode()
    {
		// Sets up the model view only if one is assigned; 1176 is passed as its system panel id.
		if (mModelPanel != null)
		{
			mModelPanel.systemPanelUID = 1176;
			mModelPanel.showWeapon = true;
			mModelPanel.showWing = false;
			mModelPanel.showDefault = true;
		}
    }

    /// <summary>
    /// Auto mode stops when the server reports no continuation. On success the effect suffix comes
    /// from the already-updated mInfo's state.
    /// </summary>
    private void UpResultInfo(Realm.clickResult info)
    {
        if (!info.bContinue)
            AutoSJ = false;
        if (info.bSuccess)
        {
            //这里判断是爆境界特效还是光点特效
            if (IsShowBaoEff)
            {
                StartCoroutine(HideEff());
            }
            else
            {
                CreateEffect(lightEff_spr, "jingjie_jindutiao_shanguang_effect" + mInfo.curPracticeState);
            }
        }
        IsShowBaoEff = false;
    }

    private void OnUpdatePanelData(object param)
    {
        var info = param as S_C_OpenPanel;
        if (info != null)
        {
            mInfo = info;
            // Levels 1 to 9 are zero-padded and anything above 9 becomes "10": 3,2,8 gives 30208.
            string str = mInfo.nBigRealm + "0" + mInfo.nSmallRealm + (mInfo.nSmallRealmLevel <= 9 ? "0" + mInfo.nSmallRealmLevel : "10");
            int id = int.Parse(str);

            // The click result is handled before curLevelDB is replaced, so IsShowBaoEff compares
            // the previous row's small realm with the new message.
            if (mInfo.clickButtonReult != null)
            {
                isShowEff = true;
                IsShowBaoEff = curLevelDB._small_realm_id < mInfo.nSmallRealm;
                UpResultInfo(mInfo.clickButtonReult);
            }
            curLevelDB = JsonDB.Get_realmDB(id);
            // When no row exists for the id, only a log is written and the panel keeps its
            // previous display.
            if (curLevelDB != null)
                ResInfo();
            else
                LoggerHelper.Info("realmDB 不存在key :   -> " + str);
        }
    }

    /// <summary>
    /// Checks the first _practice_item cost with alert and tip; if it cannot be paid, auto mode is
    /// switched off instead of sending.
    /// </summary>
    private void SendUp()
    {

        string[] arr = curLevelDB._practice_item.Split('|')[0].Split(';');
        if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(int.Parse(arr[0]), int.Parse(arr[1]), true, true))
            ModelManager.Instance.Get<RealmPanelViewData>().SendUpBtn(1);
        else if (AutoSJ)
            AutoSJ = false;
    }
    /// <summary>
    /// Runs while _AutoSJ is set, sending one upgrade request per cached half-second wait.
    /// </summary>
    IEnumerator AutoSendMsg()
    {
        while (_AutoSJ)
        {
            SendUp();
            yield return WaitForSecondsCache.WaitForSeconds_05;
        }
    }
    #region 测试
    /// <summary>
    /// Sample message; with these values OnUpdatePanelData would look up 30208.
    /// </summary>
    private S_C_OpenPanel Test()
    {
        return new S_C_OpenPanel()
        {
            curPracticeValue = 567,
            curPracticeState = 2,
            nBigRealm = 3,
            nSmallRealm = 2,
            nSmallRealmLevel = 8,
            ischallenge = 0,
            clickButtonReult = new clickResult()
            {
                bSuccess = true,
                bContinue = false
            }
        };
    }
    #endregion
    public void HelpClick(UnityEngine.GameObject go)
    {
        Global.ShowHelp(209);
        PlaySound();
    }
    /// <summary>
    /// Flips isPlayAnim; the check mark shows while it is false.
    /// </summary>
    public void GouClick(UnityEngine.GameObject go)
    {
        isPlayAnim = !isPlayAnim;
        gouSpr_go.SetActive(!isPlayAnim);
        PlaySound();
    }
    /// <summary>
    /// Challenge levels first record the dungeon name from the copy config, then send the challenge
    /// request; any other level sends upgrade type 2.
    /// </summary>
    public void BreakClick(UnityEngine.GameObject go)
    {
        if (curLevelDB._can_instance > 0)
        {
            InstanceDungeonViewData.InstanceDungeonName = JsonDB.Get_copy_common_configDB(curLevelDB._instance_id)._copy_name;
            ModelManager.Instance.Get<RealmPanelViewData>().Send_ChallengeBtn();
        }
        else
        {
            string[] arr = curLevelDB._break_item.Split(';');
            ModelManager.Instance.Get<RealmPanelViewData>().SendUpBtn(2);
        }
        PlaySound();
    }
    /// <summary>
    /// Opens the item tips for item 19022.
    /// </summary>
    public void GetClick(UnityEngine.GameObject go)
    {
        Global.ShowItemTips(19022);
        PlaySound();
    }
    /// <summary>
    /// Each switch-on starts a new send loop; switching off lets the running loop end after its
    /// wait.
    /// </summary>
    public void RevoltClick(UnityEngine.GameObject go)
    {
        PlaySound();
        AutoSJ = !AutoSJ;
        if (AutoSJ)
            StartCoroutine(AutoSendMsg());
    }
    /// <summary>
    /// A single manual upgrade request, which also turns auto mode off.
    /// </summary>
    public void ChangeClick(UnityEngine.GameObject go)
    {
        SendUp();
        if (AutoSJ)
            AutoSJ = false;
        PlaySound();
    }
    /// <summary>
    /// Auto mode stops before panel 1059 is opened with argument 103.
    /// </summary>
    public void RankClick(UnityEngine.GameObject go)
    {
        if (AutoSJ)
            AutoSJ = false;
        SystemOpenUtil.OpenPanel(1059, 103);
        PlaySound();
    }
    /// <summary>
    /// Every button handler plays this shared UI sound.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
