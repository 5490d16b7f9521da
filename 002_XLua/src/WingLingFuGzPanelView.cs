/*
 * Shows one symbol item, chosen by a position passed to Init, with its activation conditions and
 * the two costs of an operation, and lets the player request that operation. Init parses the
 * position, fetches the item data from the shared WingLianLingPanelLogic, then ShowPanelInfo and
 * GaiZaoCostInfo render it. GaiZaoClick sends message 203 with type 2, the item's position and the
 * auto-buy flag. A S_C_SpiritSymbolFusionTransform delivered on "RefreshWingGzPanel" with type 2
 * and result 1 makes the panel reload the same position and render again. That listener is added
 * in Awake and removed in OnDestroy.
 */
using InterMsg;
using System;
using UnityEngine;
using Wing;
using AllaNor;

public class WingLingFuGzPanelView : CustomBehavior
{
  public GameObject close_go;
  public GameObject costInfo_go;
  public Transform item1_tf;
  public UILabel nameItem1_lbl;
  public UILabel activeCondition1_lbl;
  public UISprite guaIcon_spr;
  public UILabel activeCondition2_lbl;
  public UILabel costNum1_lbl;
  public UISprite costIcon1_spr;
  public UITexture costIcon1_tex;
  public Transform costItem1_tf;
  public UILabel costNum2_lbl;
  public UISprite costIcon2_spr;
  public UITexture costIcon2_tex;
  public GameObject gou_go;
  public UISprite gou_spr;
  public GameObject gaiZao_go;
  public GameObject help_go;
  public GameObject maskClose_go;
  public GameObject fuItem;
  public const string panelName = "winglingfugzpanel";
  public const int helpId = 248;
  private LogicLibrary.WingLianLingPanelLogic panelLogic;
  private InterMsg.InterItem selectInterItem;
  /// <summary>
  /// Slot position from Init, kept so OperateBackRefresh can reload the same item after a change.
  /// </summary>
  private int mPosition;
  private LianLingItemData selfItemData;
  /// <summary>
  /// Starts false, flipped by GouClick, and passed as the last argument of the request in
  /// GaiZaoClick.
  /// </summary>
  private bool autoIsBuy;

  public LianLingItemData GetSelfItemData
  {
    get => this.selfItemData;
    set => this.selfItemData = value;
  }

  /// <summary>
  /// Setting the flag also shows or hides the checkmark sprite and costInfo_go, so the UI stays in
  /// step with the value that gets sent; reading it has no side effect.
  /// </summary>
  public bool GetAutoBuyState
  {
    get => this.autoIsBuy;
    set
    {
      this.autoIsBuy = value;
      ((Component) this.gou_spr).gameObject.SetActive(this.autoIsBuy);
      this.costInfo_go.SetActive(this.autoIsBuy);
    }
  }

  private void AddUIListeners()
  {
    UIEventListener.Get(this.gou_go).onClick = new UIEventListener.VoidDelegate(this.GouClick);
    UIEventListener.Get(this.gaiZao_go).onClick = new UIEventListener.VoidDelegate(this.GaiZaoClick);
    UIEventListener.Get(this.help_go).onClick = new UIEventListener.VoidDelegate(this.HelpClick);
    UIEventListener.Get(this.maskClose_go).onClick = new UIEventListener.VoidDelegate(this.MaskCloseClick);
    UIEventListener.Get(this.close_go).onClick = new UIEventListener.VoidDelegate(this.CloseClick);
  }

  private void AddListeners()
  {
    MsgDispatch.AddListener("RefreshWingGzPanel", new Action<object>(this.OperateBackRefresh));
  }

  private void RemoveListeners()
  {
    MsgDispatch.RemoveListener("RefreshWingGzPanel", new Action<object>(this.OperateBackRefresh));
  }

  private void Awake()
  {
    this.AddUIListeners();
    this.AddListeners();
  }

  private void OnDestroy() => this.RemoveListeners();

  /// <summary>
  /// A null param returns with nothing rendered. The param's string form must parse as an int (5 or
  /// "5" both work); otherwise the lookup is skipped and the previously held item is drawn again.
  /// </summary>
  public override void Init(object param)
  {
    if (param == null)
      return;
    int result;
    if (int.TryParse(param.ToString(), out result))
    {
      this.mPosition = result;
      this.GetSelfItemData = this.GetPanelLogic().GetLianLingItemData(result);
      this.selectInterItem = this.GetSelfItemData.dataItem;
    }
    this.ShowPanelInfo();
    this.GaiZaoCostInfo();
  }

  /// <summary>
  /// Only type 2 with result 1 is acted on; type 2 is the same value GaiZaoClick sends as its
  /// second argument.
  /// </summary>
  private void OperateBackRefresh(object param = null)
  {
    if (param == null)
      return;
    S_C_SpiritSymbolFusionTransform transform = param as S_C_SpiritSymbolFusionTransform;
    if (transform.nType != 2 || transform.nResult != 1)
      return;
    // The item is fetched again by stored position instead of reusing the old object, so the panel
    // shows the data as it is after the change.
    this.GetSelfItemData = this.GetPanelLogic().GetLianLingItemData(this.mPosition);
    this.selectInterItem = this.GetSelfItemData.dataItem;
    this.ShowPanelInfo();
    this.GaiZaoCostInfo();
    Global.Alert(Global.GetTip("WingLianLing_Tip_29"));
  }

  private void ShowPanelInfo()
  {
    // Row 1 of the public config supplies the semicolon list in _fuTypeName that is read for
    // subKey 3 below.
    refineSpirit_publicDB refineSpiritPublicDb = this.GetPanelLogic().GetRefineSpirit_PublicDB(1);
    int mTypeId = this.selectInterItem.mTypeID;
    InterItemDef.GetItemNum(mTypeId);
    UtilItemParam up = new UtilItemParam();
    up.mParent = this.item1_tf;
    up.mTypeID = mTypeId;
    up.mZipNum = 0L;
    // The first existing child of item1_tf is reused if there is one; only otherwise is fuItem
    // instantiated, so repeated refreshes don't stack copies.
    if (this.item1_tf.childCount > 0)
    {
      GameObject gameObject = ((Component) this.item1_tf.transform.GetChild(0)).gameObject;
      if ((UnityEngine.Object) gameObject != (UnityEngine.Object) null)
        gameObject.transform.GetComponent<WingLianLingRItemView>().InitShow(this.GetSelfItemData);
    }
    else
    {
      GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.fuItem);
      // Copying the prefab name drops the "(Clone)" suffix that Instantiate adds.
      gameObject.name = this.fuItem.name;
      gameObject.transform.SetParent(this.item1_tf, false);
      gameObject.transform.GetComponent<WingLianLingRItemView>().InitShow(this.GetSelfItemData);
    }
    itemdefDB itemdefDb = JsonDB.Get_itemdefDB(mTypeId);
    string hexColorByQuality = ColorFormatHelper.GetHexColorByQuality(itemdefDb._quality);
    // "[-]" closes the NGUI colour tag opened by the quality prefix.
    this.nameItem1_lbl.text = hexColorByQuality + itemdefDb._name + "[-]";
    string lines = "";
    string iconName = "";
    string fuName = "";
    item.ExtraData extraData = this.GetSelfItemData.extraData;
    // Only the first param group with key 13 is read, and the loop breaks after it. In that group,
    // subKey 2 selects a gossip-array row and subKey 3 selects a name. If neither is found, lines,
    // iconName and fuName stay empty.
    for (int index1 = 0; index1 < extraData.paramInfoList.Count; ++index1)
    {
      if (extraData.paramInfoList[index1].key == 13)
      {
        for (int index2 = 0; index2 < extraData.paramInfoList[index1].kvList.Count; ++index2)
        {
          item.ParamKeyValue kv = extraData.paramInfoList[index1].kvList[index2];
          if (kv.subKey == 2)
          {
            int result;
            if (int.TryParse(kv.value, out result))
            {
              // The parsed value is scaled into a row key: a value of "4" gives 4 * 1000 + 1 =
              // 4001. The third semicolon field of that row's _stateIcon becomes the sprite name.
              int key = result * 1000 + 1;
              GossipArrayDB gossipArrayDb = this.GetPanelLogic().GetGossipArrayDB(key);
              if (gossipArrayDb != null)
              {
                lines = gossipArrayDb._name;
                iconName = gossipArrayDb._stateIcon.Split(';')[2];
              }
            }
          }
          else if (kv.subKey == 3)
          {
            int result1;
            if (int.TryParse(kv.value, out result1) && !string.IsNullOrEmpty(refineSpiritPublicDb._fuTypeName))
            {
              string[] strArray = refineSpiritPublicDb._fuTypeName.Split(';');
              // The subKey 3 value is a 1-based index into _fuTypeName. With "101;102;103" and a
              // value of 2, strArray[1] = "102" is parsed and item 102's name is used.
              if (strArray.Length >= result1)
              {
                int result2;
                if (int.TryParse(strArray[result1 - 1], out result2))
                {
                  itemdefDB itemdefDb2 = JsonDB.Get_itemdefDB(result2);
                  if (itemdefDb2 != null)
                    fuName = itemdefDb2._name;
                }
              }
            }
          }
        }
        break;
      }
    }
    // GuaIsActive picks the tip pair: tips 26 and 23 when it is false, tips 27 and 28 when it is
    // true. Both lines take the names found above.
    if (!this.GetPanelLogic().GuaIsActive(this.GetSelfItemData))
    {
      this.activeCondition1_lbl.text = Global.GetTip("WingLianLing_Tip_26", (object) lines);
      this.activeCondition2_lbl.text = Global.GetTip("WingLianLing_Tip_23", (object) fuName);
    }
    else
    {
      this.activeCondition1_lbl.text = Global.GetTip("WingLianLing_Tip_27", (object) lines);
      this.activeCondition2_lbl.text = Global.GetTip("WingLianLing_Tip_28", (object) fuName);
    }
    this.guaIcon_spr.spriteName = iconName;
  }

  private void GaiZaoCostInfo()
  {
    // The symbol row is keyed by the item's type ID. If there is no row, both cost displays are
    // left as they were.
    SpiritSymbolDB symbolDb = this.GetPanelLogic().GetSymbolDB(this.selectInterItem.mTypeID);
    if (symbolDb != null)
    {
      // _costInfo1 holds "itemId;count". For example, "2001;5" shows item 2001 with a required
      // amount of 5 and its number in the bag.
      string[] strArray1 = symbolDb._costInfo1.Split(';');
      int result1;
      int result2;
      if (int.TryParse(strArray1[0], out result1) && int.TryParse(strArray1[1], out result2))
      {
        int itemId = result1;
        InterItemDef.GetItemNum(itemId);
        int costNum = result2;
        UtilItemParam up = new UtilItemParam();
        up.mParent = this.costItem1_tf;
        up.mTypeID = itemId;
        up.mZipNum = (long) costNum;
        up.freshNum = true;
        up.ShowNumInBag = true;
        // An existing PubItemView child is refilled and shown. Without one, the params are handed
        // to MsgDispatch message 100017 instead.
        if (this.costItem1_tf.childCount > 0)
        {
          GameObject gameObject = ((Component) this.costItem1_tf.transform.GetChild(0)).gameObject;
          if ((UnityEngine.Object) gameObject != (UnityEngine.Object) null)
          {
            gameObject.GetComponent<PubItemView>().Create(up);
            if (!gameObject.activeSelf)
              GameObjectExpand.AFShow(gameObject);
          }
        }
        else
          MsgDispatch.SendMsg((object) 100017, (object) up, true);
        // The shop row for the cost item gives the currency icon and the price. The icon is taken
        // from the sprite atlas when it has a sprite by that name; otherwise a texture is loaded
        // from the goods icon path and the sprite name is cleared, so only one of the two is
        // visible.
        shop_itemDB shopItemDb = this.GetPanelLogic().GetShop_ItemDB(result1);
        if (shopItemDb != null)
        {
          string str = shopItemDb._moneyicon.ToString();
          if ((UnityEngine.Object) this.costIcon1_spr.atlas != (UnityEngine.Object) null && this.costIcon1_spr.atlas.GetSprite(str) != null)
          {
            this.costIcon1_spr.spriteName = str;
            GameObjectExpand.AFHide(((Component) this.costIcon1_tex).gameObject);
          }
          else
          {
            UITextureParam param = new UITextureParam(((Component) this.costIcon1_tex).gameObject);
            param.texturePath = AssetsManager.data_GoodIconPath + str;
            param.texture = this.costIcon1_tex;
            UITextureManager.Instance.LoadTexture(param, true);
            GameObjectExpand.AFShow(((Component) this.costIcon1_tex).gameObject);
            this.costIcon1_spr.spriteName = "";
          }
          this.costNum1_lbl.text = shopItemDb._price.ToString();
        }
      }
      // _costInfo3 holds "iconId;amount", and the first number serves as both the sprite name and
      // the texture file name. If either field fails to parse, the method returns and the second
      // cost row keeps its old values.
      string[] strArray2 = symbolDb._costInfo3.Split(';');
      int result3;
      int result4;
      if (!int.TryParse(strArray2[0], out result3) || !int.TryParse(strArray2[1], out result4))
        return;
      string costIconName = result3.ToString();
      if ((UnityEngine.Object) this.costIcon2_spr.atlas != (UnityEngine.Object) null && this.costIcon2_spr.atlas.GetSprite(costIconName) != null)
      {
        this.costIcon2_spr.spriteName = costIconName;
        GameObjectExpand.AFHide(((Component) this.costIcon2_tex).gameObject);
      }
      else
      {
        UITextureParam param = new UITextureParam(((Component) this.costIcon2_tex).gameObject);
        param.texturePath = AssetsManager.data_GoodIconPath + costIconName;
        param.texture = this.costIcon2_tex;
        UITextureManager.Instance.LoadTexture(param, true);
        GameObjectExpand.AFShow(((Component) this.costIcon2_tex).gameObject);
        this.costIcon2_spr.spriteName = "";
      }
      this.costNum2_lbl.text = result4.ToString();
    }
  }

  private void ClosePanel()
  {
    UIManager.GetInstance().Close(panelName);
  }

  /// <summary>
  /// The logic object is looked up once from ModelManager and then cached for every later call.
  /// </summary>
  private LogicLibrary.WingLianLingPanelLogic GetPanelLogic()
  {
    if (this.panelLogic == null)
      this.panelLogic = ModelManager.Instance.Get<LogicLibrary.WingLianLingPanelLogic>();
    return this.panelLogic;
  }

  private void SendMsg(params object[] param) => this.GetPanelLogic().SendMsg(param);

  public void CloseClick(GameObject go)
  {
    this.PlaySound();
    this.ClosePanel();
  }

  public void GouClick(GameObject go)
  {
    this.PlaySound();
    this.GetAutoBuyState = !this.GetAutoBuyState;
  }

  public void GaiZaoClick(GameObject go)
  {
    this.PlaySound();
    // The argument order is 203, type 2, the item's own position, three zeros and the auto-buy
    // flag. The type matches the filter in OperateBackRefresh.
    this.SendMsg((object) 203, (object) 2, (object) this.GetSelfItemData.dataItem.mPosition, (object) 0, (object) 0, (object) 0, (object) this.GetAutoBuyState);
  }

  public void HelpClick(GameObject go)
  {
    this.PlaySound();
    Global.ShowHelp(248);
  }

  /// <summary>
  /// Unlike CloseClick, closing from the mask plays no sound.
  /// </summary>
  public void MaskCloseClick(GameObject go) => this.ClosePanel();

  public void PlaySound() => Global.OpenCloseSound();
}
