/*
 * Drives a Unity panel for one GodWeapon entry, showing its attribute bonuses, combat value,
 * unlock-cost items and an experience bar. SetViewPanel takes the weapon info; when lockState is
 * false it either refreshes only the exp bar and plays the sweep effect, or reads the weapon's
 * JSON row and fills every widget. ItemID and MaxExp hold the last rendered row, so the exp-only
 * path and UpItem depend on an earlier full SetView. Clicking a cost slot sends an unlock request
 * through the data logic or shows item tips. Effects are cached by name and hidden on disable.
 */
using System;
using System.Collections.Generic;
using DataLibrary;
using UnityEngine;
using AllaNor;

public class ShenBingLockPanelView : MonoBehaviour
{
    private ShenBingPanelViewDataLogic viewDataLogic;
    /// <summary>
    /// Id of the weapon row last drawn by SetView; 0 until the first draw.
    /// </summary>
    int ItemID = 0;
    /// <summary>
    /// Unlock exp total from that same row, used as the exp bar's denominator.
    /// </summary>
    int MaxExp = 0;
    public Transform selectItem_tf;
    public Transform saoGuangEff_tf;
    public GameObject back_go;
    public GameObject attribute0_go;
    public UILabel acknum_lbl;
    public GameObject attribute1_go;
    public GameObject item1_go;
    public GameObject item0_go;
    public UILabel exp_lbl;
    public UISprite exp_spr;
    public GameObject auto_go;
    public GameObject autoBtn_go;

    public UILabel battleNum_lbl;
    public UISprite Effect_spr;

    public UISprite redPoint_0_go;
    public UISprite redPoint_1_go;

    public const string effName_1 = "shenbing_saoguang_effect";

    public GodWeapon.GodWeaponInfo GetSelfDataInfo { get => selfDataInfo; set => selfDataInfo = value; }

    /// <summary>
    /// Writes the label only when the text differs, so an unchanged value is not reassigned.
    /// </summary>
    void UILabelText(UILabel uILabel, string str)
    {
#pragma warning disable CS0252 // Possible unintended reference comparison; to get a value comparison, cast the left hand side to type 'string'
        if (uILabel.text != str)
#pragma warning restore CS0252 // Possible unintended reference comparison; to get a value comparison, cast the left hand side to type 'string'
        {
            uILabel.text = str;
        }
    }

    void SetActive(GameObject go, bool isBool)
    {
        if (isBool == true)
        {
            go.AFShow();
        }
        else
        {
            go.AFHide();
        }
    }

    #region ShowListView
    void AddUIListeners()
    {
        UIEventListener.Get(autoBtn_go.gameObject).onClick = autoBtnClick;
    }


    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }
    #endregion

    void Awake()
    {
        // Fetched before the click listener is wired, because the auto-button handler and the slot
        // clicks read it.
        viewDataLogic = ModelManager.Instance.Get<ShenBingPanelViewDataLogic>();
        AddUIListeners();
    }

    GodWeapon.GodWeaponInfo selfDataInfo;

    public void SetViewPanel(GodWeapon.GodWeaponInfo weaponInfo, bool isResetBool)
    {
        GetSelfDataInfo=weaponInfo;
        LoggerHelper.Debug("神兵==神兵炼灵加成==hostAttrAdd-->" + GetSelfDataInfo.hostAttrAdd.ToString());
        // The reset path reuses MaxExp from the previous SetView and does not reread the table
        // row.
        if (weaponInfo.lockState == false)
        {
            if (isResetBool == true)
            {
                SetShowExp(weaponInfo.exp);
                LoadEffect(effName_1, saoGuangEff_tf, resetIs: true);
            }
            else
            {
                SetView(weaponInfo.exp, weaponInfo.id);
            }
        }

        // back_go is shown exactly when lockState is false.
        SetActive(back_go, !weaponInfo.lockState);
    }

    private void SetView(int exp, int id)
    {
        // The same id redraws nothing, so the attributes and cost slots keep what the first draw
        // for that id produced.
        if (ItemID == id)
        {
            return;
        }
        godWeapon_baseDB data = JsonDB.Get_godWeapon_baseDB(id);
        // Each '|' entry is "id;value", for example "1;100|2;50" gives two attribute rows.
        string[] attr = data._attr.Split('|');
        string[] cost = data._unlock_cost.Split('|');
        MaxExp = data._unlock_exp;
        ShowJsonDataPanel(MyEnum.attr, attr);
        ShowJsonDataPanel(MyEnum.unlock_cost, cost, id);
        // A second cost slot and a second attribute row appear only when the row lists two
        // entries.
        item1_go.SetActive(cost.Length > 1);
        if (cost.Length <= 1)
        {
            redPoint_1_go.gameObject.AFHide();
        }
        attribute1_go.SetActive(attr.Length == 2);
        SetShowExp(exp);
        SetActive(auto_go, viewDataLogic.GetBuyAutoDic(id));
        ItemID = id;
    }

    private void ShowJsonDataPanel(MyEnum myEnum, string[] str, int itemId = 0)
    {
        // Maps attribute id to its integer value, used for the combat number after the loop.
        Dictionary<int, long> atttMap = new Dictionary<int, long>();
        for (int i = 0; i < str.Length; i++)
        {
            int id = AFUtil.ParseInt(isItemData(str[i], 0, ';'), 0);
            string value = isItemData(str[i], 1, ';');
            switch (myEnum)
            {
                case MyEnum.attr:
                    LoggerHelper.Debug("神兵炼灵加成==" + AFUtil.ParseFloat(value, 0f).ToString() +"=="+ (AFUtil.ParseFloat(value, 0f) + GetSelfDataInfo.hostAttrAdd / 10000 * AFUtil.ParseFloat(value, 0f)).ToString());
                    // The bonus scales each value by hostAttrAdd/10000, for example value 100 with
                    // hostAttrAdd 500 gives 100 + 0.05*100 = 105.
                    SetPowerUILabel(i == 0 ? attribute0_go : attribute1_go, id, Global.GetAttributeNum(id, AFUtil.ParseFloat(value, 0f) + GetSelfDataInfo.hostAttrAdd / 10000f * AFUtil.ParseFloat(value, 0f), false, 2));
                    atttMap[id] = AFUtil.ParseInt(value, 0);
                    break;
                case MyEnum.unlock_cost:
                    SetItem(i, id, GetItemNum(id.ToString()), itemId);
                    break;
            }
        }

        // Runs for both the attr and the cost calls; SetView makes the cost call second, so that
        // call leaves the final position of the first slot.
        if (str.Length <= 1)
        {
            item0_go.transform.AFSetX(322);
        }
        else
        {
            item0_go.transform.AFSetX(269);
        }

        if (myEnum == MyEnum.attr)
        {

            Dictionary<int, long> atttMap1 = new Dictionary<int, long>();
            foreach( int key in atttMap.Keys)
            {
                // The added bonus is cast to long and truncates, for example 33 with hostAttrAdd
                // 500 gives 33 + (long)1.65 = 34.
                atttMap1.Add(key, atttMap[key] + (long)(GetSelfDataInfo.hostAttrAdd / 10000f * atttMap[key]));
            }


            UILabelText(acknum_lbl, Global.ComputeFightByAttri(atttMap1).ToString());
            // The battle label copies the text just written to acknum_lbl.
            UILabelText(battleNum_lbl, acknum_lbl.text);
        }
    }

    private void SetItem(int i, int id, int num, int itemId = 0)
    {
        ItemHolder holder = new ItemHolder();
        holder.itemId = itemId;
        holder.go = i == 0 ? item0_go : item1_go;
        // Child index 1 holds an already built item view, and its param is reused; otherwise a
        // fresh param starts with no type id.
        holder.utilItem = holder.go.transform.childCount > 1 ? holder.go.transform.GetChild(1).GetComponent<PubItemView>().itemParam : new UtilItemParam();
        // A nonzero type id on the reused param means the slot was built before, which decides
        // between Create and a build message below.
        bool isbool = holder.utilItem.mTypeID > 0;
        holder.utilItem.mTypeID = id;
        holder.utilItem.mZipNum = num;
        // A zero owned count greys the icon and hides that slot's red point.
        holder.utilItem.IsSetGrey = holder.utilItem.mZipNum == 0;
        holder.utilItem.IconName = id.ToString();
        
        if (holder.utilItem.mZipNum==0)
        {
            if (i == 0)
            {
                ((UISprite)redPoint_0_go).gameObject.AFHide();
            }
            else if (i == 1)
            {
                ((UISprite)redPoint_1_go).gameObject.AFHide();
            }
        }
        else
        {
            if (i == 0)
            {
                ((UISprite)redPoint_0_go).gameObject.AFShow();
            }
            else if (i == 1)
            {
                ((UISprite)redPoint_1_go).gameObject.AFShow();
            }
        }

        // Moves the selection marker under this slot. It sends an unlock request with the current
        // ItemID when the item is owned or auto-buy is set for this weapon, and shows item tips
        // otherwise.
        holder.utilItem.BgClick = view =>
        {
            selectItem_tf.SetParent(holder.go.transform);
            TransformExpand.AFReset(selectItem_tf);
            if (holder.utilItem.mZipNum != 0 || viewDataLogic.GetBuyAutoDic(holder.itemId))
            {
                viewDataLogic.SendUnLockMsg(ItemID, holder.utilItem.mTypeID);
            }
            else
            {
                Global.ShowItemTips(view.itemParam.mTypeID);
            }

        };
        if (isbool)
        {
            holder.go.transform.GetChild(1).GetComponent<PubItemView>().Create(holder.utilItem);
        }
        else
        {
            holder.utilItem.ShowItemName = true;
            holder.utilItem.mParent = holder.go.transform;
            holder.utilItem.mLocalScale = Vector3.one;
            holder.utilItem.mLocalPos = Vector3.zero;
            holder.utilItem.mAlwaysShowNum = true;
            // First build of the slot is requested by message, with the param carrying parent,
            // scale and position.
            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, holder.utilItem, true);
        }
    }

    private void SetPowerUILabel(GameObject go, int id, string power)
    {
        // The name label gets the attribute name plus a full-width colon, and its first child gets
        // the value.
        UILabelText(go.GetComponent<UILabel>(), Global.GetAttributeName(id) + "：");
        UILabelText(go.transform.GetChild(0).GetComponent<UILabel>(), power);
    }

    private void SetShowExp(int exp)
    {
        // Fill is exp over MaxExp, for example 30/120 gives 0.25.
        exp_spr.fillAmount = (float)exp / MaxExp;
        UILabelText(exp_lbl, "[CC8D63]" + exp + " / " + "[927A71]" + MaxExp);
    }

    private string isItemData(string strDB, int m, char sqlit)
    {
        // Splits on the given separator and returns field m, for example ("7;3", 1, ';') gives
        // "3".
        return strDB.Split(sqlit)[m];
    }

    public void UpItem()
    {
        // Skips the refresh while back_go is inactive in the hierarchy.
        if (back_go.activeInHierarchy==false)
        {
            return;
        }
        string[] cost = JsonDB.Get_godWeapon_baseDB(ItemID)._unlock_cost.Split('|');
        ShowJsonDataPanel(MyEnum.unlock_cost, cost, ItemID);
    }

    private int GetItemNum(string strDBItem)
    {
        // Receives a bare id string, which has no ';', so field 0 is the whole id, for example
        // "1001" counts item 1001.
        return ItemUtil.CountItemNumber(int.Parse(isItemData(strDBItem, 0, ';')));
    }

    void autoBtnClick(GameObject go)
    {
        // Clears this weapon's auto-buy flag, syncs auto_go with the stored flag, then redraws the
        // cost slots and their red points.
        viewDataLogic.SetBuyAutoDic(ItemID, false);
        SetActive(auto_go, viewDataLogic.GetBuyAutoDic(ItemID));
        UpItem();
    }

    void OnDisable()
    {
        HideAllEffect();
    }

    /// <summary>
    /// Caches one loaded effect instance per effect name for reuse.
    /// </summary>
    private Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();
    void LoadEffect(string effectName = "", Transform effTran = null, bool resetIs = false)
    {
        if (effTran == null) return;
        if (allEffectObjs.ContainsKey(effectName))
        {
            // A cached effect is moved under the new parent, centred, then passed to AFHideShow.
            allEffectObjs[effectName].transform.SetParent(effTran, false);
            allEffectObjs[effectName].transform.localPosition = Vector3.zero;
            allEffectObjs[effectName].AFHideShow();
        }
        else
        {
            UIEffectParam p = new UIEffectParam();
            p.effectName = effectName;
            p.uiCenterSprite = effTran.GetComponent<UISprite>();
            p.parentTf = effTran;
            p.loadDoneAction = (go) =>
            {
                // With resetIs, the loaded object's first child is also centred.
                if (resetIs && go.transform.childCount > 0)
                {
                    go.transform.GetChild(0).transform.localPosition = Vector3.zero;
                }
                // When two loads for one name finish, the first is cached and any later instance
                // is destroyed.
                if (!allEffectObjs.ContainsKey(effectName))
                {
                    allEffectObjs.Add(effectName, go);
                }
                else
                {
                    Destroy(go);
                }
            };
            UIEffectManager.Instance.LoadUIEffect(p, GarteRel.StaticData.SourceLoderType.EFECT);
        }
    }

    void HideAllEffect()
    {
        // Copies the values to a list first, then hides each cached effect.
        List<GameObject> values = new List<GameObject>(allEffectObjs.Values);
        for (int i = 0; i < values.Count; i++)
        {
            values[i].AFHide();
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private enum MyEnum
    {
        attr,
        unlock_cost
    }
    /// <summary>
    /// Bundles one slot's param, object and weapon id so that the click closure captures that
    /// slot's own data.
    /// </summary>
    class ItemHolder
    {
        public UtilItemParam utilItem;
        public GameObject go;
        public int itemId;
    }
}
