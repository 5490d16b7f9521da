/*
 * Shows the items from a treasure hunt draw and reveals them one at a time. InitInfo restarts the
 * CreateItem coroutine with the reward list, picks the button caption from the draw type and shows
 * owned versus required cost. CreateItem lays out pooled item views while hidden, then reveals
 * each with a shake, and only then sets canClose and activates dragon_go. Awake fetches mGrid,
 * which CreateItem needs. The find button sends "TreasureHunt_Again" and closes the panel, and the
 * confirm button only closes it.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using AllaNor;

public class TreasureHuntGetItemPanelView : CustomBehavior {
    public UILabel findOne_lbl;
    public GameObject obj_go;
    public GameObject dragon_go;
    public UILabel findPrice_lbl;
    public UISprite priceIcon_spr;
    public GameObject find_go;
    public GameObject ten_go;
    public UILabel tenFindPrice_lbl;
    public UISprite tenPriceIcon_spr;
    public GameObject tenFind_go;
    public GameObject sure_go;
    public UIScrollView item_sv;
    public Transform item_tf;
    public UISprite effect_spr;

    private List<PubItemView> itemList = new List<PubItemView>();
    private Coroutine mCoroutine;
    private bool canClose;

    System.Action Fun;
    UIGrid mGrid;
    private int findType;

    public void InitInfo(int type, List<int[]> arrList, int priceId, int priceNum) {
        // A second call during the animation would otherwise leave two coroutines driving the same
        // pooled views.
        if (mCoroutine != null) {
            StopCoroutine(mCoroutine);
        }
        mCoroutine = StartCoroutine(CreateItem(arrList));
        findType = type;
        // Type 1 gets the single-draw caption; every other value gets the ten-draw caption.
        if (findType == 1) {
            findOne_lbl.text = Global.GetTip("TreasureHunt_btn1");
        } else {
            findOne_lbl.text = Global.GetTip("TreasureHunt_btn10");
        }
        SetPrice(priceId, priceNum);
    }

    private void SetPrice(int id, int num) {
        DynamicIconAtlasManager._instance.SetSprite(id.ToString(), priceIcon_spr);
        // The label reads held count over cost, so holding 3 with a cost of 10 shows "3/10".
        int myNum = InterMsg.InterItemDef.GetItemNum(id);
        findPrice_lbl.text = StringHelper.BuildString(myNum, "/", num);
    }

    private IEnumerator CreateItem(List<int[]> arrList) {
        canClose = false;
        dragon_go.SetActive(canClose);

        yield return WaitForSecondsCache.WaitForSeconds_03;

        // With more than ten rewards, the grid and scroll content anchor at the top so the list
        // starts at its first row; ten or fewer are centered.
        if (arrList.Count > 10) {
            mGrid.pivot = UIWidget.Pivot.Top;
            item_sv.contentPivot = UIWidget.Pivot.Top;
        } else {
            mGrid.pivot = UIWidget.Pivot.Center;
            item_sv.contentPivot = UIWidget.Pivot.Center;
        }
        for (int i = arrList.Count; i < itemList.Count; i++) {
            itemList[i].gameObject.AFHide();
        }
        bool resetMove = true;
        for (int i = 0; i < arrList.Count; i++) {
            UtilItemParam p = new UtilItemParam();
            p.mParent = mGrid.transform;
            // Element 0 is the item type and element 1 the amount, so each array needs at least
            // two elements.
            p.mTypeID = arrList[i][0];
            p.mZipNum = arrList[i][1];
            // Views are pooled by index: existing ones are reshown and rebuilt, new ones are
            // created only past the pool's end. Views beyond arrList.Count are hidden.
            if (i < itemList.Count) {
                PubItemView view = itemList[i];
                view.gameObject.AFShow();
                view.Create(p);
            } else {
                PubItemView view = Global.uiMsgReceive.CreatPubItem(p);
                itemList.Add(view);
            }

            GameObject go = itemList[i].gameObject;
            // Each view is laid out and then hidden at once, so the grid holds its final layout
            // before any item is revealed.
            mGrid.Reposition();
            if (resetMove) {
                resetMove = false;
                // The scroll position is reset only once, after the first item has been placed.
                item_sv.ResetPosition();
            }
            go.AFHide();
        }

        // The reveal waits between items, so it takes longer as the list grows.
        for (int i = 0; i < arrList.Count; i++) {
            itemList[i].gameObject.AFShow();
            Global.DoShake(itemList[i].gameObject);
            yield return WaitForSecondsCache.WaitForSeconds_01;
        }

        yield return WaitForSecondsCache.WaitForSeconds_03;

        canClose = true;
        dragon_go.SetActive(canClose);
    }

    private void OnClickClose() {
        UIManager.GetInstance().Close("treasurehuntgetitempanel");
    }

    void AddUIListeners() {
        UIEventListener.Get(find_go).onClick = FindClick;
        UIEventListener.Get(tenFind_go).onClick = TenFindClick;
        UIEventListener.Get(sure_go).onClick = SureClick;
    }


    void AddListeners() {
    }

    void RemoveListeners() {
    }

    void Awake() {
        AddUIListeners();
        AddListeners();
        // mGrid comes from item_tf, which must carry a UIGrid component.
        mGrid = item_tf.GetComponent<UIGrid>();
    }

    void OnDestroy() {
        RemoveListeners();
    }

    public void FindClick(GameObject go) {
        // The message carries no payload and the panel closes right after.
        MsgDispatch.SendMsg("TreasureHunt_Again", null, false);
        PlaySound();
        OnClickClose();
    }

    public void TenFindClick(GameObject go) {
    }

    public void SureClick(GameObject go) {
        PlaySound();
        OnClickClose();
    }

    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
