/*
 * Refresh panel for one bead: it lays out one item per quality, spins an arrow to the bead's
 * current quality, then offers two refresh modes with shown costs and a close. SetIcon creates or
 * reuses the items under item_tf and must run before SetInfo, which fills each item's attribute
 * text and starts the arrow tween; EndAnim then shows the costs, flashes the matching item and
 * clears isPlaying. While isPlaying is true both refresh buttons only show a tip. Closing moves
 * the panel off screen, resets the arrow and broadcasts the bead view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using DataLibrary;
using DG.Tweening;



public class godBeastRfreshPanelView : CustomBehavior
{
    /// <summary>
    /// True from SetInfo until the arrow tween completes; if no item matches the quality no tween
    /// runs and it stays true.
    /// </summary>
    bool isPlaying = true;
    int mKey;

    public GameObject beastBeadItem_pref;

    List<beastBeadItemView> itemList = new List<beastBeadItemView>();

    public GameObject type1Btn_go;
    public GameObject type2Btn_go;
    public UIGrid btn_grid;

    public GameObject mask_go;

    public UISprite eff_spr;

    public Transform item_tf;

    public Transform arrow_tf;

    public UILabel typePrice_lbl;
    public UISprite typeIcon_spr;
    public GameObject type1_go;
    public GameObject type1Rp_go;

    public UILabel type2Price_lbl;
    public UISprite type2Icon_spr;
    public GameObject type2_go;
    public GameObject type2Rp_go;

    public GameObject save_go;

    int stageLoopCount = 3;
    float stageDuration = 1.25f;

    /// <summary>
    /// Slot 0 is the first refresh mode and slot 1 the second, filled in Awake.
    /// </summary>
    UILabel[] priceArr = new UILabel[2];
    UISprite[] priceIconArr = new UISprite[2];


    void SetRefreshUI(string str)
    {
        // Quality 5 hides both refresh buttons; the grid is repositioned after the toggle.
        if (Info.quality == 5)
        {
            type1Btn_go.SetActive(false);
            type2Btn_go.SetActive(false);
        }
        else
        {
            type1Btn_go.SetActive(true);
            type2Btn_go.SetActive(true);
        }
            

        btn_grid.Reposition();

        // Each '|' entry is "sprite;price" for one mode; only two slots exist, so a third entry
        // would index past the arrays.
        var strs = str.Split('|');
            
        for(int i=0;i< strs.Length;i++)
        {
            var _strs = strs[i].Split(';');

            priceIconArr[i].spriteName = _strs[0];
            priceArr[i].text = _strs[1];
        }
    }

    public void SetIcon(string str)
    {
        for (int i = 0; i < item_tf.childCount; ++i)
        {
            beastBeadItemView view;

            if (i < itemList.Count)
            {
                view = itemList[i];
            }
            else
            {
                // Items are created only for children beyond the current list, so repeat calls
                // reuse them; each creation also loads a numbered effect into eff_spr, and child i
                // gets quality i + 1.
                view = Global.AddWidget<beastBeadItemView>(item_tf.GetChild(i), beastBeadItem_pref);
                Global.LoadEffect(StringHelper.BuildString("shengshou_zhuzi_effect", (i+1).ToString()), eff_spr);
                itemList.Add(view);
            }

            view.SetIcon(str, i + 1);
        }
    }

    godBeastDB dB;

    GodBeast.PosInfo Info;

    godBeadItemView view;

    int index;
    public void SetInfo(GodBeast.PosInfo info,int key,godBeadItemView _view)
    {
        view = _view;
        Info = info;
        mKey = key;
        dB = JsonDB.Get_godBeastDB(key);

        isPlaying = true;

        for(int i=0;i<itemList.Count;i++)
        {
            itemList[i].SetInfo(dB);
            if(itemList[i].GetQuality() == info.quality)
            {
                index = i;
                // Five slots sit 72 degrees apart: for i 2, f is 144 and the target z is
                // -(360*3+144) = -1224, so the arrow makes three full turns plus 144 degrees in
                // 1.25 seconds.
                var f = (float)i * 360 / 5;
                var shift = new Vector3(0, 0, -(360f * stageLoopCount+f));

                arrow_tf.DOLocalRotate(shift, stageDuration, RotateMode.FastBeyond360).SetEase(Ease.OutSine).OnComplete(EndAnim);
            }
        }
    }

    void EndAnim()
    {
        if (dB != null)
        {
            SetRefreshUI(dB._refresh_cost);   
            itemList[index].ShowRefreshEff();
        }    
      
        isPlaying = false;
    }

    void OnClickClose()
    {
        // Hides by moving the panel to x 5000 rather than deactivating it.
        TransformExpand.AFSetX(this.transform, 5000);

        arrow_tf.localEulerAngles = UnityEngine.Vector3.zero;

        MsgDispatch.SendMsg("Beast_ClickCloseRefresh",view,true);
    }


    void AddUIListeners()
    {
        UIEventListener.Get(mask_go).onClick = MaskClick;
        UIEventListener.Get(type1_go).onClick = Type1Click;
        UIEventListener.Get(type2_go).onClick = Type2Click;
        UIEventListener.Get(save_go).onClick = SaveClick;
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

        priceArr[0] = typePrice_lbl;
        priceArr[1] = type2Price_lbl;
        priceIconArr[0] = typeIcon_spr;
        priceIconArr[1] = type2Icon_spr;
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void MaskClick(GameObject go)
    {
        OnClickClose();
        PlaySound();
    }

    public void Type1Click(GameObject go)
    {
        PlaySound();

        if(isPlaying)
        {
            Global.Alert(Global.GetTip("Godbead_Refreshing"));
        }
        else
        {
            ModelManager.Instance.Get<GodBeastSystemViewData>().Send_RefreshBead(mKey, 1);
        }
        
    }

    public void Type2Click(GameObject go)
    {
        PlaySound();

        if (isPlaying)
        {
            Global.Alert(Global.GetTip("Godbead_Refreshing"));
        }
        else
        {
            ModelManager.Instance.Get<GodBeastSystemViewData>().Send_RefreshBead(mKey, 2);
        }
    }

    public void SaveClick(GameObject go)
    {
        OnClickClose();
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
