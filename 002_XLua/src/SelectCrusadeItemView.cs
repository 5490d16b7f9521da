/*
 * Shows one item in a scrolling crusade item list: its icon, quality background, bag count and a
 * selected marker. A click on the background broadcasts the item's ID under bgClickStr, and each
 * live view compares it with its own ItemID. The first click on an owned item marks it selected,
 * stores its ID in SelectCrusadeItemPanelView.selectItemId and broadcasts resetSelectState so the
 * other views clear their markers. A click on an already selected or empty item shows its tips
 * instead.
 */
using DG.Tweening;
using InterMsg;
using LogicLibrary;
using UnityEngine;
using XLua;
using AllaNor;

[Hotfix]
public class SelectCrusadeItemView : MonoBehaviour
{
    //Label
    public UILabel num_lbl;

    //Sprite
    public UISprite bg_spr;
    public UISprite stateIcon_spr;

    //Texture
    public UITexture icon_tex;

    /// <summary>
    /// Set by InitInfoShow and compared with the IDs in broadcasts, so each view reacts only to
    /// messages about its own item.
    /// </summary>
    private int ItemID;
    private int curNum;
    /// <summary>
    /// Cleared by ResetSelectedState when a different item becomes the shared selection.
    /// </summary>
    private bool selectedIs;

    public const string bgClickStr = "BgClick_Crusade";
    public const string resetSelectState = "ResetSelectState_Crusade";
    public const string CrusadeItemClickState = "CrusadeItemClickState_Crusade";

    private void AddUIListeners()
    {
        UIEventListener.Get(this.bg_spr.gameObject).onClick = this.BgSprBtnClick;
    }

    private void AddListeners()
    {
        // Added in Awake and removed in OnDestroy, so the view hears broadcasts for its whole
        // lifetime, even before InitInfoShow has set an ID.
        MsgDispatch.AddListener(CrusadeItemClickState, this.RefreshShowInfo);
        MsgDispatch.AddListener(resetSelectState, this.ResetSelectedState);
        MsgDispatch.AddListener(bgClickStr, this.BgSprClick);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(CrusadeItemClickState, this.RefreshShowInfo);
        MsgDispatch.RemoveListener(resetSelectState, this.ResetSelectedState);
        MsgDispatch.RemoveListener(bgClickStr, this.BgSprClick);
    }

    void Awake()
    {
        this.AddListeners();
    }

    void Start()
    {
        this.AddUIListeners();
    }
    void OnDestroy()
    {
        this.RemoveListeners();
    }

    public void InitInfoShow(UIScrollView uIScrollView, int id)
    {             
        // Drags that start on the item background scroll the owning list.
        this.bg_spr.transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;

        this.ItemID = id;
        InterItemDef def = InterClient.mItemDesp2[this.ItemID];
        this.curNum = InterMsg.InterItemDef.GetItemNumInBag(this.ItemID);
        this.num_lbl.text = this.curNum.ToString();

        UITextureParam textureParam = new UITextureParam(this.icon_tex.gameObject);
        textureParam.texturePath = AssetsManager.data_GoodIconPath + def._DB._icon_id.ToString();
        textureParam.texture = this.icon_tex;
        UITextureManager.Instance.LoadTexture(textureParam, true);

        this.bg_spr.spriteName = EquipUtil.GetQualityBgSprName(def._DB._quality);
    }

    private void BgSprClick(object param)
    {
        int id;
        // The parameter arrives as an object; ToString and TryParse recover the ID, and anything
        // unparsable is ignored.
        if (int.TryParse(param.ToString(), out id))
        {
            if(this.ItemID == id)
            {
                if(this.selectedIs == true)
                {
                    Global.ShowItemTips(this.ItemID);
                }
                else
                {
                    // Only owned items can be selected: with curNum 0 the click logs the ID and
                    // shows tips.
                    if (this.curNum > 0)
                    {
                        this.selectedIs = true;
                        SelectCrusadeItemPanelView.selectItemId = this.ItemID;
                        MsgDispatch.SendMsg("UpdateSelectItemId", this.ItemID);

                        // Sent after selectItemId is updated, so ResetSelectedState keeps this
                        // item's marker and clears the others.
                        MsgDispatch.SendMsg(resetSelectState, null);
                        stateIcon_spr.gameObject.SetActive(ItemID == id);
                    }
                    else
                    {
                        LoggerHelper.Debug("物品ID==" + this.ItemID.ToString());
                        Global.ShowItemTips(this.ItemID);
                    }
                }                                                          
            }
        }
    }

    //刷新当前显示的数量
    public void RefreshShowInfo(object param)
    {
        int id;
        if (int.TryParse(param.ToString(), out id))
        {
            if(this.ItemID == id)
            {
                this.curNum = InterMsg.InterItemDef.GetItemNumInBag(this.ItemID);
                this.num_lbl.text = this.curNum.ToString();
            }
        }
    }

    public void ResetSelectedState(object param)
    {
        // Checks the shared static selection, not the parameter, which is null when sent from
        // BgSprClick.
        if(SelectCrusadeItemPanelView.selectItemId != this.ItemID)
        {
            this.selectedIs = false;
            this.stateIcon_spr.gameObject.AFHide();
        }
    }

    //物品按钮点击
    public void BgSprBtnClick(GameObject obj)
    {
        this.PlaySound();
        MsgDispatch.SendMsg(bgClickStr, this.ItemID);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
