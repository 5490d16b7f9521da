using System;
using TreasureWare;
using UnityEngine;
using BaoQiPanelLogic = LogicLibrary.BaoQiPanelLogic;

public class BqUpLvAttrItemView : MonoBehaviour
{
    #region Variable declaration

    [HideInInspector]
    public UISprite mulyipleTitle_spr;
    [HideInInspector]
    public GameObject anim_go;
    [HideInInspector]
    public UISprite multiple_spr;
    [HideInInspector]
    public UILabel attrName_lbl;
    [HideInInspector]
    public UILabel attrJinDu_lbl;
    [HideInInspector]
    public UISprite attrJinDu_spr;

    private BaoQiPanelLogic panelLogic;
    public const string bq_BaoJiNum = "img_bqbj"; //加成倍数图片 + 数值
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

    public void InitShow(int attrId = 0, long attrValue = 0, TreasureWareLevelDB levelDB = null,BqItemData bqItemData = null)
    {
        attrName_lbl.text = Global.GetAttributeName(attrId);
        GetPanelLogic().MyDebugLog("属性ID==" + attrId+"==Name=="+Global.GetAttributeName(attrId)+"==Value=="+attrValue);
        attrJinDu_spr.fillAmount = 0;
        
        #region 进度条处理
        string[] tempExpStr;
        if (GetPanelLogic().IsMaxLevel(bqItemData))
        {
            int tempLvIndex = bqItemData.nId * 100 + (bqItemData.dataItem.nLevel - 1);
            TreasureWareLevelDB lvDb = GetPanelLogic().GetTreasureWareLevelDB(tempLvIndex);
            tempExpStr = lvDb._need_exp.Split('|');
        }
        else
        {
            tempExpStr = levelDB._need_exp.Split('|');
        }

        for (int i = 0; i < tempExpStr.Length; i++)
        {
            string[] tempValue = (tempExpStr[i]).Split(';');
            int tempAttrId = 0;
            float tempAttrValue = 0f;
            if (int.TryParse(tempValue[0], out tempAttrId))
            {
                if (float.TryParse(tempValue[1], out tempAttrValue))
                {
                    if (attrId == tempAttrId)
                    {
                        attrJinDu_lbl.text = Global.GetTip("BaoQiPanel_Tip_9", attrValue, tempAttrValue);
                        attrJinDu_spr.fillAmount = (float)(attrValue / tempAttrValue);
                        break;
                    }
                }
            }
        }
        #endregion

        #region 暴擊紅光動效
        
        anim_go.AFHide();
        if (attrId == GetPanelLogic().GetnCritId && GetPanelLogic().GetnCritNum > 1)
        {
            PlayAnim();
        }
        #endregion
    }

    /// <summary>
    /// 播放动效 进度条右边加成
    /// </summary>
    private void PlayAnim()
    {
        GetPanelLogic().GetnCritId = -999;
        anim_go.AFShow();
        multiple_spr.spriteName = bq_BaoJiNum + GetPanelLogic().GetnCritNum;
        multiple_spr.MakePixelPerfect();
        AlphaAnim(multiple_spr.gameObject);
        AlphaAnim(mulyipleTitle_spr.gameObject);
        TweenPosition tempPos = anim_go.GetComponent<TweenPosition>();
        tempPos.from = new Vector3(0f, 10f, 0f);
        tempPos.to = new Vector3(0f, 37f, 0f);
        tempPos.AddOnFinished(AnimFinish);
        tempPos.ResetToBeginning();
        tempPos.PlayForward();
    }

    private void AlphaAnim(GameObject obj)
    {
        TweenAlpha TweenAlpha = obj.transform.GetComponent<TweenAlpha>();
        TweenAlpha.delay = 0.5f;
        TweenAlpha.from = 1f;
        TweenAlpha.to = 0f;
        TweenAlpha.ResetToBeginning();
        TweenAlpha.PlayForward();
    }

    private void AnimFinish()
    {
        StopAnim(anim_go);
    }

    private void StopAnim(GameObject obj)
    {
        obj.AFHide();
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
