/*
 * Shows one draw entry built from a JhTrainInfo. SetInfo looks up its card_jhTrain row by Info.tp,
 * fills the single and multi cost displays, and then SetCountDown decides between the free state
 * and a running cooldown. The IsFree property switches the single button between its free look and
 * its priced look, and CountDown flips it to free when the cooldown expires. Both buttons send
 * Send_CardTravelPlay with Info.tp and either 1 or 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;      // 用这个命名空间生成的协议类，用来发送协议
using DataLibrary;

public class cardPlayItemView : MonoBehaviour
{
    // 数据源
    [HideInInspector] public CardSystem.JhTrainInfo Info;
    private card_jhTrainDB DB;
    /// <summary>
    /// Handle of the running CountDown coroutine, kept so SetCountDown can stop it.
    /// </summary>
    private Coroutine co;
    /// <summary>
    /// Seconds left on the free cooldown, seeded from Info.freeCD in SetInfo.
    /// </summary>
    private int timer;

    private bool isFree;
    private bool IsFree
    {
        get
        {
            return this.isFree;
        }
        set
        {
            this.isFree = value;
            // Acts only when buy1_1Rp_go's active state differs from the new value, so setting the
            // same value again leaves the labels alone.
            if (buy1_1Rp_go.activeSelf != isFree)
            {
                count_lbl.gameObject.SetActive(isFree);
                buy1_1Rp_go.SetActive(isFree);
                buy1_1Price_lbl.gameObject.SetActive(!isFree);

                if (isFree)
                {
                    buy1_1_lbl.text = Global.GetTip("S_S_U_P_3");
                    buy1_1Time_lbl.text = "";
                }
                else
                    buy1_1_lbl.text = Global.GetTip("P&C_T_P&2");
            }
        }
    }

    #region AutoGenerateScript
    public UILabel count_lbl;
    public UITexture buy1_5_tex;
    public UISprite buy1_5_spr;
    public UILabel buy1_1Price_lbl;
    public UITexture buy1_1_tex;
    public UISprite buy1_1_spr;
    public GameObject buy1_5_go;
    public UILabel buy1_5_lbl;
    public GameObject buy1_5Rp_go;
    public GameObject buy1_1_go;
    public UILabel buy1_1_lbl;
    public GameObject buy1_1Rp_go;
    public UILabel buy1_5Price_lbl;
    public UILabel buy1_1Time_lbl;
    #endregion

    /// <summary>
    /// Decrements timer once per second and shows it formatted. When timer reaches 0 it switches to
    /// free, and the loop ends once timer falls below 0; a freeCD of 3 shows 3, 2, 1, 0 over about
    /// four seconds.
    /// </summary>
    IEnumerator CountDown()
    {
        while (timer >= 0)
        {
            if (timer <= 0)
            {
                buy1_1Time_lbl.text = "";
                IsFree = true;
                yield return null;
            }
            var time = TimeFormatHelper.Second2Display(timer, true, true, true);
            buy1_1Time_lbl.text = Global.GetTip("U_P_D_11747", "", time, "");
            yield return WaitForSecondsCache.WaitForSeconds_1;
            timer--;
        }
        yield break;
    }

	/// <summary>
	/// str holds an icon name and an amount separated by ';'. The atlas sprite is used when the
	/// name exists in spr's atlas. Otherwise the icon is loaded as a texture from the goods icon
	/// path and the sprite is hidden. The amount goes to lbl.
	/// </summary>
	private void SetPrice(string str, UISprite spr, UITexture tex, UILabel lbl)
	{
		var strs = str.Split(';');
		spr.spriteName = strs[0];

		if (spr.GetAtlasSprite() != null)
		{
            tex.gameObject.AFHide();
            spr.gameObject.AFShow();
        }
		else
		{
			UITextureManager.Instance.ClearTexture(tex);
			UITextureParam param = new UITextureParam(tex.gameObject);
			param.texturePath = AssetsManager.data_GoodIconPath + strs[0];
			param.texture = tex;
			UITextureManager.Instance.LoadTexture(param, true);
            spr.gameObject.AFHide();
            tex.gameObject.AFShow();
		}
        lbl.text = strs[1];
	}

    // 设置倒计时
    private void SetCountDown()
    {
        // A countdown only runs while free draws remain; any earlier coroutine is stopped so two
        // never decrement timer together, and with none left its label is cleared.
        if (Info.remainFreeNum > 0)
        {
            // A cooldown of zero or less means a free draw is available now, so no coroutine is
            // started.
            if (Info.freeCD <= 0)
            {
                IsFree = true;
                buy1_1Time_lbl.text = "";
            }
            else
            {
                IsFree = false;
                if (co != null)
                    StopCoroutine(co);
                co = StartCoroutine(CountDown());

            }
        }
        else
        {
            if (co != null)
            {
                StopCoroutine(co);
                co = null;
            }
            buy1_1Time_lbl.text = "";
            IsFree = false;
        }
    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    #region UI组件事件监听
    private void AddUIListeners()
    {
        UIEventListener.Get(buy1_5_go).onClick = Buy1_5Click;
        UIEventListener.Get(buy1_1_go).onClick = Buy1_1Click;
    }
    #endregion

    #region 消息注册监听
    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    #endregion 

    // 设置数据源
    public void SetInfo(CardSystem.JhTrainInfo info)
    {
        // count_lbl shows only when the cooldown is over and free draws remain. A missing table
        // row is logged and leaves the price displays unchanged.
        Info = info;

        DB = JsonDB.Get_card_jhTrainDB(Info.tp);
        timer = Info.freeCD;

        count_lbl.gameObject.SetActive(Info.freeCD == 0 && Info.remainFreeNum > 0);
        count_lbl.text = Global.GetTip("P&B_F_P&1", Info.remainFreeNum);

        if (DB != null)
        {
            SetPrice(DB._single_cost_item, buy1_1_spr, buy1_1_tex, buy1_1Price_lbl);
            SetPrice(DB._mul_cost_item, buy1_5_spr, buy1_5_tex, buy1_5Price_lbl);
        }
        else
        {
            LoggerHelper.Info("card_jhTrain不存在key   " + info.tp);
        }
        SetCountDown();
    }

    #region 按钮回调
    public void Buy1_5Click(GameObject go){
        PlaySound();

        // The multi-cost button sends 2 and the single-cost one sends 1 as the second argument.
        ModelManager.Instance.Get<CardSystemViewData>().Send_CardTravelPlay(Info.tp, 2);
    }

    public void Buy1_1Click(GameObject go)
    {
        PlaySound();

        ModelManager.Instance.Get<CardSystemViewData>().Send_CardTravelPlay(Info.tp, 1);
    }
    #endregion

    #region 其他方法
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion 
}
