/*
 * Fills one attribute row of the fashion panel. The first overload shows a single value; the
 * second shows the current value next to the next-level value inside nextLv_go. Both resolve a
 * display name and format values through Global.GetAttributeNum. An optional max value, passed as
 * text, turns the plain value into a "value/max" style tip. When covRateIs is set, the normal
 * labels are blanked and one percent-style line goes to covRateAttr_lbl. The panel logic that
 * supplies logging and percent formatting is fetched lazily and cached.
 */
using UnityEngine;
using LogicLibrary;
using AllaNor;
using DG.Tweening;

public class Fashion_AttrItemView : MonoBehaviour {

    public UILabel covRateAttr_lbl;//属性变换
    public UILabel curLifeValue_lbl;//当前属性
    public UILabel lifeTitle_lbl;
    public UILabel lifeValue_lbl;
    public UILabel nextLifeValue_lbl;
    public GameObject nextLv_go;

    public int attrId;
    /// <summary>
    /// Cached by GetPanelLogic; stays null until the first call that needs it.
    /// </summary>
    private FashionSurfacePanelLogic panelLogic;

    void AddUIListeners()
    {//添加UI监听
    }

    void AddListeners()
    {//添加事件监听
    }

    void RemoveListeners()
    {//移除事件监听
    }

    /// <summary>
    /// Single-value row. The name starts from Global.GetAttributeName and is replaced by the
    /// character attribute DB name when that row exists. Under covRateIs, the DB name is wrapped in
    /// the "Fashion_Tip_1" tip.
    /// </summary>
    public void InitShowInfo(DBVector2 attrInfos, string attrMaxValue = "", bool covRateIs = false)
    {
        covRateAttr_lbl.text = "";
        attrId = attrInfos._key;
        string name = Global.GetAttributeName(attrInfos._key);
        var data = JsonDB.Get_character_attributeDB(attrInfos._key);
        if (data != null)
        {
            if (!covRateIs)
            {
                name = data._name;
            }
            else
            {
                name = Global.GetTip("Fashion_Tip_1", data._name);
            }
        }
        // The log comes after name resolution, so it records the final name rather than the
        // fallback.
        GetPanelLogic().MyDebugLog("刷新显示信息==属性值=" + name + "=" + attrInfos._value.ToString());
        lifeTitle_lbl.text = name;
        lifeValue_lbl.gameObject.SetActive(true);
        lifeValue_lbl.text = Global.GetAttributeNum(attrInfos._key, attrInfos._value);
        // In covRateIs mode the title and value labels are emptied but lifeValue_lbl stays active.
        // The whole row is carried by covRateAttr_lbl instead.
        if (covRateIs)
        {
            lifeValue_lbl.text = "";
            lifeTitle_lbl.text = "";
            covRateAttr_lbl.text = Global.GetTip("Fashion_Tip_2", name, GetPanelLogic().AttrValueGetPercent(attrInfos._value));
        }
        int maxValue;
        // An empty or non-integer string such as "abc" keeps the plain value. With "500" the label
        // becomes the "Fashion_AttrItem" tip built from the current value and 500, both formatted
        // with the same attribute key.
        if (!string.IsNullOrEmpty(attrMaxValue) && int.TryParse(attrMaxValue, out maxValue))
        {
            lifeValue_lbl.text = Global.GetTip("Fashion_AttrItem",
                Global.GetAttributeNum(attrInfos._key, attrInfos._value),
                Global.GetAttributeNum(attrInfos._key, maxValue));
            // Cleared again because the max branch above rewrote the label that the covRateIs
            // block had already emptied.
            if (covRateIs)
            {
                lifeValue_lbl.text = "";
            }
        }
        // A single-value row never shows the next-level block.
        nextLv_go.SetActive(false);
    }

    /// <summary>
    /// Two-value row. It hides lifeValue_lbl and shows nextLv_go with separate current and next
    /// labels. Unlike the other overload, the name comes only from Global.GetAttributeName, without
    /// the DB lookup.
    /// </summary>
    public void InitShowInfo(DBVector2 attrInfos, DBVector2 nextAttrInfos, string attrMaxValue = "", string nextAttrMaxValue = "", bool covRateIs = false)
    {
        covRateAttr_lbl.text = "";
        attrId = attrInfos._key;
        string name = Global.GetAttributeName(attrInfos._key);
        GetPanelLogic().MyDebugLog("刷新显示信息==属性ID==" + attrInfos._key.ToString() + "==属性值=" + name + "=" + attrInfos._value.ToString());
        if (!covRateIs)
        {
            lifeTitle_lbl.text = name;
        }
        else
        {
            lifeTitle_lbl.text = Global.GetTip("Fashion_Tip_1", name);
        }
        lifeValue_lbl.gameObject.SetActive(false);
        nextLv_go.SetActive(true);
        curLifeValue_lbl.text = Global.GetAttributeNum(attrInfos._key, attrInfos._value);
        if (covRateIs)
        {
            curLifeValue_lbl.text = "";
            lifeValue_lbl.text = "";
            lifeTitle_lbl.text = "";
            nextLv_go.SetActive(false);
            // The name is wrapped in "Fashion_Tip_1" first, then placed inside "Fashion_Tip_2"
            // with the current value as a percent.
            covRateAttr_lbl.text = Global.GetTip("Fashion_Tip_2", Global.GetTip("Fashion_Tip_1", name), GetPanelLogic().AttrValueGetPercent(attrInfos._value));
        }
        int maxValue;
        if (!string.IsNullOrEmpty(attrMaxValue) && int.TryParse(attrMaxValue, out maxValue))
        {
            curLifeValue_lbl.text = Global.GetTip("Fashion_AttrItem",
                Global.GetAttributeNum(attrInfos._key, attrInfos._value),
                Global.GetAttributeNum(attrInfos._key, maxValue));
            if (covRateIs)
            {
                curLifeValue_lbl.text = "";
            }
        }
        // The next value is formatted with attrInfos._key, not nextAttrInfos._key, so both sides
        // use the current attribute's formatting.
        nextLifeValue_lbl.text = Global.GetAttributeNum(attrInfos._key, nextAttrInfos._value);
        if (covRateIs)
        {
            nextLifeValue_lbl.text = GetPanelLogic().AttrValueGetPercent(nextAttrInfos._value);
        }
        int nextMaxValue;
        if (!string.IsNullOrEmpty(nextAttrMaxValue) && int.TryParse(nextAttrMaxValue, out nextMaxValue))
        {
            // Same "value/max" pattern as the current side, using the next value and the parsed
            // next max.
            nextLifeValue_lbl.text = Global.GetTip("Fashion_AttrItem",
                Global.GetAttributeNum(attrInfos._key, nextAttrInfos._value),
                Global.GetAttributeNum(attrInfos._key, nextMaxValue));
            if (covRateIs)
            {
                nextLifeValue_lbl.text = GetPanelLogic().AttrValueGetPercent(nextAttrInfos._value + nextMaxValue);
            }
        }
        if (covRateIs)
        {
            nextLifeValue_lbl.text = "";//如果是属性是百分比加成,不显示进阶值
        }
    }

    /// <summary>
    /// The first call queries ModelManager and stores the result. While that result is null, every
    /// call queries again.
    /// </summary>
    FashionSurfacePanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<FashionSurfacePanelLogic>();
        }
        return panelLogic;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
