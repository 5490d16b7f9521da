/*
 * Shows the second drinking panel, which Init sets up from a BarData. With panelType 0 it shows a
 * single wine icon and a continue button; clicking the button sends a drink request for barType
 * and closes the panel. With panelType 1 it shows a progress bar and runs the UpData coroutine,
 * which sends one add-experience request for each finished round until barNum rounds are done.
 * StopPanel stops the countdown, sends a cancel and ends the drink animation. OnEnable registers
 * the panel as BonfireAndDuiJiuLogic.panelTwo.
 */
using DataLibrary;
using LogicLibrary;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class BonfireTwoPanelView : CustomBehavior
{
    //喝酒特效
    public GameObject jinDutiao_go;

    public GameObject jiXu_go;

    //高品级喝酒次数label
    public UILabel heJiuNum1_lbl;

    //高品级经验条
    public UISprite preValue_spr;

    //低品级合就次数
    public UILabel heJiuNum2_lbl;

    //酒底图
    public UISprite liquorBg_spr;
    //酒图
    public UITexture liquorIcon_spr;

    public GameObject ClickItem_go;

    private Coroutine coroutineTmp;

    //喝酒类型   0:从bag直接喝的低品级酒  1:合成的喝的高品级酒
    private int panelType;

    private BarData panelData;


    public Coroutine co;
    private float counttime;
    public int LoopNum=50;
    /// <summary>
    /// Length of one round in counter units. UpData adds a fixed 0.017 per frame, so a round lasts
    /// about 177 frames, roughly 3 seconds at 60 frames per second.
    /// </summary>
    private float time=3;
    private float lefttime;


    public override void Init(object param)
    {
        // If param is not a BarData, the panel stays unset and SetData is not called.
        panelData = param as BarData;
        if (panelData != null)
        {
            panelType = panelData.panelType;
            SetData();
        }
    }

    void AddUIListeners()
    {
        UIEventListener.Get(ClickItem_go).onClick = ClickItem;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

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

    void OnEnable()
    {
        BonfireAndDuiJiuLogic.panelTwo = this;
    }

    public void SetData()
    {

        if (panelType == 0)
        {
            ItemData();
            jinDutiao_go.AFHide();
            jiXu_go.AFShow();
        }
        else
        {
            jinDutiao_go.AFShow();
            jiXu_go.AFHide();

            LoopNum = panelData.barNum;
            heJiuNum1_lbl.text = Global.GetTip("HEJIU_1", LoopNum);

            // Any running countdown is stopped first, so calling Init again restarts the countdown
            // instead of running two loops that both send experience requests.
            if (co != null)
            {
                StopCoroutine(co);
            }
            if (coroutineTmp != null)
            {
                StopCoroutine(coroutineTmp);
            }
            coroutineTmp = StartCoroutine(UpData());


          
        }
    }

    private void ItemData()
    {
        UpIndex();
        liquorBg_spr.spriteName = BonfireAndDuiJiuLogic.GetQualityBg(BonfireAndDuiJiuLogic.index);
   
        liquorIcon_spr.name = panelData.barType.ToString();
        var param = new UITextureParam(liquorIcon_spr.gameObject);
        param.texturePath = AssetsManager.data_GoodIconPath + panelData.barType.ToString();
        param.texture = liquorIcon_spr;
        UITextureManager.Instance.LoadTexture(param, true);

    }

    public void UpIndex()
    {
         // Turns barType into a 1-based index for GetQualityBg by subtracting an offset; for
         // example, barType 2607 gives 3.
         BonfireAndDuiJiuLogic.index = panelData.barType - 2605 + 1;
        
    }

    IEnumerator UpData()
    {
        counttime = 0;
        heJiuNum1_lbl.text = Global.GetTip("HEJIU_1", LoopNum);
        // Each frame counttime grows by 0.017, and the fill equals counttime/time, so 1.5 gives
        // 0.5. When counttime reaches time it resets to 0, LoopNum drops by one, the label updates
        // and one experience request is sent. The loop ends when LoopNum reaches 0, and it never
        // starts if barNum is 0 or less.
        while (LoopNum > 0)
        {
            counttime += 0.017f;

            if (counttime < time)
            {
                lefttime = time - counttime;
                preValue_spr.fillAmount = 1 - (lefttime / time);
            }
            else
            {
                counttime = 0;
                LoopNum=LoopNum-1;
                heJiuNum1_lbl.text = Global.GetTip("HEJIU_1", LoopNum);
                ModelManager.Instance.Get<DuiJiuDangGeViewData>().Send_DrinkAddExp();
            }
            yield return null;
        }
    }

    public void StopPanel()
    {
        // Only the type 1 panel reacts here; the type 0 panel is closed by ClickItem instead.
        if (panelType == 1)
        {
            if (coroutineTmp != null)
            {
                StopCoroutine(coroutineTmp);
            }

            ModelManager.Instance.Get<DuiJiuDangGeViewData>().Send_CancelDrink();

            if (DisplayMap.mTarget.mPlayer3DRenderComponent != null)
            {
                DisplayMap.mTarget.mPlayer3DRenderComponent.Drink(false);
            }

            UIManager.GetInstance().Close("bonfiretwopanel");
        }

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void ClickItem(GameObject go)
    {
        if (panelType == 0)
        {
            if (DisplayMap.mTarget.IsOnMount())
            {
                DisplayMap.mTarget.DownMount3D();
            }

            if (DisplayMap.mTarget.mPlayer3DRenderComponent != null)
            {
                DisplayMap.mTarget.mPlayer3DRenderComponent.Drink(true);
            }

            ModelManager.Instance.Get<DuiJiuDangGeViewData>().Send_Drink(panelData.barType);
            UIManager.GetInstance().Close("bonfiretwopanel");
        }
    }
}

/// <summary>
/// Carries the panel type, the wine item id used for the icon and the drink request, and the round
/// count for the type 1 countdown.
/// </summary>
public class BarData
{
   
    public int panelType;  //喝酒类型   0:从bag直接喝的低品级酒  1:合成的喝的高品级酒

    public int barType;

    public int barNum;

    public BarData()
    {

    }
    public BarData(int _panelType, int _barType,int _barNum)
    {
        panelType = _panelType;
        barType = _barType;
        barNum = _barNum;
    }
}
