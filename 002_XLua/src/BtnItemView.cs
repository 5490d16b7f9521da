/*
 * A clickable list button: Awake stores the label's starting color and hooks the background click,
 * SetUI supplies the callback, text and optional label colors, and the owner calls OnSelectUI or
 * OnUnSelectUI to tint it. Clicks run the callback, then a sound.
 */
using System;
using UnityEngine;
using ObnoRio;

public class BtnItemView : MonoBehaviour
{

    public GameObject redpoint_go;//红点
    public GameObject bg_go;
    public UILabel name_lbl;
    public UISprite bg_spr;
    string selectBgStr;
    string unSelectBgStr = "";
    Color selectLblCol;
    Color unSelectLblCol = Color.white;
    Color selectBgCol;
    Color unSelectBgCol = Color.white;

    /// <summary>
    /// Set by SetUI only when a non-default selected color is passed, and it decides whether
    /// selecting or unselecting also recolors the label.
    /// </summary>
    bool changeCol = false;

    System.Action OnClickBtn;

    public void SetUI(System.Action fun,string nameLbl, string unsStr, string sStr, Color unsCol = new Color(), Color sCol = new Color())
    {
        OnClickBtn = fun;
        selectBgStr = sStr;
        unSelectBgStr = unsStr;
        name_lbl.text = nameLbl;
        // A default Color (all zero) counts as not given, so the label keeps its current color.
        if (unsCol != new Color())
        {
            name_lbl.color = unsCol;
        }
        
        //名字和背景颜色改变标记
        changeCol = sCol != new Color();
        if (changeCol)
        {
            selectLblCol = sCol;
            unSelectLblCol = unsCol;
        }
        
    }

    public void SetName(string str)
    {
        name_lbl.text = str;
        name_lbl.color = unSelectLblCol;
    }

    public void OnUnSelectUI()
    {
        bg_spr.color = unSelectBgCol;

        if (changeCol)
        {
            name_lbl.color = unSelectLblCol;
        }

    }

    public void OnSelectUI()
    {
        bg_spr.color = selectBgCol;
        if (changeCol)
        {
            name_lbl.color = selectLblCol;
        }
    }

    void Awake()
    {
        // Both start as the label's prefab color, which SetName and unselect reuse unless SetUI
        // replaces them.
        selectLblCol = name_lbl.color;
        unSelectLblCol = name_lbl.color;
        selectBgCol = AFUtil.BuildColor(255,199,85,255);
        AddUIListeners();
    }

    void AddUIListeners()
    {
        UIEventListener.Get(bg_go).onClick = BgClick;
    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    public void BgClick(GameObject go)
    {
        // The sound below plays even when no callback was set.
        if (OnClickBtn != null)
        {
            OnClickBtn();
        }
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
