using System;
using TreasureWare;
using UnityEngine;
using BaoQiPanelLogic = LogicLibrary.BaoQiPanelLogic;

public class BqUpStarAttrItemView : MonoBehaviour
{
    #region Variable declaration

    [HideInInspector]
    public UILabel attrName_lbl;
    [HideInInspector]
    public GameObject attr_go;
    [HideInInspector]
    public UILabel attrUpValue_lbl;
    [HideInInspector]
    public UILabel attrUp_lbl;
    [HideInInspector]
    public UILabel attrJinDu_lbl;
    

    private BaoQiPanelLogic panelLogic;
    #endregion

    #region Methond

    private void AddUIListeners()
    {
        #region Generate by Luaide, Do not edit!
        #endregion
    }

    private void AddListeners()
    {
        #region Generate by Luaide, Do not edit!
        #endregion
    }

    private void RemoveListeners()
    {
        #region Generate by Luaide, Do not edit!
        #endregion
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void InitShow(int selfAttrId = 0, float attrValue = 0f, TreasureWareStarDB starDB = null,float allValue = 0f)
    {
        attrName_lbl.text = Global.GetAttributeName(selfAttrId);
        if (starDB._next_id > 0)
        {
            //有下一星级
            attrJinDu_lbl.text = "";
            attr_go.AFShow();
            //可鍊金
            attrUp_lbl.text = Global.GetTip("BaoQiPanel_Tip_12",Global.GetAttributeNum(selfAttrId,allValue));
            //下一星级的属性
            string[] tempAttrValueStr = GetPanelLogic()
                .GetTreasureWareStarDB(starDB._next_id)._attributes.Split('|');
            for (int i = 0; i < tempAttrValueStr.Length; i++)
            {
                string[] tempValue = (tempAttrValueStr[i]).Split(';');
                int tempAttrId = 0;
                float tempAttrValue = 0f;
                if (int.TryParse(tempValue[0], out tempAttrId))
                {
                    if (float.TryParse(tempValue[1], out tempAttrValue))
                    {
                        if (selfAttrId == tempAttrId)
                        {
                            attrUpValue_lbl.text = Global.GetAttributeNum(selfAttrId, tempAttrValue - attrValue);
                            break;
                        }
                    }
                }
            }
        }
        else
        {
            attr_go.AFHide();
            attrJinDu_lbl.text = Global.GetTip("BaoQiPanel_Tip_12",Global.GetAttributeNum(selfAttrId,attrValue));
        }

    }


    private BaoQiPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<BaoQiPanelLogic>();
        }

        return panelLogic;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
