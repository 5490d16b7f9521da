/*
 * Shows the result of a card draw: a list of card item ids is laid out into fixed slot transforms,
 * optionally after a draw effect plays, and then the buttons and countdown label are revealed. The
 * two public SetInfo overloads are the entry points. The fusion overload shows one card with only
 * a close button. The lottery overload also prices the redraw, sets up the free-redraw countdown
 * and stores the OnClickAgain callback that resends the draw request. Item views and loaded
 * effects are cached in itemList and effDic and reused on later calls, and running coroutines are
 * stopped before new ones start.
 */
using System.Collections;
using System.Collections.Generic;
using CardSystem;
using DataLibrary;
using UnityEngine;
using AllaNor;

public class GetTheCardPanelView : CustomBehavior
{
    /// <summary>
    /// Views indexed like itemParentArr, so entry i always sits under slot i; grown on demand and
    /// reused across draws.
    /// </summary>
    private List<CardBagItemView> itemList = new List<CardBagItemView>();
    public Transform[] itemParentArr;
    public GameObject CardBagItem_pref;
    public delegate void AgainCallBack();
    public AgainCallBack OnClickAgain;
    /// <summary>
    /// Shared id buffer, cleared and refilled by each SetInfo before it is passed to StartShow.
    /// </summary>
    private List<int> listId = new List<int>();
    /// <summary>
    /// Seconds left on the free-redraw cooldown, seeded from freeCD and counted down once per
    /// second by CountDown.
    /// </summary>
    private int timer;
    private Coroutine co;
    private Coroutine showCo;
    private Coroutine animTime;

    ParticleEffectControl eff;
    /// <summary>
    /// Keyed by effect name; a hit skips loading and just replays the cached object.
    /// </summary>
    private Dictionary<string, GameObject> effDic = new Dictionary<string, GameObject>();  //特效池

    private bool isFree;

    /// <summary>
    /// The setter compares against rp_go.activeSelf, not the old isFree, so the label text is only
    /// rewritten when the red point actually toggles.
    /// </summary>
    private bool IsFree
    {
        get
        {
            return isFree;
        }

        set
        {
            isFree = value;
            if (rp_go.activeSelf != isFree)
            {
                rp_go.SetActive(isFree);
                if (isFree)
                {
                    again_lbl.text = Global.GetTip("S_S_U_P_3");// "S_S_U_P_3"="免费重抽",
                }
                else
                {
                    again_lbl.text = Global.GetTip("P&G_T_C_P&2");// "P&G_T_C_P&2"="再次抽取"
                }
            }
        }
    }


    #region 成员
    public GameObject btnGo_go;
    public GameObject close_go;
    
    public UITexture title_tex;
    public Transform item_tf;
    public Transform effect_tf;

    public GameObject sure_go;
    public UILabel sure_lbl;

    public UILabel price_lbl;
    public UITexture priceIcon_tex;
    public UISprite priceIcon_spr;
    public GameObject again_go;
    public UILabel again_lbl;
    public GameObject rp_go;
    public UILabel countdown_lbl;

    #endregion


    #region 界面

    /// <summary>
    /// Type 1 (lottery) shows confirm and redraw and hides close; any other value does the reverse.
    /// </summary>
    private void SetUI(int type)
    {
        if (type == 1)
        {
            GameObjectExpand.AFShow(sure_go);
            GameObjectExpand.AFShow(again_go);
            GameObjectExpand.AFHide(close_go);
        }
        else
        {
            GameObjectExpand.AFHide(sure_go);
            GameObjectExpand.AFHide(again_go);
            GameObjectExpand.AFShow(close_go);
        }
    }
    #endregion

    /// <summary>
    /// With timer = 2 the label shows 2 and then 1, one second apart; at 0 it clears the label,
    /// sets IsFree, waits one frame, and timer becomes -1, which ends the loop.
    /// </summary>
    private IEnumerator CountDown()
    {
        IsFree = false;
        while (timer >= 0)
        {
            if (timer <= 0)
            {
                countdown_lbl.text = "";
                IsFree = true;
                yield return null;
            }
            else
            {
                string timeStr = TimeFormatHelper.Second2Display(timer, true, true, true);
                countdown_lbl.text = Global.GetTip("U_P_D_11747", "", timeStr, "");
                yield return WaitForSecondsCache.WaitForSeconds_1;
            }
            timer--;
        }
    }

    IEnumerator ShowAnimTime()
    {
        float time = 0;
        // Takes the longest duration among the effect's particle systems as the total animation
        // time.
        for (int i = 0; i < eff.MyParticleEffects.Length; i++)
        {
            var par = eff.MyParticleEffects[i];
            if (par._particleSystem.duration > time)
            {
                time = par._particleSystem.duration;
            }
        }

        while (time > 0)
        {
            time -= Time.deltaTime;
            if (time <= 0)
            {
                GameObjectExpand.AFShow(btnGo_go);
                GameObjectExpand.AFShow(countdown_lbl.gameObject);
            }
        }
        yield return null;
    }

    /// <summary>
    /// A single draw uses one effect and a multi draw the other; callBack runs once the effect is
    /// shown, either at once from the cache or after the load completes.
    /// </summary>
    void CreatEffect(bool isSingle, System.Action callBack = null)
    {
        UIEffectParam effect = new UIEffectParam();
        if (isSingle)
        {
            effect.effectName = "chouka_q_effect";
        }
        else
        {
            effect.effectName = "chouka_qd_effect";
        }

        if (effDic.ContainsKey(effect.effectName))
        {
            GameObjectExpand.AFHideShow(effDic[effect.effectName]);
            if (callBack != null)
                callBack();
            return;
        }
        effect.parentTf = effect_tf;
        effect.uiCenterSprite = effect_tf.GetComponent<UISprite>();
        //加载完成后 事件方法
        effect.loadDoneAction = (GameObject go) =>
        {
            // Guards against adding the same key twice if the effect was requested again before
            // the first load finished.
            if (!effDic.ContainsKey(effect.effectName))
                effDic.Add(effect.effectName, go);

            if (callBack != null)
                callBack();
        };
        UIEffectManager.Instance.LoadUIEffect(effect, GarteRel.StaticData.SourceLoderType.EFECT);
    }

    private void LoadEffectDone(GameObject go)
    {
        // If a copy is already parented here, the new one is discarded and the existing first
        // child is shown instead.
        if (effect_tf.childCount > 1)
        {
            Object.Destroy(go);
            GameObjectExpand.AFShow(effect_tf.GetChild(0).gameObject);
            return;
        }

        TransformExpand.AFSetScaleAll(go.transform, 1);
        TransformExpand.AFSetY(go.transform, 0);
    }

    #region 经过 开启模块后
    /// <summary>
    /// Buttons and all slots are hidden first so nothing shows while the effect plays. When
    /// GetGouAnimState is set, the effect and delay are skipped and the cards appear at once.
    /// </summary>
    private void StartShow(List<int> idList)
    {
        GameObjectExpand.AFHide(btnGo_go);
        GameObjectExpand.AFHide(countdown_lbl.gameObject);
        // Stops a pending ShowItem from an earlier draw, so CreatItem does not run twice.
        if (showCo != null)
        {
            StopCoroutine(showCo);
        }
        for (int i = 0; i < itemParentArr.Length; i++)
        {
            GameObjectExpand.AFHide(itemParentArr[i].gameObject);
        }

        if (!ModelManager.Instance.Get<CardSystemViewData>().GetGouAnimState)
        {

            CreatEffect(idList.Count == 1, () => {
                showCo = StartCoroutine(ShowItem(idList));
                    });
        }
        else
        {
            CreatItem(idList);
        }


    }

    IEnumerator ShowItem(List<int> idList)
    {
        yield return WaitForSecondsCache.WaitForSeconds_24;
        CreatItem(idList);
    }

    /// <summary>
    /// Ids beyond the slot count are ignored, and slots beyond the id count are hidden. With 3
    /// slots and 1 id, slot 0 is filled and slots 1 and 2 are hidden.
    /// </summary>
    private void CreatItem(List<int> idList)
    {
        for (int i = 0; i < itemParentArr.Length; i++)
        {
            if (i < idList.Count)
            {
                GameObjectExpand.AFShow(itemParentArr[i].gameObject);
                card_itemDB itemDB = JsonDB.Get_card_itemDB(idList[i]);
                // Reuse works because new views are only added when i equals itemList.Count, which
                // keeps the list in slot order.
                if (i < itemList.Count)
                {
                    //出现过
                    itemList[i].SetInfo(itemDB, true);
                }
                else
                {
                    //第一次出现
                    CardBagItemView item = Global.AddWidget<CardBagItemView>(itemParentArr[i], CardBagItem_pref);
                    item.SetInfo(itemDB, true);
                    itemList.Add(item);
                    // Turning off the background collider stops NGUI from delivering clicks to the
                    // card.
                    item.quailtyBg_spr.GetComponent<BoxCollider>().enabled = false;
                    GameObjectExpand.AFShow(itemParentArr[i].gameObject);
                }
            }
            else
            {
                GameObjectExpand.AFHide(itemParentArr[i].gameObject);
            }
        }

        GameObjectExpand.AFShow(btnGo_go);
        GameObjectExpand.AFShow(countdown_lbl.gameObject);
    }
    #endregion


    #region 
    /// <summary>
    /// Listeners are bound once here; SetInfo only swaps the OnClickAgain target.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
    }


    private void AddUIListeners()
    {
        UIEventListener.Get(sure_go).onClick = SureClick;
        UIEventListener.Get(again_go).onClick = AgainClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }
    #endregion

    #region 公共方法
    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }
    #endregion

    #region 逻辑数据
    /// <summary>
    /// 单抽
    /// </summary>
    public void SetInfo(CardSystem.s_c_card_fusion info)
    {
        listId.Clear();
        listId.Add(info.cardItemId);
        StartShow(listId);
        SetUI(0);
    }

    /// <summary>
    /// 单抽 列表 多抽
    /// </summary>
    public void SetInfo(CardSystem.s_c_card_jhTrain_lottery info, AgainCallBack callback = null)
    {
        // Set before CountDown may start, since the coroutine reads and decrements this field.
        timer = info.newInfo.freeCD;
        var tpdb = JsonDB.Get_card_jhTrainDB(info.newInfo.tp);
        string[] priceList;
        // subTp 1 uses the single-draw cost string and any other value the multi-draw one; the
        // string must hold at least two ';'-separated parts for the indexing below.
        if (info.subTp == 1)
        {
            priceList = tpdb._single_cost_item.Split(';');
        }
        else
        {
            priceList = tpdb._mul_cost_item.Split(';');
        }
        Global.SetPrice(priceList[0], priceList[1], priceIcon_spr, priceIcon_tex, price_lbl);

        listId.Clear();
        for (int i = 0; i < info.cardItemList.Count; i++)
        {
            listId.Add(info.cardItemList[i].itemId);
        }
        StartShow(listId);

        SetUI(1);
        //倒计时
        if (info.subTp == 1)
        {
            // A free redraw is offered only for single draws with free uses left. A cooldown of
            // zero or less makes it free now; otherwise the countdown is restarted.
            if (info.newInfo.remainFreeNum > 0)
            {
                if (info.newInfo.freeCD <= 0)
                {
                    IsFree = true;
                }
                else
                {
                    IsFree = false;
                    if (co != null)
                    {
                        StopCoroutine(co);
                    }
                    co = StartCoroutine(CountDown());
                }
            }
            else
            {
                // No free uses left: any running countdown is stopped and its label cleared.
                if (co != null)
                {
                    StopCoroutine(co);
                }
                countdown_lbl.text = "";
                IsFree = false;
            }
        }
        else
        {
            IsFree = false;
            countdown_lbl.text = "";
            if (co != null)
            {
                StopCoroutine(co);
            }
        }

        // Captures info, so every redraw click resends the same tp and subTp.
        OnClickAgain = () =>
        {
            ModelManager.Instance.Get<CardSystemViewData>().Send_CardTravelPlay(info.newInfo.tp,info.subTp);
        };
    }

    #endregion

    /// <summary>
    /// Close and confirm send the same message, leaving the actual closing to its listener.
    /// </summary>
    public void CloseClick(GameObject go)
    {
        PlaySound();
        MsgDispatch.SendMsg("CardGetCardCloseBtn","");
    }

    public void SureClick(GameObject go)
    {
        PlaySound();
        MsgDispatch.SendMsg("CardGetCardCloseBtn", "");
    }
    /// <summary>
    /// Does nothing until a lottery SetInfo has assigned OnClickAgain; the fusion overload leaves
    /// it unchanged.
    /// </summary>
    public void AgainClick(GameObject go)
    {
        PlaySound();
        if (OnClickAgain != null)
        {
            OnClickAgain();
        }
    }

    public void PlaySound()
    {

        Global.OpenCloseSound();
    }
}
