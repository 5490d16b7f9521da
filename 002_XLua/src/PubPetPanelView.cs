/*
 * Drives a pet panel. It builds one parameter record per row of housePet_baseDB and merges the
 * server's pet data into those records. It then lays out a sorted, reused list of item views in
 * batches through a coroutine. Choosing an item arrives as a "Pet_SelectItem" message, which
 * refreshes the model, stars, cost icon, progress bar, action button, attributes and power. Server
 * results for activation, battle state, level-up, star-up and wash save each patch paramList and
 * rebuild the list, which reselects the previous pet by selectId. Awake builds paramList,
 * registers listeners and requests the opening data; Start loads the level-1 row that CheckRp and
 * the fate bonus read.
 */
using DataLibrary;
using DG.Tweening;
using MessageLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// xLua's Hotfix attribute marks the class so its methods can be patched from Lua at runtime.
/// </summary>
[Hotfix]
public class PubPetPanelView : CustomBehavior
{
    /// <summary>
    /// Help entry id passed to Global.ShowHelp when the help button is clicked.
    /// </summary>
    public int HelpId;
    /// <summary>
    /// Label colour applied to the "btnName" child of the tab button that becomes selected in
    /// OnClickBtnItem; unSelectBtnLblColor is restored on the previously selected one.
    /// </summary>
    public Color selectBtnLblColor = Color.white;
    public Color unSelectBtnLblColor = Color.white;

    /// <summary>
    /// 任务Item 预设
    /// </summary>
    public GameObject PetBaseItem_pref;

    /// <summary>
    /// 选择Item对象
    /// </summary>
    private PetBaseItemView SelectPetItem;

    /// <summary>
    /// Item列表
    /// </summary>
    private List<PetBaseItemView> itemList = new List<PetBaseItemView>();

    /// <summary>
    /// 参数列表
    /// </summary>
    private List<UtilPetParam> paramList = new List<UtilPetParam>();

    /// <summary>
    /// 天赋属性
    /// </summary>
    private string talentStr = "";

    /// <summary>
    /// panel跟节点
    /// </summary>
    public Transform panel_tf;
    /// <summary>
    /// 激活数量
    /// </summary>
    public UILabel activeNum_lbl;

    /// <summary>
    /// BoxCollider
    /// </summary>
    public GameObject box_go;

    /// <summary>
    /// Tip popup for the summed attributes: AllClick toggles it, and CheckClick hides it when a
    /// click lands outside it.
    /// </summary>
    public GameObject allTip_go;
    /// <summary>
    /// Filled by SetAllShow with the power computed from all activated pets' summed attributes.
    /// </summary>
    public UILabel power_lbl;
    /// <summary>
    /// SetAllShow writes one line per summed attribute here, and its height decides where fight_lbl
    /// is placed.
    /// </summary>
    public UILabel baseAttri_lbl;
    /// <summary>
    /// Talent attribute text, positioned 8 units below the bottom of baseAttri_lbl each time
    /// SetAllShow runs.
    /// </summary>
    public UILabel fight_lbl;

    /// <summary>
    /// Highlight frame that OnSelectPetItem moves under the selected item view and recentres at
    /// local 0,0.
    /// </summary>
    public Transform select_tf;


    /// <summary>
    /// 模型显示
    /// </summary>
    public Transform model_tf;
    /// <summary>
    /// 星级Icon集合
    /// </summary>
    public Transform star_tf;
    /// <summary>
    /// 战斗力预设
    /// </summary>
    public Transform power_tf;

    /// <summary>
    /// 激活Btn
    /// </summary>
    public GameObject mBtn_go;

    /// <summary>
    /// mBtn文本
    /// </summary>
    public UILabel mBtn_lbl;

    /// <summary>
    /// 按钮红点
    /// </summary>
    public GameObject mBtnRp_go;

    /// <summary>
    /// Shown only while the selected pet has no server info id (info.id &lt; 1), that is, before
    /// activation.
    /// </summary>
    public GameObject base_go;

    /// <summary>
    /// IconTF
    /// </summary>
    public Transform icon_tf;
    /// <summary>
    /// 数量文本
    /// </summary>
    public UILabel numBar_lbl;
    /// <summary>
    /// 进度文本
    /// </summary>
    public UISprite numBar_spr;

    /// <summary>
    /// 任务列表UIScrollView
    /// </summary>
    public UIScrollView item_sv;

    /// <summary>
    /// item_Root
    /// </summary>
    public Transform item_tf;

    /// <summary>
    /// Button that opens the attribute tip; CheckClick ignores clicks on it so the opening click
    /// does not immediately close the tip.
    /// </summary>
    public GameObject all_go;

    /// <summary>
    /// Help button wired to HelpClick.
    /// </summary>
    public GameObject help_go;

    // 副官信息
    private HousePet.s_c_housePet_base_data info;

    /// <summary>
    /// CreateItemCoroutine
    /// </summary>
    private Coroutine co;

    /// <summary>
    /// 方法
    /// </summary>
    private ClickBtn fun;

    //占位预设
    private UI3DModel ui3DModel;
    /// <summary>
    /// Prefab for the power widget, instantiated once under power_tf by CreatePower.
    /// </summary>
    public GameObject PubPower_pref;
    /// <summary>
    /// 战斗力
    /// </summary>
    private PubPowerData mPubPowerData;

    /// <summary>
    /// 显示模型ID
    /// </summary>
    private int showModelId;

    /// <summary>
    /// CheckBtnClickCoroutine
    /// </summary>
    private Coroutine cc;

    /// <summary>
    /// 激活数量
    /// </summary>
    private int activeNum;

    /// <summary>
    /// Level-1 row of housePet_levelDB, loaded in Start: its _upgrade_cost drives CheckRp and its
    /// _attr is scaled for the fate bonus in SetAllInfo.
    /// </summary>
    private housePet_levelDB lvDb_1;

    /// <summary>
    /// 属性结果集合
    /// </summary>
    private Dictionary<int, long> allAttriDic = new Dictionary<int, long>();

    /// <summary>
    /// itemlist 根据id获取itemparam
    /// </summary>
    private Dictionary<int, UtilPetParam> itemDic = new Dictionary<int, UtilPetParam>();

    /// <summary>
    /// Sub-panels opened by SetShowPanel; the chosen one is placed at y = 0 and the others are
    /// parked at y = 1000.
    /// </summary>
    private GameObject baseGo;
    private GameObject starGo;
    private GameObject washGo;

    /// <summary>
    /// Database id of the last selected pet. CreateItem uses it to reselect the same pet after a
    /// rebuild, because sorting can move it to another view.
    /// </summary>
    private int selectId;

    /// <summary>
    /// Chooses the sub-panel: 1319, 131901 and 131902 map to baseGo, starGo and washGo. It is set
    /// by Init and by OnClickBtnItem from the clicked button's name.
    /// </summary>
    private int SelectBtnId
    {
        get { return selectBtnId; }
        set { selectBtnId = value; }
    }

    private int selectBtnId;
    private GameObject selectPanelGo;
    private GameObject selectBtnGo;

    /// <summary>
    /// Power of the currently selected pet, computed in OnSelectPetItem; it stays 0 until a pet is
    /// selected.
    /// </summary>
    private long ce = 0;
    /// <summary>
    /// Set by Result_Active so that the RefrestInfo call right after it opens the unlock popup;
    /// OpenActivePanel clears it.
    /// </summary>
    private bool isShowUnlock = false;
    private housePet_baseDB unlockDb;

    public long GetPower()
    {
        return ce;
    }

    /// <summary>
    /// The child-count check keeps power_tf to a single widget, so repeated calls do not stack
    /// copies.
    /// </summary>
    private void CreatePower()
    {
        if (power_tf.childCount > 0)
        {
            return;
        }

        //创建战斗力
        mPubPowerData = Global.AddWidget<PubPowerData>(power_tf, PubPower_pref);
    }

    public PetBaseItemView GetSelectItem()
    {
        return SelectPetItem;
    }

    private void SetPower(long CE)
    {
        mPubPowerData.SetPower(CE);
    }

    /// <summary>
    /// Converts the parameter to an int and raises the matching sub-panel to y = 0. Any other value
    /// leaves the panels as they are. It expects baseGo, starGo or washGo to be assigned already by
    /// the SetShowPanel callbacks.
    /// </summary>
    public override void Init(object param)
    {
        SelectBtnId = Convert.ToInt32(param);
        switch (SelectBtnId)
        {
            case 1319:
                selectPanelGo = baseGo;
                TransformExpand.AFSetY(baseGo.transform, 0);
                break;
            case 131901:
                selectPanelGo = starGo;
                TransformExpand.AFSetY(starGo.transform, 0);
                break;
            case 131902:
                selectPanelGo = washGo;
                TransformExpand.AFSetY(washGo.transform, 0);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Tab-button handler. Each button needs "btnName", "selectGo" and "icon" children, and its
    /// GameObject name must parse as an int id. The icon's last sprite character encodes the state:
    /// "1" is unselected and "2" is selected, so a sprite "tab1" becomes "tab2" here and back to
    /// "tab1" when another tab is clicked.
    /// </summary>
    private void OnClickBtnItem(GameObject go)
    {
        if (selectBtnGo != null)
        {
            selectBtnGo.transform.Find("btnName").GetComponent<UILabel>().color = unSelectBtnLblColor;
            GameObjectExpand.AFHide(selectBtnGo.transform.Find("selectGo").gameObject);

            string str = selectBtnGo.transform.Find("icon").GetComponent<UISprite>().spriteName;
            // Drops the final state character; the sprite name must be non-empty, or Substring
            // throws.
            str = str.Substring(0, str.Length - 1);
            selectBtnGo.transform.Find("icon").GetComponent<UISprite>().spriteName = str + "1";
        }

        selectBtnGo = go;
        selectBtnGo.transform.Find("btnName").GetComponent<UILabel>().color = selectBtnLblColor;

        GameObjectExpand.AFShow(selectBtnGo.transform.Find("selectGo").gameObject);
        string spriteName = selectBtnGo.transform.Find("icon").GetComponent<UISprite>().spriteName;
        spriteName = spriteName.Substring(0, spriteName.Length - 1);
        selectBtnGo.transform.Find("icon").GetComponent<UISprite>().spriteName = spriteName + "2";

        // The button's GameObject name doubles as the sub-panel id, so int.Parse throws for a
        // non-numeric name.
        SelectBtnId = int.Parse(go.name);
    }

    /// <summary>
    /// 创建参数列表
    /// </summary>
    private void SetParamList()
    {
        // Creates one record per base row, in the dictionary's enumeration order. Each starts at
        // level 1 with the row's initial stars; CreateItem sorts them later.
        foreach (housePet_baseDB db in JsonDB.housePet_baseDBDict.Values)
        {
            UtilPetParam param = new UtilPetParam();
            param.id = db._id;
            param.db = db;

            //未知 默认第一个需要Item
            string[] strArray = db._active_cost.Split(';');
            // Only the first two ';' fields of _active_cost are read, as item id and count:
            // "2001;30" means 30 of item 2001 are needed. Fewer than two numeric fields makes the
            // parse throw.
            int activeItemId = int.Parse(strArray[0]);
            int needNum = int.Parse(strArray[1]);
            param.needNum = needNum;
            param.activeItemId = activeItemId;
            param.starNum = db._init_star;
            param.lv = 1;

            // IsActive = 1 means the bag already holds enough items to activate the pet. SetParam
            // and RefrestInfo reset it to 0 for pets the server reports.
            if (InterMsg.InterItemDef.GetItemNumInBag(activeItemId) >= needNum)
            {
                param.IsActive = 1;
            }

            paramList.Add(param);
        }
    }
    /// <summary>
    /// bool 转 int
    /// </summary>
    /// <param name="isActive"></param>
    private void ChangeStateToInt(bool isActive)
    {

    }
    /// <summary>
    /// 比较列表排序
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    private int CompareParam(UtilPetParam left, UtilPetParam right)
    {
        // Sort order, highest priority first: pets in battle, then pets affordable to activate
        // (IsActive = 1), then pets the server reports (info.id > 0), then ascending id. For
        // example, an affordable pet sorts before an owned resting one, because IsActive is
        // compared before the owned check. Every record's info must be non-null here.
        int result = 0;
        //排序,按出战状态
        int power = left.info.battle;
        int power2 = right.info.battle;
        // The operands are reversed so larger values sort first (descending order).
        result = power2.CompareTo(power);
        if (result == 0)
        {
            //按状态
            power = left.IsActive;
            power2 = right.IsActive;
            result = power2.CompareTo(power);
            if (result == 0)
            {
                //已激活 > 未激活
                if (left.info.id > 0)
                {
                    power = 2;
                }
                else
                {
                    power = 1;
                }

                if (right.info.id > 0)
                {
                    power2 = 2;
                }
                else
                {
                    power2 = 1;
                }

                result = power2.CompareTo(power);
                if (result == 0)
                {
                    power = left.id;
                    power2 = right.id;
                    // Ascending id is the last tiebreak, so records equal on every other key still
                    // come out in a fixed order.
                    result = power.CompareTo(power2); //按id排序
                }
            }
        }

        return result;
    }

    /// <summary>
    /// 添加字典 计算属性
    /// </summary>
    /// <param name="str"></param>
    /// <param name="dic"></param>
    private void AddAttri(string str, Dictionary<int, long> dic, float fade = 1)
    {
        // Parses "type;value|type;value" and adds value × fade per type. Existing keys are always
        // incremented, but a new key is created only for a positive value. "1;100|2;51" with fade
        // 0.5 gives {1:50, 2:26}, because Convert.ToInt64 rounds halves to even (50 and 25.5 →
        // 26). An empty string or an entry without two numeric fields throws.
        foreach (string sing in str.Split('|'))
        {
            string[] strArray = sing.Split(';');
            int type = int.Parse(strArray[0]);
            int value = int.Parse(strArray[1]);

            if (dic.ContainsKey(type))
            {
                dic[type] += Convert.ToInt64(value * fade);
            }
            else
            {
                if (value > 0)
                {
                    dic.Add(type, Convert.ToInt64(value * fade));
                }
            }
        }
    }

    /// <summary>
    /// 设置参数
    /// </summary>
    private void SetParam()
    {
        // activeNum is the number of pets the server lists. Each listed pet is matched to its
        // record by id. Its level is clamped to the level table's row count, and the clamp is
        // written back into the server info too: with 100 rows, level 120 becomes 100.
        activeNum = info.list.Count;
        for (int i = 0; i < info.list.Count; i++)
        {
            for (int j = 0; j < paramList.Count; j++)
            {
                if (paramList[j].id == info.list[i].id)
                {
                    paramList[j].info = info.list[i];
                    // Owned pets drop the "can activate" flag, so only unowned affordable pets get
                    // the activation sort boost and red dot.
                    paramList[j].IsActive = 0;
                    if (info.list[i].level > JsonDB.housePet_levelDBDict.Count)
                    {
                        info.list[i].level = JsonDB.housePet_levelDBDict.Count;
                    }
                    paramList[j].lv = info.list[i].level;
                    paramList[j].starNum = info.list[i].star;
                    break;
                }
            }
        }
    }

    [DoNotToLua]
    private IEnumerator CreateItem()
    {
        // itemDic and the static haveFight flag are rebuilt from scratch on every pass. Until the
        // coroutine reaches the end, they hold only the pets processed so far.
        itemDic.Clear();
        DataLibrary.PetSystemViewData.haveFight = false;
        paramList.Sort(CompareParam);
        bool isResetSelect = false;
        for (int i = 0; i < paramList.Count; i++)
        {
            // Yields before indices 10, 20, 30 and so on, so items 0–9 are laid out in the first
            // frame and each following batch of ten after a short wait.
            if (i % 10 == 0 && i > 0)
            {
                yield return WaitForSecondsCache.WaitForSeconds_01;
            }

            PetBaseItemView item;
            // Existing views are reused in sorted order; a new view is created only when paramList
            // outgrows itemList, and the grid is repositioned after each addition.
            if (i < itemList.Count)
            {
                item = itemList[i];
            }
            else
            {
                item = Global.AddWidget<PetBaseItemView>(item_tf, PetBaseItem_pref);
                itemList.Add(item);
                item_tf.GetComponent<UIGrid>().Reposition();
            }
            //存id
            if (paramList[i].info.id > 0)
            {
                // Only server-known pets go into itemDic, which feeds the fate lookup in
                // SetAllInfo and the totals in SetAllShow.
                itemDic[paramList[i].id] = paramList[i];
                if (!DataLibrary.PetSystemViewData.haveFight)
                {
                    //是否出战
                    if (paramList[i].info.battle == 1)
                    {
                        DataLibrary.PetSystemViewData.haveFight = true;
                        talentStr = paramList[i].db._talent_attr;
                    }
                }
            }

            item.SetInfo(paramList[i]);

            // On the very first build, nothing is selected yet, so the first view is clicked once.
            // itemList[0] exists because index 0 was filled earlier in this same pass.
            if (SelectPetItem == null) //第一次选中
            {
                if (!isResetSelect)
                {
                    itemList[0].BgClick(itemList[0].bg_go);
                    isResetSelect = true;
                }
            }
            else
            {
                // On later builds, the view now holding the previously selected pet id is
                // reselected through the same message OnSelectPetItem listens to.
                if (!isResetSelect && selectId == paramList[i].id)
                {
                    MsgDispatch.SendMsg("Pet_SelectItem", item);
                    isResetSelect = true;
                }
            }
        }

        SetFade();
    }

    /// <summary>
    /// 设置其他选择立绘变灰
    /// </summary>
    private void SetFade()
    {
        // Finds the view whose pet id equals the selected pet's _fate_id, sends
        // "Pet_SelectItemFate" for it with false, and stops at the first match. Nothing is sent
        // when no view matches.
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].GetDB()._id == SelectPetItem.GetDB()._fate_id)
            {
                MsgDispatch.SendMsg("Pet_SelectItemFate", itemList[i], false);
                break;
            }
        }
    }

    /// <summary>
    /// 出征
    /// </summary>
    private void OnClickFight()
    {
        // Requests state 1 for the selected pet. Result_ChangeState turns a reply with tp = 1 into
        // battle = 1.
        ModelManager.Instance.Get<PetSystemViewData>().Send_PetState(SelectPetItem.GetDB()._id, 1);
    }

    private void OnClickRest()
    {
        // Requests state 2 for the selected pet. Result_ChangeState maps any tp other than 1 to
        // battle = 0.
        ModelManager.Instance.Get<PetSystemViewData>().Send_PetState(SelectPetItem.GetDB()._id, 2);
    }

    /// <summary>
    /// 激活副官
    /// </summary>
    public void OnClickActive()
    {
        ModelManager.Instance.Get<PetSystemViewData>().Send_Active(SelectPetItem.GetDB()._id);
    }
    /// <summary>
    /// 设置Bar  
    /// </summary>
    private void SetBar()
    {
        // Shows bag count over required count and the matching fill: holding 15 of 30 gives
        // "15/30" and fill 0.5.
        int haveNum = InterMsg.InterItemDef.GetItemNumInBag(SelectPetItem.GetParam().activeItemId);
        int needNum = SelectPetItem.GetParam().needNum;
        numBar_lbl.text = string.Concat(haveNum, '/', needNum);
        float fill = (float)(haveNum) / (float)(needNum);
        numBar_spr.fillAmount = fill;
    }

    private int SetBtnType()
    {
        // Button mode: 0 when the pet is not owned, 1 when owned and resting, 2 when in battle.
        // SetBtnState consumes this value.
        if (SelectPetItem.GetInfo().id > 0)
        {
            if (SelectPetItem.GetInfo().battle == 1)
            {
                return 2;
            }
            return 1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// 显示小红点
    /// </summary>
    private void CheckRp(object p = null)
    {
        // Sums the bag count of every item id listed in the level-1 row's "id;…|id;…" upgrade
        // cost, ignoring the other fields. The level-up red dot is raised when the total reaches
        // 5: holding 3 of one item and 2 of another gives 5 and sets it.
        int have = 0;
        foreach (string text in lvDb_1._upgrade_cost.Split('|'))
        {
            string[] param = text.Split(';');
            have += InterMsg.InterItemDef.GetItemNumInBag(int.Parse(param[0]));
        }
        DataLibrary.PetSystemViewData.haveLvUp = have >= 5;  // 经验啥的 能升一级 显示小红点
    }

    private void SetBtnState(int type)
    {
        // The red dot is hidden first and each mode re-shows it as needed; battle mode (2) leaves
        // it hidden. fun is rebound here, and MBtnClick invokes it.
        GameObjectExpand.AFHide(mBtnRp_go);
        switch (type)
        {
            case 0:
                // In activate mode, the button is greyed while the bag cannot cover the cost; its
                // red dot shows when it can.
                Global.SetGrey(mBtn_go.GetComponent<UISprite>(), mBtn_lbl, SelectPetItem.GetParam().IsActive == 0);
                mBtn_lbl.text = Global.GetTip("L_C_S_P_7");
                fun = () =>
                {
                    OnClickActive();
                };
                mBtnRp_go.SetActive(SelectPetItem.GetParam().IsActive == 1);
                break;
            case 1:
                mBtn_lbl.text = Global.GetTip("BTN_TYPE_7");
                Global.SetGrey(mBtn_go.GetComponent<UISprite>(), mBtn_lbl, false);
                fun = () =>
                {
                    OnClickFight();
                };
                // In resting mode, the red dot shows when no pet is in battle and this pet is
                // owned.
                mBtnRp_go.SetActive(!DataLibrary.PetSystemViewData.haveFight && SelectPetItem.GetInfo().id > 0);
                break;
            case 2:
                mBtn_lbl.text = Global.GetTip("BTN_TYPE_8");
                Global.SetGrey(mBtn_go.GetComponent<UISprite>(), mBtn_lbl, false);
                fun = () =>
                {
                    OnClickRest();
                };
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Reuses the PubItemView already under icon_tf when there is one; otherwise Global creates
    /// one. Either way it is drawn at 0.7 scale.
    /// </summary>
    private void CreateNeedItem(int id)
    {
        UtilItemParam items = new UtilItemParam();
        items.mTypeID = id;
        items.mLocalScale = new Vector2(0.7f, 0.7f);
        items.mParent = icon_tf;

        if (icon_tf.childCount > 0)
        {
            icon_tf.GetChild(0).GetComponent<PubItemView>().Create(items);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(items);
        }
    }

    private void SetStar()
    {
        int starNum = 0;
        // Owned pets use their server star count; others use the table's initial stars.
        if (SelectPetItem.GetInfo().id > 0)
        {
            starNum = SelectPetItem.GetInfo().star;
        }
        else
        {
            starNum = SelectPetItem.GetDB()._init_star;
        }

        // Stars come in stages of five. For 7 stars, stage = 1 and count = 2, so the first two
        // icons get the stage-1 sprite and the rest the shadow sprite. For 10 stars, count = 0, so
        // every icon gets the stage sprite.
        int stage = (starNum - 1) / 5;
        int count = starNum % 5;
        string str = GetStarSprName(stage);

        for (int i = 0; i < star_tf.childCount; i++)
        {
            if (i >= count && count > 0)
            {
                star_tf.GetChild(i).GetComponent<UISprite>().spriteName = "img_xingyinying";
            }
            else
            {
                star_tf.GetChild(i).GetComponent<UISprite>().spriteName = str;
            }
        }
    }

    /// <summary>
    /// Maps stages 0–3 to sprite names; any other stage returns an empty name.
    /// </summary>
    public string GetStarSprName(int quality)
    {
        switch (quality)
        {
            case 0:
                return "img_xing1";
            case 1:
                return "img_xingzise";
            case 2:
                return "img_xingchengse";
            case 3:
                return "img_xinghongse";
            default:
                return "";
        }
    }

    private void StartCreateItem()
    {
        // Stops a rebuild still in progress so two passes never interleave their writes to
        // itemList and itemDic.
        if (co != null)
        {
            StopCoroutine(co);
        }

        co = StartCoroutine(CreateItem());
    }

    /// <summary>
    /// 设置所有信息
    /// </summary>
    /// <param name="param"></param>
    public Dictionary<int, long> SetAllInfo(UtilPetParam param)
    {
        Dictionary<int, long> dic = new Dictionary<int, long>();
        dic.Clear();

        //基本属性
        AddAttri(param.db._attr, dic);

        //资质属性
        string[] qStrArray = param.db._qualification.Split('|');
        for (int i = 0; i < param.info.tab.Count; i++)
        {
            float tabValue = param.info.tab[i].value;
            int attriTYpe = param.info.tab[i].attrId;
            for (int j = 0; j < qStrArray.Length; j++)
            {
                string[] strArray = qStrArray[j].Split(';');
                // The id text must match exactly. Only the first matching entry counts, because
                // of the break below.
                if (strArray[0] == param.info.tab[i].attrId.ToString()) //该项有资质增长
                {
                    float rate = float.Parse(strArray[3]) / 10000.0f;//万比
                    float attriValue = (param.lv - 1) * tabValue * rate;
                    if (attriValue > 0)
                    {
                        if (dic.ContainsKey(attriTYpe))
                        {
                            dic[attriTYpe] += Convert.ToInt64(attriValue);
                        }
                        else
                        {
                            dic.Add(attriTYpe, Convert.ToInt64(attriValue));
                        }
                    }
                    break;
                }
            }
        }

        //等级属性
        housePet_levelDB lvDb = JsonDB.Get_housePet_levelDB(param.lv);
        // A level with no row in the level table adds nothing.
        if(lvDb != null)
        AddAttri(lvDb._attr, dic);

        //缘份属性
        float howerd = 0;
        UtilPetParam fateParam;
        // The fate bonus applies only when the fate partner is owned and already sits in itemDic
        // from the last rebuild. The partner's star count picks the entry, capped at the last one:
        // with three entries, 5 stars uses the third. Field 1 divided by 10000 then scales the
        // level-1 row's attributes, so "x;2000" adds 20% of them.
        if (itemDic.TryGetValue(param.db._fate_id, out fateParam))
        {
            string[] fateStrArray = param.db._fate_star_attr.Split('|');
            string fateTemp = "";
            if (fateParam.starNum > fateStrArray.Length)
            {
                fateTemp = fateStrArray[fateStrArray.Length - 1];
            }
            else
            {
                fateTemp = fateStrArray[fateParam.starNum - 1];
            }

            howerd = float.Parse(fateTemp.Split(';')[1]) / 10000.0f;
            AddAttri(lvDb_1._attr, dic, howerd);
        }

        //星级属性

        int key = int.Parse(string.Concat(param.id, "00", param.starNum));

        housePet_starDB starDb;
        if (JsonDB.housePet_starDBDict.TryGetValue(key, out starDb))
        {
            AddAttri(starDb._attr, dic);
        }
        else
        {
            LoggerHelper.Info("星级列表不存在key-->" + param.starNum);
        }
        return dic;
    }

    /// <summary>
    /// 显示模型
    /// </summary>
    /// <param name="avata"></param>
    /// <param name="type"></param>
    private void ShowModel(int avata, int type = 0)
    {
        // Model id 0 means nothing to show; ui3DModel comes from Awake. Callers skip the load when
        // the model id has not changed.
        if (avata == 0)
        {
            return;
        }
        if (ui3DModel != null)
        {
            var param = new PlayerSculptParam();
            param.instanceID = avata;
            param.scale = 1;
            param.systemUId = 1319;
            param.centerSprite = model_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(param);
        }
    }

    /// <summary>
    /// 文本显示 并判断是否点击了提示弹板之外的区域 关闭提示弹板
    /// </summary>
    /// <returns></returns>
    [DoNotToLua]
    private IEnumerator CheckClick(GameObject button)
    {
        // While the tip is visible, each frame checks for a mouse-up or a single touch ending,
        // then raycasts from the UI camera against the NGUI layer only. A hit on anything other
        // than box_go or the opening button closes the tip, and so does a click that hits nothing.
        // The tip is hidden one frame after the click. The loop ends once the tip is inactive.
        while (allTip_go.activeSelf)
        {
            yield return 1;

            bool IsClick = false;
            if (Input.GetMouseButtonUp(0) || (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended))
            {
                Ray ray;
                if (Input.GetMouseButtonUp(0))
                {
                    ray = UICamera.currentCamera.ScreenPointToRay(Input.mousePosition);
                }
                else
                {
                    ray = UICamera.currentCamera.ScreenPointToRay(Input.GetTouch(0).position);
                }

                RaycastHit hit;
                if (Physics.Raycast(ray, out hit, 100000000f, 1 << LayerMask.NameToLayer("NGUI")))
                {
                    if (hit.collider.gameObject != box_go.gameObject && hit.collider.gameObject != button)
                    {
                        IsClick = true;
                    }
                }
                else
                {
                    IsClick = true;
                }
            }
            if (IsClick)
            {
                yield return 1;
                GameObjectExpand.AFHide(allTip_go);
            }
        }
    }

    /// <summary>
    /// 设置展示面板位置
    /// </summary>
    private void SetShowPanel()
    {
        // A null selectPanelGo is the only trigger for opening the three sub-panels; each load
        // callback stores its GameObject and parks it at y = 1000. Otherwise, the current panel is
        // parked at y = 1000. The selected id then raises its panel to y = 0, which needs that
        // panel's field to be assigned.
        if (selectPanelGo != null)
        {
            TransformExpand.AFSetY(selectPanelGo.transform, 1000);
        }
        else
        {
            UIManager.GetInstance().Open("petbasepanel", this, 0, panel_tf, (UnityEngine.GameObject go, object param) =>
            {
                this.baseGo = go;
                TransformExpand.AFSetY(this.baseGo.transform, 1000);
            });
            UIManager.GetInstance().Open("petstarpanel", this, 0, panel_tf, (UnityEngine.GameObject go, object param) =>
            {
                this.starGo = go;
                TransformExpand.AFSetY(this.starGo.transform, 1000);
            });
            UIManager.GetInstance().Open("petwashpanel", this, 0, panel_tf, (UnityEngine.GameObject go, object param) =>
            {
                this.washGo = go;
                TransformExpand.AFSetY(this.washGo.transform, 1000);
            });
        }

        switch (SelectBtnId)
        {
            case 1319:
                selectPanelGo = baseGo;
                TransformExpand.AFSetY(baseGo.transform, 0);
                break;
            case 131901:
                selectPanelGo = starGo;
                TransformExpand.AFSetY(starGo.transform, 0);
                break;
            case 131902:
                selectPanelGo = washGo;
                TransformExpand.AFSetY(washGo.transform, 0);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 显示所有信息
    /// </summary>
    private void SetAllShow()
    {
        //清空 重设
        allAttriDic.Clear();
        // 第一项为文本
        activeNum_lbl.text = string.Concat(Global.GetTip("P&M_R_P_D&18"), "[00FF00]", activeNum, '/', JsonDB.housePet_baseDBDict.Count);  // 副官激活数量

        // 遍历副官列表
        foreach (UtilPetParam param in itemDic.Values)
        {
            // Sums SetAllInfo over every owned pet in itemDic, merging entries with the same
            // attribute id.
            foreach (KeyValuePair<int, long> dic in SetAllInfo(param))
            {
                if (allAttriDic.ContainsKey(dic.Key))
                {
                    allAttriDic[dic.Key] += dic.Value;
                }
                else
                {
                    allAttriDic.Add(dic.Key, dic.Value);
                }
            }
        }

        //总战力
        long CE = Global.ComputeFightByAttri(allAttriDic);
        power_lbl.text = Global.GetTip("P&R_E_T&1", CE);
        //总属性
        string str = "";
        foreach (KeyValuePair<int, long> dic in allAttriDic)
        {
            str = string.Concat(str, Global.GetDBAttriTypeName(dic.Key), "+", Global.GetAttributeNum(dic.Key, dic.Value), "\n");
        }
        baseAttri_lbl.text = "[00FF00]" + str;// 基础属性
        //天赋属性
        TransformExpand.AFSetY(fight_lbl.transform, baseAttri_lbl.transform.localPosition.y - baseAttri_lbl.height - 8);
        if (!string.IsNullOrEmpty(talentStr))
        {
            string fightText = string.Concat(Global.GetTip("P&P_B_P&9"), "\n");

            // talentStr uses the same "type;value|…" format; the label is rewritten on each pass,
            // and the final pass leaves the full text.
            foreach (string words in talentStr.Split('|'))
            {
                string[] strArray = words.Split(';');
                int type = int.Parse(strArray[0]);
                int attrValue = int.Parse(strArray[1]);

                fightText = string.Concat(fightText, Global.GetDBAttriTypeName(type), "+", Global.GetAttributeNum(type, attrValue), "\n");
                fight_lbl.text = fightText;
            }
        }
        else
        {
            fight_lbl.text = "";  // 天赋属性
        }
        //box
        int length = (int)(fight_lbl.height + Math.Abs(fight_lbl.transform.localPosition.y) + 23);
        if (length > box_go.GetComponent<UISprite>().height)
        {
            box_go.GetComponent<UISprite>().SetDimensions(box_go.GetComponent<UISprite>().width, length);
            BoxColliderExpand.AFAdjustToMatchNGUIWidget(box_go.GetComponent<BoxCollider>());
        }
    }

    private void Result_StarUp(object param)
    {
        HousePet.s_c_housePet_upgrade_star result = param as HousePet.s_c_housePet_upgrade_star;
        // Star-up replies carry the pet's full new info and take the same refresh path as level-up
        // and activation.
        RefrestInfo(result.newInfo);
    }

    private void Result_ChangeState(object param)
    {
        HousePet.s_c_housePet_battle result = param as HousePet.s_c_housePet_battle;
        // Only the pet named in the reply changes its battle flag; the list is then rebuilt, which
        // re-sorts it.
        for (int i = 0; i < paramList.Count; i++)
        {
            if (paramList[i].id == result.id)
            {
                int type = 0;
                if (result.tp == 1)
                {
                    type = 1;
                }
                else
                {
                    type = 0;
                }
                paramList[i].info.battle = type;
            }
        }
        StartCreateItem();
    }

    /// <summary>
    /// Patches one pet's record the same way SetParam does: it clamps the level and clears
    /// IsActive. It remembers that pet's table row for the unlock popup, then rebuilds the list.
    /// </summary>
    private void RefrestInfo(HousePet.HousePetInfo info)
    {
        for (int i = 0; i < paramList.Count; i++)
        {
            if (paramList[i].id == info.id)
            {
                paramList[i].info = info;
                paramList[i].IsActive = 0;
                if (info.level > JsonDB.housePet_levelDBDict.Count)
                {
                    info.level = JsonDB.housePet_levelDBDict.Count;
                }
                paramList[i].lv = info.level;
                paramList[i].starNum = info.star;
                // Remembers the updated pet for the unlock popup.
                unlockDb = paramList[i].db;
            }
        }
        if (isShowUnlock)
        {
            OpenActivePanel();
        }

        StartCreateItem();
    }

    /// <summary>
    /// 激活协议响应
    /// </summary>
    /// <param name="param"></param>
    public void Result_Active(object param)
    {
        HousePet.s_c_housePet_active result = param as HousePet.s_c_housePet_active;
        // The flag is set before RefrestInfo so the unlock popup opens for the pet just activated.
        isShowUnlock = true;
        RefrestInfo(result.newInfo);
    }

    //初始化 红点逻辑
    private void Update_OpenInfo(object param)
    {
        // With no usable data, the merge is skipped, but the list is still built from the table
        // defaults and the red dot is still checked.
        this.info = param as HousePet.s_c_housePet_base_data;
        if (info != null)
        {
            SetParam();
        }

        StartCreateItem();
        CheckRp();
    }

    /// <summary>
    /// 结果-升级协议
    /// </summary>
    /// <param name="param"></param>
    private void Result_lvUpInfo(object param)
    {
        HousePet.s_c_housePet_levelup result = param as HousePet.s_c_housePet_levelup;
        RefrestInfo(result.newInfo);
    }

    /// <summary>
    /// 消息-道具数量变化
    /// </summary>
    /// <param name="param"></param>
    private void Process_Item_Change(object param)
    {
        try
        {
            // The red dot is checked on every item change. When the payload's "clientmsg" entry
            // equals 1, the bar is left alone. Any exception, for example from a payload of
            // another type, no selection or a missing key, is discarded.
            CheckRp();
            if (((Dictionary<string, int>)param)["clientmsg"] == 1)
                return;
            SetBar();
        }
        catch
        {

        }
    }

    /// <summary>
    /// 结果-保存洗练属性
    /// </summary>
    /// <param name="param"></param>
    private void Result_SaveWashInfo(object param)
    {
        // Overwrites matching tab entries by attribute id. Entries in the reply whose id the pet
        // does not already have are not added.
        HousePet.s_c_housePet_refine_save result = param as HousePet.s_c_housePet_refine_save;
        for (int i = 0; i < paramList.Count; i++)
        {
            if (paramList[i].id == result.newInfo.id)
            {
                //遍历每一项 更新
                for (int j = 0; j < result.newInfo.tab.Count; j++)
                {
                    for (int k = 0; k < paramList[i].info.tab.Count; k++)
                    {
                        if (result.newInfo.tab[j].attrId == paramList[i].info.tab[k].attrId)
                        {
                            paramList[i].info.tab[k] = result.newInfo.tab[j];
                            break;
                        }
                    }
                }
            }
        }
        StartCreateItem();
    }

    /// <summary>
    /// 事件-选中了PetItem
    /// </summary>
    /// <param name="param"></param>
    private void OnSelectPetItem(object param)
    {
        // On the first selection, the list build runs SetFade itself. On later ones, the fate
        // highlight is refreshed here.
        PetBaseItemView item = param as PetBaseItemView;
        if (SelectPetItem == null)
        {
            SelectPetItem = item;
        }
        else
        {
            SelectPetItem = item;
            SetFade();
        }
        
        // The model is reloaded only when the selected pet uses a different model id from the one
        // shown.
        if (SelectPetItem.GetDB()._m_id != showModelId)
        {
            showModelId = SelectPetItem.GetDB()._m_id;
            ShowModel(showModelId);
        }

        base_go.SetActive(SelectPetItem.GetParam().info.id < 1);
        selectId = item.GetDB()._id;

        //设置星级
        SetStar();

        //选中Item变绿
        select_tf.SetParent(SelectPetItem.transform);
        TransformExpand.AFSetXY(select_tf, 0, 0);
        TransformExpand.AFSetScaleAll(select_tf, 1f);
        GameObjectExpand.AFHideShow(select_tf.gameObject);

        // The cost icon, button mode and bar are all derived from the newly selected pet.
        CreateNeedItem(SelectPetItem.GetParam().activeItemId);
        SetBtnState(SetBtnType());
        SetBar();

        // The selected pet's attributes give its power, and the same dictionary is broadcast to
        // the open sub-panels' listeners.
        Dictionary<int, long> dic = SetAllInfo(SelectPetItem.GetParam());
        ce = Global.ComputeFightByAttri(dic);
        SetPower(ce);
        MsgDispatch.SendMsg("Pet_SelectItemBaseInfo", dic);
    }

    /// <summary>
    /// awake
    /// </summary>
    private void Awake()
    {
        //绑定模型脚本
        ui3DModel = UI3DModelMgr.Pool(model_tf.gameObject);
        // The order matters: paramList and the listeners must exist before the open-info request,
        // because SetParam patches paramList through the "Pet_OpenInfo" handler.
        ui3DModel.SetRotateStatus(true);

        SetParamList();
        AddUIListeners();
        AddListeners();
        ModelManager.Instance.Get<PetSystemViewData>().Send_OpneInfo();
        CreatePower();
    }

    /// <summary>
    /// start
    /// </summary>
    private void Start()
    {
        lvDb_1 = JsonDB.Get_housePet_levelDB(1);
    }

    /// <summary>
    /// OnDestroy
    /// </summary>
    private void OnDestroy()
    {
        // Removes exactly the handlers AddListeners registered, so a destroyed panel receives no
        // further messages.
        RemoveListeners();
    }

    /// <summary>
    /// 界面内按钮点击注册
    /// </summary>
    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler already on these objects.
        UIEventListener.Get(mBtn_go).onClick = MBtnClick;
        UIEventListener.Get(all_go).onClick = AllClick;
        UIEventListener.Get(help_go).onClick = HelpClick;
    }

    /// <summary>
    /// 添加各种监听内容
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener("Pet_OpenInfo", Update_OpenInfo);
        MsgDispatch.AddListener("Pet_SelectItem", OnSelectPetItem);
        MsgDispatch.AddListener("Pet_ActiveInfo", Result_Active);
        MsgDispatch.AddListener("Pet_StateChange", Result_ChangeState);
        MsgDispatch.AddListener("Pet_lvUpInfo", Result_lvUpInfo);
        MsgDispatch.AddListener("Pet_StarUpInfo", Result_StarUp);
        MsgDispatch.AddListener("Pet_SaveWashInfo", Result_SaveWashInfo);
        MsgDispatch.AddListener(1000003, Process_Item_Change);
    }

    /// <summary>
    /// 移除各种监听
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Pet_OpenInfo", Update_OpenInfo);
        MsgDispatch.RemoveListener("Pet_SelectItem", OnSelectPetItem);
        MsgDispatch.RemoveListener("Pet_ActiveInfo", Result_Active);
        MsgDispatch.RemoveListener("Pet_StateChange", Result_ChangeState);
        MsgDispatch.RemoveListener("Pet_lvUpInfo", Result_lvUpInfo);
        MsgDispatch.RemoveListener("Pet_StarUpInfo", Result_StarUp);
        MsgDispatch.RemoveListener("Pet_SaveWashInfo", Result_SaveWashInfo);
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
    }

    /// <summary>
    /// 解锁弹框
    /// </summary>
    private void OpenActivePanel()
    {
        // Without a selection, the popup is skipped and the flag stays set, so the next refresh
        // tries again. The popup receives the unlock id of the last refreshed pet.
        if (SelectPetItem == null)
        {
            return;
        }

        UnlockParam param = new UnlockParam();
        param.configID = unlockDb._unlock_id;
        SystemOpenUtil.OpenPanel(1186, param);
        isShowUnlock = false;
    }

    public void CloseClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().CloseAll("");
    }

    public void MBtnClick(GameObject go)
    {
        PlaySound();
        // Runs the action bound by SetBtnState for the selected pet's current mode.
        fun();
    }

    public void AllClick(GameObject go)
    {
        PlaySound();
        // The summary is filled before the visibility toggle. The click watcher is restarted; if
        // the toggle hid the tip, the new watcher exits on its first check.
        SetAllShow();
        allTip_go.SetActive(!allTip_go.activeSelf);
        if (cc != null)
        {
            StopCoroutine(cc);
        }
        cc = StartCoroutine(CheckClick(all_go));
    }

    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(HelpId);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Signature of fun, the main button's current action.
    /// </summary>
    private delegate void ClickBtn();
}
