


using System.Collections.Generic;





using UnityEngine;


using ObnoRio;

using AllaNor;

using DG.Tweening;

using UnityEngine.EventSystems;

using UnityEngine.UI;


using InterMsg;

using UnityEngine.Networking;

using System.Diagnostics;


#if UNITY_EDITOR
using UnityEditor;
#endif

using XLua;

public class RPigTwoItemView : MonoBehaviour
{

  public UILabel num_lbl;
  public UISprite bg_spr;
  public UITexture icon_tex;

  private int ItemId = -1;
  private InterItem mInterItem = null;

  void AddUIListeners()
  {
    UIEventListener.Get(bg_spr.gameObject).onClick = ClickSelf;
  }

  void AddListeners()
  {

  }

  void RemoveListeners()
  {

  }

  void Start()
  {
    AddUIListeners();
  }


  public void InitShowInfo(UtilItemParam param)
  {
    mInterItem = param.mItem;
    ItemId = param.mTypeID;

    var data = InterClient.mItemDesp2[ItemId];

    bg_spr.spriteName = EquipUtil.GetQualityBgSprName(data._DB._quality);
    var textureParam = new UITextureParam(icon_tex.gameObject);
    textureParam.texturePath = AssetsManager.data_GoodIconPath + data._DB._icon_id;
    textureParam.texture = icon_tex;
    UITextureManager.Instance.LoadTexture(textureParam);

    num_lbl.text = param.mZipNum.ToString();
  }

  void ClickSelf(GameObject go)
  {
    LoggerHelper.Debug("养猪==点击 Item");

    Dictionary<string, object> dicData = new Dictionary<string, object>();
    dicData.Add("typeid", ItemId);
    if (mInterItem != null)
    {
      dicData.Add("interitem", mInterItem);
    }

    var param = new List<UtilButtonParam>();
    UtilButtonParam use = new UtilButtonParam();
    use.ButtonFont = Global.GetTip("Use_tip");
    param.Add(use);
    UtilButtonParam decompose = new UtilButtonParam();
    decompose.ButtonFont = Global.GetTip("E_dissolve");
    param.Add(decompose);

    dicData.Add("buttons", param);

    MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dicData);
  }




  public void PlaySound()
  {
    Global.OpenCloseSound();
  }
}
