/*
 * Fills one slot with a shared item widget. Init derives the item type from the slot index and
 * shows that item's bag count, greying the widget when none are held. It reuses the existing
 * widget or creates one, then sets a numbered background sprite.
 */
using UnityEngine;
using ObnoRio;

public class DartcarItemView : MonoBehaviour
{
    public UISprite itemBg_spr;
    public UISprite itemSelect_spr;
    public PubItemView dartcarItem;
    public int ItemIndex;

    void Awake()
    {
        
    }

   #region 监听逻辑

   private void AddUIListeners()
   {
       
   }
   private void AddListeners()
   {
       
   }
   private void RemoveListeners()
   {
       
   }
   #endregion
  
   #region 操作逻辑
   public void Init(int _index)
   {
       ItemIndex = _index;
       UtilItemParam param = new UtilItemParam();
       param.mParent = itemBg_spr.transform;
       // Index 0 gives type 2092, and index 3 gives 2095.
       param.mTypeID = 2092 + ItemIndex;
       param.mZipNum = InterMsg.InterItemDef.GetItemNumInBag(param.mTypeID);
       param.mAlwaysShowNum = true;
       if (param.mZipNum <= 0)
       {
           param.IsSetGrey = true;
       }
       else
       {
           param.IsSetGrey = false;
       }
       param.mLocalScale = new Vector3(1.1f, 1.1f, 1.1f);
       if (dartcarItem == null)
       {
           dartcarItem = Global.uiMsgReceive.CreatPubItem(param);
       }
       else
       {
           dartcarItem.Create(param);
       }

       // The suffix is 1-based, so index 0 uses "img_wupinlan1".
       dartcarItem.quaBg_spr.spriteName = "img_wupinlan" + (ItemIndex + 1);


   }
   #endregion

   public void PlaySound()
   {
       Global.OpenCloseSound();
   }
}
