/*
 * Equipment slot display. SetEquipInfo or LoadIcon marks the slot filled, hides the character tip,
 * and asks EquipUtil.GetDesp for the item definition; its callback loads the icon texture by the
 * definition's icon id. When the texture arrives, the icon is shown and the quality is taken from
 * InterClient.mItemDesp2. Clicks notify clickHandler subscribers and, for a filled slot, send an
 * ItemTipsViewData_ShowTips message. Update reapplies the quality effect sprite from mQuality
 * every frame, and Init and ClearData return the slot to its empty state.
 */
using System;
using System.Collections.Generic;
using InterMsg;
using UnityEngine;
using ObnoRio;
using System.Collections.Generic;
using System.Threading;
using XLua;

//装备组件，包含增加星级，增加职业标示之类的方法
[Hotfix]
public class EquipItem : MonoBehaviour
{
   
    #region 就是本功能需要的变量
    public GameObject quality;
    public GameObject icon;
    public GameObject characterTip;
    int typeId;
    bool isEmpty = true;
    /// <summary>
    /// Backing delegate for clickHandler; ClickHandler invokes it directly.
    /// </summary>
    event Action<EquipItem> emf;
    public event Action<EquipItem> clickHandler
    {
        add
        {
            // Lock-free add: read the delegate, build the combined one, and store it only if no
            // other thread replaced the field meanwhile; otherwise retry with the newer value.
            Action<EquipItem> current, previous, updated;

            current = this.emf;
            do
            {
                previous = current;
                updated = (Action<EquipItem>)System.Delegate.Combine(previous, value);
                current = System.Threading.Interlocked.CompareExchange(ref this.emf, updated, previous);
            } while (current != previous);
        }
        remove
        {
            // Same compare-and-swap loop as add, using Delegate.Remove; removing a handler that is
            // not subscribed leaves the field unchanged.
            Action<EquipItem> current, previous, updated;

            current = this.emf;
            do
            {
                previous = current;
                updated = (Action<EquipItem>)System.Delegate.Remove(previous, value);
                current = System.Threading.Interlocked.CompareExchange(ref this.emf, updated, previous);
            } while (current != previous);
        }
    }

    bool xiexia = false;
    public InterMsg.InterItem interItem;
    
    /// <summary>
    /// 初始化方法
    /// </summary>
    public void Init()
    {

        GameObjectExpand.AFHide(quality);
        mQuality = 0;
        GameObjectExpand.AFHide(icon);
        isEmpty = true;
        if (characterTip != null)
        {
            GameObjectExpand.AFShow(characterTip);
        }
    }
    /// <summary>
    /// 让装备显示为卸下状态
    /// </summary>
    public void ShowXiexia()
    {
        xiexia = true;
    }
    /// <summary>
    /// Stays -1 until the two-argument SetEquipInfo sets it; it is sent as "srcid" in the tips
    /// message.
    /// </summary>
    int targetID = -1;

    public GameObject mUpgradeObj;
    public UILabel mUpgradeLabel;
    public GameObject mLevelObj;
    public UILabel mLevelLabel;


    void Update()
    {
        StartItemEffect();
    }
    void OnDestroy()
    {
    }

    public void SetQuality(int quality)
    {
        GameObjectExpand.AFShow(this.quality);        
        mQuality = quality;       

        // An empty effect colour from EquipUtil hides the quality object again, though mQuality
        // keeps the value.
        if (EquipUtil.GetEffectColor(quality).Equals(""))
        {
            GameObjectExpand.AFHide(this.quality);
        }
    }

    //装备点击方法
    public void ClickHandler()
    {

        // Subscribers are called even for an empty slot; only the tips message depends on isEmpty.
        if (emf != null)
        {
            emf(this);
        }
        if (!isEmpty)
        {
            //如果有需要展开什么事件的，直接加在这个方法里就可以了
            if (interItem != null)
            {
                // With a full item, the message carries it under "interitem"; otherwise only the
                // type id is sent under "typeid".
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("interitem", interItem);
                dict.Add("srcid", targetID);
                AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dict);
            }
            else
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("typeid", typeId);
                dict.Add("srcid", targetID);
                AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dict);
            }
        }
    }

    void Xiexiahandler()
    {
        if (interItem != null)
        {
            // Asks the server client to take off the item at its slot position.
            Global.mInterClient.UndressItem(interItem.mPosition);
        }
    }
    /// <summary>
    /// 清理所有数据，只显示空装备
    /// </summary>
    public void ClearData()
    {
        interItem = null;
        // Unlike Init, ClearData blanks the icon texture but leaves the icon and quality objects'
        // visibility and the character tip as they are.
        icon.GetComponent<UITexture>().mainTexture = null;

        if (mUpgradeLabel)
        {
            mUpgradeLabel.text = "";
        }
        if (mUpgradeObj)
        {
            GameObjectExpand.AFHide(mUpgradeObj);
        }

        if (mLevelLabel)
        {
            mLevelLabel.text = "";
        }
        if (mLevelObj)
        {
            GameObjectExpand.AFHide(mLevelObj);
        }

        isEmpty = true;
        mQuality = 0;
    }
    /// <summary>
    /// 显示数字强化和星级强化
    /// </summary>
    void ShowUpgrade()
    {
        // Any exception while updating the labels is swallowed, so ShowLevel still runs afterwards
        // in SetEquipInfo.
        try
        {
            int count = 0;
            if (interItem != null)
            {
                count = interItem.mUpgradeCount;
            }
            if (mUpgradeLabel != null)
            {
                mUpgradeLabel.text = EquipUtil.GetStarLabelColor(count) + count.ToString();

                //显示星标
                EquipUtil.AddGradeStar(mUpgradeLabel, count);
            }

            // Example: an upgrade count of 0 hides mUpgradeObj and 3 shows it; SetActive is
            // skipped when the state already matches.
            bool show = (count > 0);
            if (mUpgradeObj != null && mUpgradeObj.activeSelf != show)
            {
                mUpgradeObj.SetActive(show);
            }
        }
        catch
        {
        }
    }
    void ShowLevel()
    {
        EquipUtil.SetEquipType(mLevelObj, mLevelLabel, mTypeId);
    }

    public void SetEquipInfo(InterItem it, int targetID)
    {
        this.targetID = targetID;
        SetEquipInfo(it);
    }
    /// <summary>
    /// 设置装备信息，包括装备初始化信息和设置锚点，一般最后调用
    /// </summary>
    /// <param name="it"></param>
    public void SetEquipInfo(InterItem it)
    {
        // mTypeId is set before the load starts because LoadDone reads it to look up the quality.
        mTypeId = it.mTypeID;
        LoadIcon(it.mTypeID);
        interItem = it;
        ShowUpgrade();
        ShowLevel();
    }
    int mTypeId;
    /// <summary>
    /// Type-only form: it clears interItem and leaves upgrade and level as they were.
    /// </summary>
    public void SetEquipInfo(int mTypeId)
    {
        interItem = null;
        this.mTypeId = mTypeId;
        LoadIcon(mTypeId);
    }

    /// <summary>
    /// 加载icon图片，不建议使用
    /// </summary>
    /// <param name="iconId"></param>
    public void LoadIcon(int iconId)
    {
        isEmpty = false;

        if (characterTip != null)
        {
            GameObjectExpand.AFHide(characterTip);
        }

        StartAsyncLoad(iconId);
    }
    int mQuality;
    void StartAsyncLoad(int iconID)
    {
        // This typeId is what ClickHandler sends when no interItem is set.
        typeId = iconID;
        EquipUtil.GetDesp(iconID, OnGetDespCallback, null);
    }

    void OnGetDespCallback(InterMsg.InterItemDef itemDef, object param)
    {
        string iconpath = AssetsManager.data_GoodIconPath + itemDef._DB._icon_id;
        var uiTextureParam = new UITextureParam(icon);
        uiTextureParam.texturePath = iconpath;
        uiTextureParam.texture = icon.GetComponent<UITexture>();
        uiTextureParam.loadDoneAction = LoadDone;

        UITextureManager.Instance.LoadTexture(uiTextureParam, true);
    }
    void LoadDone(Texture tex, UITextureParam texParam)
    {
        GameObjectExpand.AFShow(icon);
        
        // With no cached definition for mTypeId, the quality stays as before.
        if (InterClient.mItemDesp2.ContainsKey(mTypeId))
        {
            SetQuality(InterClient.mItemDesp2[mTypeId]._DB._quality);
        }
    }

    //自动播放物品品质效果
    void StartItemEffect()
    {
        // Called every frame from Update, so the sprite is re-enabled and its atlas reassigned
        // each frame regardless of earlier changes.
        UISprite sp=quality.GetComponent<UISprite>();
        sp.enabled=true;
        sp.atlas = Global.uiMsgReceive.Res_ItemEffect;
        EquipUtil.AddItemEffect(sp, mQuality, 68);
    }
    #endregion
}
