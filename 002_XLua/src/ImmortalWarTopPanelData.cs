/*
 * Shows a cross-server fight HUD: kill, assist and total labels, a grid of top items that grows on
 * demand, and a two-picture tip banner. AddTip queues tips, and Update dequeues one whenever
 * isShowing is false. ShowTip sets that flag, and its Countdown coroutine clears it, so tips
 * appear one at a time. DownDragClick toggles the down panel, which stays closed while the waiting
 * flag is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ImmortalWarTopPanelData : MonoBehaviour
{
    public GameObject tip_go;
    public Transform informparent_tf;
    public UISprite left_spr;
    public UISprite right_spr;

    public GameObject down_go;
    public UILabel despl_lbl;
    public UIGrid itemGrid_grid;
    public UILabel shalabel_lbl;
    public UILabel zhulabel_lbl;
    public UILabel zonglabel_lbl;
    public UIButton downDrag_btn;
    public Transform downDrag_tf;

    public GameObject immortalWarTopItem_pref;
    /// <summary>
    /// Items are reused across InitItem calls; the list only grows, and extra items are hidden.
    /// </summary>
    private List<ImmortalWarTopItemData> topItemList;

    private Queue<FuBenDisplayInfo.DisPlayPicTips> topQueue;
    private bool isShowing;

    /// <summary>
    /// Starts true, so the down panel cannot open until SetWaitingState(false) is called.
    /// </summary>
    private bool isWaiting = true;

    private Coroutine countdown;

    public ImmortalWarTopPanelData()
    {
        topItemList = new List<ImmortalWarTopItemData>();
        topQueue = new Queue<FuBenDisplayInfo.DisPlayPicTips>();
    }

    void Update()
    {
        if (topQueue.Count > 0 && !isShowing)
        {
            ShowTip(topQueue.Dequeue());
        }
    }

    /// <summary>
    /// Creates only the missing items: with 3 existing and needCount 5, two are added.
    /// </summary>
    public void CheckItem(int needCount)
    {
        for (int i = topItemList.Count; i < needCount; i++)
        {
            ImmortalWarTopItemData _pref = Global.AddWidget<ImmortalWarTopItemData>(itemGrid_grid.transform, immortalWarTopItem_pref);
            topItemList.Add(_pref);
        }
        itemGrid_grid.repositionNow = true;
    }

    public void SetWaitingState(bool state)
    {
        isWaiting = state;
    }

    public void InitItem(FuBenDisplayInfo.TopScoreAwardInfo award)
    {
        CheckItem(award.lisPanel.Count);

        for (int i = 0; i < award.lisPanel.Count; i++)
        {
            topItemList[i].gameObject.AFShow();
            topItemList[i].Init(award.lisPanel[i]);
        }

        for (int j = award.lisPanel.Count; j < topItemList.Count; j++)
        {
            topItemList[j].gameObject.AFHide();
        }
    }

    public void InitTopScore(FuBenDisplayInfo.TopScoreInfo info)
    {
        // Each label changes only when its Specified flag is set; otherwise it keeps its previous
        // text.
        if (info.nKillSpecified)
            shalabel_lbl.text = info.nKill.ToString();
        if (info.nAssisantSpecified)
            zhulabel_lbl.text = info.nAssisant.ToString();
        if (info.nSumSpecified)
            zonglabel_lbl.text = info.nSum.ToString();
    }

    private void ChangeDownPanelState()
    {
        // Opening sends Lua message 300 and turns the arrow 180 degrees; closing resets the arrow.
        if (isWaiting || down_go.activeSelf)
        {
            downDrag_tf.localEulerAngles = Vector3.zero;
            down_go.AFHide();
        }
        else
        {
            Global.mInterClient.LuaMsg("crossfightwar", 300, "");
            downDrag_tf.localEulerAngles = new Vector3(0, 0, 180);
            down_go.AFShow();
        }
    }

    public void AddTip(FuBenDisplayInfo.DisPlayPicTips tips)
    {
        topQueue.Enqueue(tips);
    }

    public void ShowTip(FuBenDisplayInfo.DisPlayPicTips tips)
    {
        // A tip with fewer than two picture names is dropped without setting isShowing, so Update
        // takes the next queued tip on the following frame.
        if (tips.tabPicName.Count > 1)
        {
            isShowing = true;
            left_spr.spriteName = tips.tabPicName[0];
            right_spr.spriteName = tips.tabPicName[1];
            left_spr.MakePixelPerfect();
            right_spr.MakePixelPerfect();

            informparent_tf.localPosition = new Vector3(GetX(left_spr.width, right_spr.width), 0f);
            if (countdown != null) StopCoroutine(countdown);
            countdown = StartCoroutine(Countdown(5));
        }
    }

    private IEnumerator Countdown(int time)
    {
        tip_go.AFShow();
        // The post-decrement loops for 5, 4, 3, 2, 1 and 0, giving six waits on WaitForSeconds_1
        // before the banner hides.
        while (time-- >= 0)
            yield return WaitForSecondsCache.WaitForSeconds_1;
        tip_go.AFHide();
        isShowing = false;
    }

    private float GetX(int leftWidth, int rightWidth)
    {
        // Offsets the pair from its midpoint by the left width plus 4. For example, left 100 and
        // right 60 gives -80 + 100 + 4 = 24.
        return -1f * (leftWidth + rightWidth) / 2 + leftWidth + 4;
    }

    public void DownDragClick()
    {
        ChangeDownPanelState();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
