/*
 * Builds a tip panel that lists attribute lines in stacked sections: the attributes added at the
 * current gua level, the suit attributes for the current suit level, the suit attributes for the
 * next level, and a total list taken from a server message. Init sets the title, then runs a fixed
 * chain (ShowAttribute, ShowAddAttribute, ShowSuitAttribute, ShowNextSuitAttribute,
 * ShowOtherAddAttribute) in which each step passes its count of shown rows forward, so the next
 * section header can be shifted down by bgOffsetHeigh per row. ShowAddAttribute stores the suit
 * level in baGuaSuitLevel, and the later steps read it, so the chain must run in this order. Every
 * section first hides all existing grid children, then shows them again as needed, and clones
 * attr1_lbl only when the grid has too few children. ShowPanelInfo fills the totals grid last from
 * the Init parameter.
 */
using GodWeapon;
using LogicLibrary;
using System.Collections.Generic;
using UnityEngine;

public class ShenBingPracticeSpiritTipPanelView : CustomBehavior
{
    /// <summary>
    /// Title label, filled in Init with the current gua level from the panel logic.
    /// </summary>
    public UILabel attrTitle1_lbl;
    public UISprite dragSv_spr;
    /// <summary>
    /// Grid of rows for the attributes added at the current gua level, filled by ShowAddAttribute.
    /// </summary>
    public UIGrid attr1_grid;

    /// <summary>
    /// Header of the current suit section; ShowSuitAttribute moves it down by one step for each
    /// added-attribute row.
    /// </summary>
    public GameObject attrTitleLab2_go;
    /// <summary>
    /// Header of the last section; ShowOtherAddAttribute positions it below both suit lists.
    /// </summary>
    public GameObject attrTitleLab3_go;

    /// <summary>
    /// Clicking this object closes the panel; AddUIListeners wires it in Awake.
    /// </summary>
    public GameObject maskClose_go;

    public UISprite bg_spr;
    /// <summary>
    /// Scroll view whose position is reset after all headers have been moved.
    /// </summary>
    public UIScrollView attr_sv;

    /// <summary>
    /// Template label cloned into every grid (attr1, attr2, attr2_1 and attr3) when a grid has
    /// fewer children than rows.
    /// </summary>
    public UILabel attr1_lbl;

    public UILabel attr2_lbl;
    public UIGrid attr2_grid;

    /// <summary>
    /// Header of the next-level suit section; hidden together with attr2_1_grid when no next level
    /// is shown.
    /// </summary>
    public UILabel attr2_1_lbl;
    public UIGrid attr2_1_grid;

    /// <summary>
    /// Grid for the total attribute list built in ShowPanelInfo.
    /// </summary>
    public UIGrid attr3_grid;

    /// <summary>
    /// Name passed to UIManager to close this panel.
    /// </summary>
    public const string panelName = "shenbingpracticespirittippanel";

    public const int bgInitHeigh = 220;
    public const int bgMaxHeigh = 280;
    /// <summary>
    /// Vertical step for each shown row; every header offset multiplies a row count by this value.
    /// </summary>
    public const int bgOffsetHeigh = 20;

    /// <summary>
    /// Base Y of the suit header before shifting; with 3 added rows it lands at 120 - 3*20 = 60.
    /// </summary>
    public const int attrTitleLab2_posY = 120;

    /// <summary>
    /// Base Y of the last header; ShowOtherAddAttribute subtracts an extra step plus 20 for each
    /// suit row.
    /// </summary>
    public const int attrTitleLab3_posY = -52;

    /// <summary>
    /// Base Y of the next-level suit label, shifted by 20 for each current-suit row.
    /// </summary>
    public const int attrLab21_posY = -44;

    private ShenBingPracticeSpiritPanelLogic panelLogic;
    /// <summary>
    /// Recomputed on each ShowNextSuitAttribute call and read afterwards by ShowOtherAddAttribute
    /// to add one extra step of offset.
    /// </summary>
    private bool showNextSuitAttribute = true;
    /// <summary>
    /// Suit level cached by ShowAddAttribute; negative values take separate branches (Tip_11
    /// labels, no next-level section).
    /// </summary>
    private int baGuaSuitLevel;

    /// <summary>
    /// Fetches the panel logic from ModelManager on first access and caches it for later calls.
    /// </summary>
    public ShenBingPracticeSpiritPanelLogic GetPanelLogic
    {
        get
        {
            if (panelLogic == null) panelLogic = ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>();
            return panelLogic;
        }
    }

    public bool GetShowNextSuitAttribute
    {
        get { return showNextSuitAttribute; }
        set { showNextSuitAttribute = value; }
    }

    public int GetBaGuaSuitLevel
    {
        get { return baGuaSuitLevel; }
        set { baGuaSuitLevel = value; }
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    /// <summary>
    /// Registers the mask click once, when the component wakes.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Order matters: the title and the chained sections are laid out first, then the totals grid
    /// is filled from param.
    /// </summary>
    public override void Init(object param)
    {
        attrTitle1_lbl.text = Global.GetTip("WingWashSpiritPanel_Tip_27", GetPanelLogic.GetGuaLevel());

        ShowAttribute();

        ShowPanelInfo(param);
    }

    /// <summary>
    /// Fills attr3_grid from a total-attribute message; a null param, a param of another type, a
    /// null list or an empty list all end with a single Tip_13 line.
    /// </summary>
    public void ShowPanelInfo(object param = null)
    {
        // Hiding every existing child first means leftover rows from an earlier, longer list do
        // not stay visible.
        List<GameObject> objList = new List<GameObject>();
        for (int i = attr3_grid.transform.childCount, j = 0; j < i; j++)
        {
            GameObject obj = attr3_grid.transform.GetChild(j).gameObject;
            obj.AFHide();
            objList.Add(obj);
        }

        if (param != null)
        {
            //总计属性返回
            S_C_RefineSpiritAllAttr msg = param as S_C_RefineSpiritAllAttr;
            List<ShenBingLlingItemTipAttrData> shenBingLlingItemTipAttrDataList = new List<ShenBingLlingItemTipAttrData>();
            if (msg != null && msg.attributeList != null)
            {
                GetPanelLogic.MyDebugLog("总计属性==Count-->" + msg.attributeList.Count.ToString());

                if (msg.attributeList.Count > 0)
                {
                    for (int i = 0; i < msg.attributeList.Count; i++)
                    {
                        ShenBingLlingItemTipAttrData shenBingLlingItemTipAttrData0 = new ShenBingLlingItemTipAttrData();
                        shenBingLlingItemTipAttrData0.attrId = msg.attributeList[i].key;
                        shenBingLlingItemTipAttrData0.attrValue = msg.attributeList[i].value;
                        character_attributeDB tableStr = JsonDB.Get_character_attributeDB(shenBingLlingItemTipAttrData0.attrId);
                        // Attributes with no table row keep whatever sortIndex the data object
                        // starts with.
                        if (tableStr != null)
                        {
                            //排序
                            shenBingLlingItemTipAttrData0.sortIndex = tableStr._sort;
                        }
                        shenBingLlingItemTipAttrDataList.Add(shenBingLlingItemTipAttrData0);
                    }
                    //根据sortIndex排序
                    shenBingLlingItemTipAttrDataList.Sort(delegate (ShenBingLlingItemTipAttrData data1, ShenBingLlingItemTipAttrData datat2)
                    {
                        return data1.sortIndex.CompareTo(datat2.sortIndex);
                    });

                    for (int i = 0; i < shenBingLlingItemTipAttrDataList.Count; i++)
                    {
                        GameObject obj;
                        // Reuse a hidden child when one exists at this index; otherwise clone the
                        // template into the grid.
                        if (i < objList.Count)
                        {
                            obj = objList[i];
                            obj.AFShow();
                        }
                        else
                        {
                            obj = (GameObject)Instantiate(attr1_lbl.gameObject);
                            obj.name = attr1_lbl.name;
                            // worldPositionStays is false, so the clone keeps the template's local
                            // transform under the grid.
                            obj.transform.SetParent(attr3_grid.transform, false);
                        }

                        string attrNameStr = Global.GetAttributeName(shenBingLlingItemTipAttrDataList[i].attrId);
                        string attrValueStr = Global.GetAttributeNum(shenBingLlingItemTipAttrDataList[i].attrId, shenBingLlingItemTipAttrDataList[i].attrValue);

                        UILabel tempLabel = obj.transform.GetComponent<UILabel>();
                        if (tempLabel != null)
                        {
                            tempLabel.text = Global.GetTip("ShenBingLianLingPanel_Tip_10", attrNameStr, attrValueStr);
                        }
                    }
                }
                else
                {
                    // Empty list: one row is reused or cloned and shows Tip_13.
                    GameObject obj;
                    if (objList.Count > 0)
                    {
                        obj = objList[0];
                        obj.AFShow();
                    }
                    else
                    {
                        obj = (GameObject)Instantiate(attr1_lbl.gameObject);
                        obj.name = attr1_lbl.name;
                        obj.transform.SetParent(attr3_grid.transform, false);
                    }

                    UILabel tempLabel = obj.transform.GetComponent<UILabel>();
                    if (tempLabel != null)
                    {
                        tempLabel.text = Global.GetTip("ShenBingLianLingPanel_Tip_13");
                    }
                }
            }
            else
            {
                if (msg == null)
                {
                    GetPanelLogic.MyDebugLog("总计属性返回==msg 为空");
                }
                else if (msg.attributeList == null)
                {
                    GetPanelLogic.MyDebugLog("总计属性返回==attributeList 为空");
                }

                // The message was null or had no list: same single Tip_13 row as the empty case.
                GameObject obj;
                if (objList.Count > 0)
                {
                    obj = objList[0];
                    obj.AFShow();
                }
                else
                {
                    obj = (GameObject)Instantiate(attr1_lbl.gameObject);
                    obj.name = attr1_lbl.name;
                    obj.transform.SetParent(attr3_grid.transform, false);
                }

                UILabel tempLabel = obj.transform.GetComponent<UILabel>();
                if (tempLabel != null)
                {
                    tempLabel.text = Global.GetTip("ShenBingLianLingPanel_Tip_13");
                }
            }
        }
        else
        {
            // No parameter at all: the same single Tip_13 row.
            GetPanelLogic.MyDebugLog("总计属性返回为空");
            GameObject obj;
            if (objList.Count > 0)
            {
                obj = objList[0];
                obj.AFShow();
            }
            else
            {
                obj = (GameObject)Instantiate(attr1_lbl.gameObject);
                obj.name = attr1_lbl.name;
                obj.transform.SetParent(attr3_grid.transform, false);
            }

            UILabel tempLabel = obj.transform.GetComponent<UILabel>();
            if (tempLabel != null)
            {
                tempLabel.text = Global.GetTip("ShenBingLianLingPanel_Tip_13");
            }
        }
    }

    //显示增加的属性
    private void ShowAddAttribute()
    {
        // Stores the suit level here because ShowSuitAttribute and ShowNextSuitAttribute read it
        // after this method.
        GetBaGuaSuitLevel = GetPanelLogic.GetBaGuaZhenSuitLevel();

        GetPanelLogic.MyDebugLog("套装等级==baGuaSuitLevel-->" + GetBaGuaSuitLevel.ToString());

        int guaLevel = GetPanelLogic.GetGuaLevel();
        // Each entry is expected as "id;value"; null or empty entries are skipped.
        List<string> addAttributeInfoList = GetPanelLogic.GetBaGuaAddAttributeInfo(guaLevel);
        List<ShenBingLlingItemTipAttrData> shenBingLlingItemTipAttrDataList = new List<ShenBingLlingItemTipAttrData>();
        for (int i = 0; i < addAttributeInfoList.Count; i++)
        {
            if (!string.IsNullOrEmpty(addAttributeInfoList[i]))
            {
                // For example "5;100" gives attrId 5 and attrValue 100, parsed with
                // AFUtil.ParseInt.
                string[] tempArr = addAttributeInfoList[i].Split(';');

                int attrId = AFUtil.ParseInt(tempArr[0]);
                int attrValue = AFUtil.ParseInt(tempArr[1]);
                ShenBingLlingItemTipAttrData shenBingLlingItemTipAttrData0 = new ShenBingLlingItemTipAttrData();
                shenBingLlingItemTipAttrData0.attrId = attrId;
                shenBingLlingItemTipAttrData0.attrValue = attrValue;
                character_attributeDB tableStr = JsonDB.Get_character_attributeDB(shenBingLlingItemTipAttrData0.attrId);
                if (tableStr != null)
                {
                    //排序
                    shenBingLlingItemTipAttrData0.sortIndex = tableStr._sort;
                }
                shenBingLlingItemTipAttrDataList.Add(shenBingLlingItemTipAttrData0);
            }
        }

        //根据sortIndex排序
        shenBingLlingItemTipAttrDataList.Sort(delegate (ShenBingLlingItemTipAttrData data1, ShenBingLlingItemTipAttrData datat2)
        {
            return data1.sortIndex.CompareTo(datat2.sortIndex);
        });

        // Counts the rows shown in attr1_grid; ShowSuitAttribute uses it to push its header down.
        int showAttrNum = 0;

        List<GameObject> objList = new List<GameObject>();
        for (int i = attr1_grid.transform.childCount, j = 0; j < i; j++)
        {
            GameObject obj = attr1_grid.transform.GetChild(j).gameObject;
            obj.AFHide();
            objList.Add(obj);
        }

        // The result picks between two label formats (Tip_8 or Tip_9) for every added-attribute
        // row.
        bool is_countdown = GetPanelLogic.GuaIsAllGetToOpenCondition();
        for (int i = 0; i < shenBingLlingItemTipAttrDataList.Count; i++)
        {
            GameObject obj;
            if (i < objList.Count)
            {
                obj = objList[i];
                obj.AFShow();
            }
            else
            {
                obj = (GameObject)Instantiate(attr1_lbl.gameObject);
                obj.name = attr1_lbl.gameObject.name;
                obj.transform.SetParent(attr1_grid.transform, false);
            }

            string attrNameStr = Global.GetAttributeName(shenBingLlingItemTipAttrDataList[i].attrId);
            string attrValueStr = Global.GetAttributeNum(shenBingLlingItemTipAttrDataList[i].attrId, shenBingLlingItemTipAttrDataList[i].attrValue);

            if (is_countdown)
            {
                obj.transform.GetComponent<UILabel>().text = Global.GetTip("ShenBingLianLingPanel_Tip_8", attrNameStr, attrValueStr);
            }
            else
            {
                obj.transform.GetComponent<UILabel>().text = Global.GetTip("ShenBingLianLingPanel_Tip_9", attrNameStr, attrValueStr);
            }

            showAttrNum++;
        }

        // Re-lays out the grid after children were hidden, shown or cloned.
        attr1_grid.Reposition();

        //显示套装属性
        ShowSuitAttribute(showAttrNum);
    }

    /// <summary>
    /// Shows the suit attributes for the cached suit level, with an activation line comparing owned
    /// guas to the requirement.
    /// </summary>
    private void ShowSuitAttribute(int showAttrNum)
    {
        string suitAttributeInfo = GetPanelLogic.GetSuitAddAttributeInfo(GetBaGuaSuitLevel);
        List<ShenBingLlingItemTipAttrData> shenBingLlingItemTipAttrDataList = new List<ShenBingLlingItemTipAttrData>();
        // Entries are separated by '|' and each is "id;value"; for example "1;50|2;30" yields two
        // rows.
        string[] tempArr = suitAttributeInfo.Split('|');
        for (int i = 0; i < tempArr.Length; i++)
        {
            if (!string.IsNullOrEmpty(tempArr[i]))
            {
                string[] tempArr1 = tempArr[i].Split(';');
                int attrId = AFUtil.ParseInt(tempArr1[0]);
                int attrValue = AFUtil.ParseInt(tempArr1[1]);
                ShenBingLlingItemTipAttrData shenBingLlingItemTipAttrData0 = new ShenBingLlingItemTipAttrData();
                shenBingLlingItemTipAttrData0.attrId = attrId;
                shenBingLlingItemTipAttrData0.attrValue = attrValue;
                character_attributeDB tableStr = JsonDB.Get_character_attributeDB(shenBingLlingItemTipAttrData0.attrId);
                if (tableStr != null)
                {
                    //排序
                    shenBingLlingItemTipAttrData0.sortIndex = tableStr._sort;
                }
                shenBingLlingItemTipAttrDataList.Add(shenBingLlingItemTipAttrData0);
            }
        }

        //根据sortIndex排序
        shenBingLlingItemTipAttrDataList.Sort(delegate (ShenBingLlingItemTipAttrData data1, ShenBingLlingItemTipAttrData datat2)
        {
            return data1.sortIndex.CompareTo(datat2.sortIndex);
        });

        // Shifts the suit header by 20 for each added-attribute row; for example 2 rows put it at
        // 120 - 40 = 80.
        attrTitleLab2_go.transform.localPosition = new Vector3(attrTitleLab2_go.transform.localPosition.x, attrTitleLab2_posY - showAttrNum * bgOffsetHeigh, 0);

        // The requirement string is "count;level": how many guas must reach which level.
        string[] tempArr2 = GetPanelLogic.GetSuitAttributeActiveLimitNum(GetBaGuaSuitLevel).Split(';');
        int limitGuaNum = AFUtil.ParseInt(tempArr2[0]);
        int limitGuaLevel = AFUtil.ParseInt(tempArr2[1]);

        int baGuaNum = GetPanelLogic.GetGuaZhenGuaNum(limitGuaLevel);
        // For example a requirement of 4 guas at level 2 while 3 qualify gives Tip_1; 4 or more
        // gives Tip_2.
        if (baGuaNum < limitGuaNum)
        {
            attr2_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_1", limitGuaNum, limitGuaLevel, baGuaNum, limitGuaNum);
        }
        else
        {
            attr2_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_2", limitGuaNum, limitGuaLevel, baGuaNum, limitGuaNum);
        }

        int showAttrNum2 = 0;

        List<GameObject> objList = new List<GameObject>();
        for (int i = attr2_grid.transform.childCount, j = 0; j < i; j++)
        {
            GameObject obj = attr2_grid.transform.GetChild(j).gameObject;
            obj.AFHide();
            objList.Add(obj);
        }

        for (int i = 0; i < shenBingLlingItemTipAttrDataList.Count; i++)
        {
            GameObject obj;
            if (i < objList.Count)
            {
                obj = objList[i];
                obj.AFShow();
            }
            else
            {
                obj = (GameObject)Instantiate(attr1_lbl.gameObject);
                obj.name = attr1_lbl.name;
                obj.transform.SetParent(attr2_grid.transform, false);
            }

            string attrNameStr = Global.GetAttributeName(shenBingLlingItemTipAttrDataList[i].attrId);
            string attrValueStr = Global.GetAttributeNum(shenBingLlingItemTipAttrDataList[i].attrId, shenBingLlingItemTipAttrDataList[i].attrValue);

            UILabel tempLabel = obj.transform.GetComponent<UILabel>();
            if (tempLabel != null)
            {
                // A suit level of 0 or above formats rows with Tip_10, a negative level with
                // Tip_11.
                if (GetBaGuaSuitLevel >= 0)
                {
                    tempLabel.text = Global.GetTip("ShenBingLianLingPanel_Tip_10", attrNameStr, attrValueStr);
                }
                else
                {
                    tempLabel.text = Global.GetTip("ShenBingLianLingPanel_Tip_11", attrNameStr, attrValueStr);
                }
            }

            showAttrNum2++;
        }

        //显示下一个等级的套装属性
        ShowNextSuitAttribute(showAttrNum2);
    }

    //显示下一个等级的套装属性
    private void ShowNextSuitAttribute(int showAttrNum)
    {
        int nextShowAttrNum = 0;

        GetShowNextSuitAttribute = true;
        if (GetBaGuaSuitLevel < 0)
        {
            GetShowNextSuitAttribute = false;
        }

        if (GetShowNextSuitAttribute)
        {
            if (GetPanelLogic.GetSuitAttributeIsMaxLv(GetBaGuaSuitLevel))
            {
                GetShowNextSuitAttribute = false;
            }
        }

        // The header and grid of the next-level section are shown or hidden together with the
        // flag.
        attr2_1_lbl.gameObject.SetActive(GetShowNextSuitAttribute);
        attr2_1_grid.gameObject.SetActive(GetShowNextSuitAttribute);

        if (GetShowNextSuitAttribute)
        {
            // Both the attribute list and the requirement line are read for the level after the
            // current one.
            string suitAttributeInfo = GetPanelLogic.GetSuitAddAttributeInfo(GetBaGuaSuitLevel + 1);
            List<ShenBingLlingItemTipAttrData> shenBingLlingItemTipAttrDataList = new List<ShenBingLlingItemTipAttrData>();
            string[] tempArr = suitAttributeInfo.Split('|');
            for (int i = 0; i < tempArr.Length; i++)
            {
                if (!string.IsNullOrEmpty(tempArr[i]))
                {
                    string[] tempArr1 = tempArr[i].Split(';');
                    int attrId = AFUtil.ParseInt(tempArr1[0]);
                    int attrValue = AFUtil.ParseInt(tempArr1[1]);
                    ShenBingLlingItemTipAttrData shenBingLlingItemTipAttrData0 = new ShenBingLlingItemTipAttrData();
                    shenBingLlingItemTipAttrData0.attrId = attrId;
                    shenBingLlingItemTipAttrData0.attrValue = attrValue;

                    character_attributeDB tableStr = JsonDB.Get_character_attributeDB(shenBingLlingItemTipAttrData0.attrId);

                    if (tableStr != null)
                    {
                        //排序
                        shenBingLlingItemTipAttrData0.sortIndex = tableStr._sort;
                    }

                    shenBingLlingItemTipAttrDataList.Add(shenBingLlingItemTipAttrData0);
                }
            }

            //根据sortIndex排序
            shenBingLlingItemTipAttrDataList.Sort(delegate (ShenBingLlingItemTipAttrData data1, ShenBingLlingItemTipAttrData datat2)
            {
                return data1.sortIndex.CompareTo(datat2.sortIndex);
            });

            string[] tempArr2 = GetPanelLogic.GetSuitAttributeActiveLimitNum(GetBaGuaSuitLevel + 1).Split(';');
            int limitGuaNum = AFUtil.ParseInt(tempArr2[0]);
            int limitGuaLevel = AFUtil.ParseInt(tempArr2[1]);

            int guaZhenGuaNum = GetPanelLogic.GetGuaZhenGuaNum(limitGuaLevel);

            // The label moves down 20 for each current-suit row; for example 2 rows give -44 - 40
            // = -84.
            attr2_1_lbl.transform.localPosition = new Vector3(attr2_1_lbl.transform.localPosition.x, attrLab21_posY - showAttrNum * bgOffsetHeigh, 0);

            // This line always uses Tip_1, filled with the required count and level and the number
            // of guas that qualify.
            attr2_1_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_1", limitGuaNum, limitGuaLevel, guaZhenGuaNum, limitGuaNum);

            List<GameObject> objList = new List<GameObject>();
            for (int i = attr2_1_grid.transform.childCount, j = 0; j < i; j++)
            {
                GameObject obj = attr2_1_grid.transform.GetChild(j).gameObject;
                obj.AFHide();
                objList.Add(obj);
            }

            for (int i = 0; i < shenBingLlingItemTipAttrDataList.Count; i++)
            {
                GameObject obj;
                if (i < objList.Count)
                {
                    obj = objList[i];
                    obj.AFShow();
                }
                else
                {
                    obj = (GameObject)Instantiate(attr1_lbl.gameObject);
                    obj.name = attr1_lbl.name;
                    obj.transform.SetParent(attr2_1_grid.transform, false);
                }

                string attrNameStr = Global.GetAttributeName(shenBingLlingItemTipAttrDataList[i].attrId);
                string attrValueStr = Global.GetAttributeNum(shenBingLlingItemTipAttrDataList[i].attrId, shenBingLlingItemTipAttrDataList[i].attrValue);

                UILabel tempLabel = obj.transform.GetComponent<UILabel>();

                if (tempLabel != null)
                {
                    tempLabel.text = Global.GetTip("ShenBingLianLingPanel_Tip_11", attrNameStr, attrValueStr);
                }

                // Counts next-level rows for the final header offset; stays 0 when the section is
                // hidden.
                nextShowAttrNum++;
            }
        }

        //显示其它的属性
        ShowOtherAddAttribute(showAttrNum, nextShowAttrNum);
    }

    //显示其它的属性
    private void ShowOtherAddAttribute(int showAttrNum1, int showAttrNum2)
    {
        int otherShowAttrNum2 = 0;

        if (GetShowNextSuitAttribute)
        {
            // When the next-level section is shown, its header line adds one more step of height.
            otherShowAttrNum2 = bgOffsetHeigh;
        }
        // For example, with the next level shown, 2 current rows and 3 next rows: -52 - 20 - 5*20
        // = -172.
        attrTitleLab3_go.transform.localPosition = new Vector3(attrTitleLab3_go.transform.localPosition.x, attrTitleLab3_posY - otherShowAttrNum2 - (showAttrNum1 + showAttrNum2) * bgOffsetHeigh, 0);

        // Resets the scroll view so its content position fits the moved headers.
        attr_sv.ResetPosition();
    }

    //显示属性
    private void ShowAttribute()
    {
        //显示增加的属性
        ShowAddAttribute();
    }

    //关闭界面
    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// Handler bound to maskClose_go in AddUIListeners.
    /// </summary>
    public void MaskCloseClick(GameObject go)
    {
        ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
