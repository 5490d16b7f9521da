/*
 * Shows four currency amounts of the main character in NGUI labels and turns a click on each
 * currency into an item tip, an item-source check or a panel open. The labels are filled once in
 * Start and then refreshed on message 175 or the "UpdateMoneyShow" message, and each refresh
 * touches only labels whose parent is active. Message listeners are registered in Awake and
 * removed in OnDestroy. Every click handler ends with the open/close sound.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class MoneyInfoView : MonoBehaviour
{

    public UILabel tongqian_lbl;
    public GameObject tongqian_go;
    public UISprite tongqianIcon_spr;

    public UILabel yinbi_lbl;
    public GameObject yinbi_go;
    public UISprite yinbiIcon_spr;

    public UILabel jintiao_lbl;
    public GameObject jintiao_go;
    public UISprite jintiaoIcon_spr;

    public UILabel yuanbao_lbl;
    public GameObject yuanbao_go;
    public UISprite yuanbaoIcon_spr;
    /// <summary>
    /// This is the message name registered with MsgDispatch for the UpdateMoneyShow handler.
    /// </summary>
    public const string updateMoneyShow = "UpdateMoneyShow";

    public void ClickSound()
    {
        // This makes the same call as PlaySound.
        Global.OpenCloseSound();
    }

    public void GoChongZhi()
    {
        // YuanbaoClick reaches this.
        SystemOpenUtil.OpenPanel(122901);
    }

    /// <summary>
    /// TongqianClick reaches this, and it ends by requesting the tip for item 19011.
    /// </summary>
    public void AddYinliang()
    {
        //查询是否有这个物品
        InterMsg.InterItemDef itemdef = null;

        // If 19011 is missing from mItemDesp2, the method logs and returns, and no tip is sent.
        if (InterClient.mItemDesp2.TryGetValue(19011, out itemdef))
        {
            //检测获取方式
            if (itemdef._DB._button_name.Contains("|"))
            {
                string[] get = itemdef._DB._button_name.Split('|');

                for (int i = 0; i < get.Length; i++)
                {
                    int getId = 0;

                    if (get[i].Contains("#"))
                    {
                        get[i] = get[i].Split('#')[0];
                    }

                    if (!int.TryParse(get[i], out getId))
                    {
                        LoggerHelper.Info("19011物品来源格式错误", null, true);
                    }
                }
            }
            else
            {
                int getId = 0;

                if (itemdef._DB._button_name.Contains("#"))
                {
                    // Unlike the '|' branch, the trimmed value is written back into the item's _DB
                    // record, so "101#3" becomes "101" for all later readers.
                    itemdef._DB._button_name = itemdef._DB._button_name.Split('#')[0];
                }

                if (!int.TryParse(itemdef._DB._button_name, out getId))
                {
                    LoggerHelper.Info("19011物品来源格式错误", null, true);
                }
            }

        }
        else
        {
            LoggerHelper.Info("不存在物品id：19011", null, true);
            return;
        }
        Dictionary<string, object> dicParams = new Dictionary<string, object>();

        dicParams.Add("typeid", 19011);

        // The item id travels in the dictionary under the key "typeid".
        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dicParams); // 物品查看tips消息
    }

    /// <summary>
    /// This runs the same checks as AddYinliang, for item 19009; JintiaoClick reaches it.
    /// </summary>
    public void AddYuanbao()
    {
        //查询是否有这个物品
        InterMsg.InterItemDef itemdef = null;

        if (InterClient.mItemDesp2.TryGetValue(19009, out itemdef))
        {
            //检测获取方式
            if (itemdef._DB._button_name.Contains("|"))
            {
                string[] get = itemdef._DB._button_name.Split('|');

                for (int i = 0; i < get.Length; i++)
                {
                    int getId = 0;

                    if (get[i].Contains("#"))
                    {
                        get[i] = get[i].Split('#')[0];
                    }

                    if (!int.TryParse(get[i], out getId))
                    {
                        LoggerHelper.Info("19009物品来源格式错误", null, true);
                    }
                }
            }
            else
            {
                int getId = 0;

                if (itemdef._DB._button_name.Contains("#"))
                {
                    // As in AddYinliang, the trimmed value is written back into the item's _DB
                    // record.
                    itemdef._DB._button_name = itemdef._DB._button_name.Split('#')[0];
                }

                if (!int.TryParse(itemdef._DB._button_name, out getId))
                {
                    LoggerHelper.Info("19009物品来源格式错误", null, true);
                }
            }

        }
        else
        {
            LoggerHelper.Info("不存在物品id：19009", null, true);
            return;
        }
        Dictionary<string, object> dicParams = new Dictionary<string, object>();

        dicParams.Add("typeid", 19009);

        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dicParams); // 物品查看tips消息
    }

    /// <summary>
    /// This handles message 175. The param is ignored, and values are read from
    /// Global.mInterClient.mMainCharacter. A label under an inactive parent keeps its old text
    /// until a later refresh finds it active.
    /// </summary>
    void GameMoneyChange(object param)
    {
        if (tongqian_lbl.transform.parent.gameObject.activeInHierarchy)
        {
            tongqian_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mGold).ToString();
        }
        if (yuanbao_lbl.transform.parent.gameObject.activeInHierarchy)
        {
            yuanbao_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamond).ToString();
        }
        if (jintiao_lbl.transform.parent.gameObject.activeInHierarchy)
        {
            jintiao_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamondBind).ToString();
        }
        if (yinbi_lbl.transform.parent.gameObject.activeInHierarchy)
        {
            yinbi_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mYinzi).ToString();
        }
    }


    /// <summary>
    /// This maps currencies to labels the same way as GameMoneyChange and OnStart.
    /// </summary>
    void UpdateMoneyShow(object param)
    {
        if (tongqian_lbl.transform.parent.gameObject.activeInHierarchy)
        {
            tongqian_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mGold).ToString();
        }
        if (yinbi_lbl.transform.parent.gameObject.activeInHierarchy)
        {
            yinbi_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mYinzi).ToString();
            // Each refreshed label is also written to the debug log.
            LoggerHelper.Debug("货币信息==金币==" + yinbi_lbl.text);
        }
        if (yuanbao_lbl.transform.parent.gameObject.activeInHierarchy)
        {
            yuanbao_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamond).ToString();
            LoggerHelper.Debug("货币信息==元宝==" + yuanbao_lbl.text);
        }
        if (jintiao_lbl.transform.parent.gameObject.activeInHierarchy)
        {
            jintiao_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamondBind).ToString();
            LoggerHelper.Debug("货币信息==金条==" + jintiao_lbl.text);
        }
    }


    // Use this for initialization
    void OnStart()
    {
        // All four labels are set here without the activity check the message handlers use.
        tongqian_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mGold).ToString();
        jintiao_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamondBind).ToString();
        yuanbao_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamond).ToString();
        yinbi_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mYinzi).ToString();
    }

    private void Awake()
    {
        // Registering in Awake lets messages sent before Start reach this view. OnDestroy removes
        // the message listeners but not the click handlers.
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    // Use this for initialization
    void Start()
    {
        OnStart();
    }


    private void AddUIListeners()
    {
        // onClick is assigned rather than added to, so it replaces any handler already on these
        // objects.
        UIEventListener.Get(tongqian_go).onClick = TongqianClick;
        UIEventListener.Get(yinbi_go).onClick = YinbiClick;
        UIEventListener.Get(jintiao_go).onClick = JintiaoClick;
        UIEventListener.Get(yuanbao_go).onClick = YuanbaoClick;
    }
    private void AddListeners()
    {
        // The listeners are one numeric and one string message. RemoveListeners must list the same
        // message and handler pairs for the removal to match.
        MsgDispatch.AddListener(175, GameMoneyChange);
        MsgDispatch.AddListener(updateMoneyShow, UpdateMoneyShow);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(175, GameMoneyChange);
        MsgDispatch.RemoveListener(updateMoneyShow, UpdateMoneyShow);
    }

    /// <summary>
    /// tongqian runs AddYinliang for 19011, yinbi shows tip 19017, jintiao runs AddYuanbao for
    /// 19009, and yuanbao opens the panel.
    /// </summary>
    public void TongqianClick(GameObject go)
    {
        AddYinliang();
        // The sound still plays when AddYinliang returned early without a tip.
        PlaySound();
    }

    public void YinbiClick(GameObject go)
    {
        Global.ShowItemTips(19017);
        PlaySound();
    }

    public void JintiaoClick(GameObject go)
    {
        AddYuanbao();
        PlaySound();
    }

    public void YuanbaoClick(GameObject go)
    {
        GoChongZhi();
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
