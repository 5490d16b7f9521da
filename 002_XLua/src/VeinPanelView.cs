/*
 * Drives a Unity panel for a levelled "vein" system, with an overview tab and one detail tab per
 * chapter. Init collects the detail views, builds chapter data from JsonDB, creates the tab
 * buttons and attribute rows, and then asks VeinPanelViewData for panel data. Replies come back
 * through MsgDispatch. SetInfo fills the chapter items, the overview and the progress slider, and
 * UpResultInfo applies the result of an upgrade click. Tab changes go through OnSelectBtn and
 * SetShowPanel, which redraw the shown detail through ReSetAttributeInfo. A restartable CheckRp
 * coroutine recomputes the red dots from idDic, which maps each 1-based chapter index to its
 * current record id.
 */
#region Header
#pragma warning disable 157
#endregion
#region Using
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DataLibrary;
using DG.Tweening;
using InterMsg;
using static GarteRel.StaticData;
using StarPulse;
using UnityEngine;
using AllaNor;
#endregion
public class VeinPanelView : CustomBehavior
{
  #region Constans
  #endregion

  #region Properties
  #endregion
  #region EventHandling
  #region ExposedEvents
  public void AutoBuy1Click(GameObject go)
  {
    PlaySound();
    // Assigning through the property also shows or hides the matching state marker, so the flag
    // and the visual stay in step.
    GetAutoBuyState1 = !GetAutoBuyState1;
  }

  public void AutoBuy2Click(GameObject go)
  {
    PlaySound();
    GetAutoBuyState2 = !GetAutoBuyState2;
  }

  public void BreakClick()
  {
    // Needs a detail tab to be selected, because showPanelData is only assigned in SetShowPanel.
    // The break, batch and use buttons send the same request and differ only in the two trailing
    // arguments.
    ModelManager.Instance.Get<VeinPanelViewData>().Send_UpBtn(showPanelData.ID, 2, 1);
  }

  public void HelpClick()
  {
    Global.ShowHelp(159);
  }
    
  public void RankClick()
  {
    SystemOpenUtil.OpenPanel(1059, 104);
  }

  public void GetClick()
  { 
  }

  public void BatchClick()
  {
    ModelManager.Instance.Get<VeinPanelViewData>().Send_UpBtn(showPanelData.ID, 1, 2);
  }

  public void UseClick()
  {
    string[] str = showPanelData.DB._need_item.Split(';');
    // Sends the current record id. The result comes back through the
    // "VeinPanelViewData_StarPulse2" message into UpResultInfo.
    ModelManager.Instance.Get<VeinPanelViewData>().Send_UpBtn(showPanelData.ID, 1, 1);

  }

  public void PlaySound()
  {
    Global.OpenCloseSound();
  }

  private void SetAutoBuyState1(bool showState = false)
  {
    autoSate1_go.SetActive(showState);
  }

  private void SetAutoBuyState2(bool showState = false)
  {
    autoBuySate2_go.SetActive(showState);
  }

  /// <summary>
  /// Stops any CheckRp pass that is still running before starting a new one, so two passes never
  /// write stateList, showRp and the button dots at the same time.
  /// </summary>
  private void Process_Item_Change(object param = null)
  {
    if (co != null)
    {
      StopCoroutine(co);
    }
    co = StartCoroutine(CheckRp());
  }

  public StarPulse.S_C_OpenPanel Info
  {
    get { return this.info; }
    set { this.info = value; }
  }

  #endregion
  #endregion


    #region InnerMethod

    private attributeItemData CreatAttri(Transform parent)
  {
    return Global.AddWidget<attributeItemData>(parent, this.baseAttributeItem_pref);
  }
  /// <summary>
  /// Fills the bar with the ratio and writes the raw pair as text. For example, have 30 and max 120
  /// gives fillAmount 0.25 and the label "30/120".
  /// </summary>
  private void SetSlider(float max, float have)
  {
    float fillAmount = have / max;
    slider_spr.fillAmount = fillAmount;
    barNum_lbl.text = StringHelper.BuildString(have,"/",max);
  }

  /// <summary>
  /// Collects detail views in hierarchy order and skips children without the component.
  /// SetShowPanel, CreateVienItem and SetItemName all index the result as chapter number minus one,
  /// so child order must match chapter order.
  /// </summary>
  private void ResetDetailItem()
  {
    for(int i=0;i < detail_go.transform.childCount; i++)
    {
      veinDetailItemData data = 
        detail_go.transform.GetChild(i).GetComponent<veinDetailItemData>();
      if (data != null)
      {
        this.detailItemList.Add(data);
      }
    }
  }

  /// <summary>
  /// Builds five overview rows for chapter states and five for base attributes, each 28 units below
  /// the previous one. CheckRp writes these rows by chapter position, so there is room for at most
  /// five chapters.
  /// </summary>
  private void ResetAttri()
  {
    for (int i = 0; i < 5; i++)
    {
      attributeItemData state = CreatAttri(stateAttrItem_tf);
      state.transform.AFSetY(-28 * i);
      stateList.Add(state);
    }

    for(int i = 0; i < 5; i++)
    {
      attributeItemData baseAttri = CreatAttri(baseAttrItem_tf);
      baseAttri.transform.AFSetY(-28 * i);
      baseAttriList.Add(baseAttri);
    }

    arrow_go.SetActive(stateList.Count >= 3);

    nowAttri = CreatAttri(mAttrItem_tf);
    nextAttri = CreatAttri(nextItem_tf);
  }

  private void SetTilte(string name)
  {
    title_lbl.text = name;
  }

  private void SetName()
  {
    // The same multiple value fills both placeholders of the tip.
    name_lbl.text = Global.GetTip("VEIN_NAME", nMultipleNum, nMultipleNum);
  }

  private void CreateBtn()
  {
    // Starts at -1 so that btnList[0] is the overview button with type 0 and btnList[k] is chapter
    // k. CheckRp's index+1 and OnClickVeinItem's direct indexing both depend on this layout.
    for(int i = (-1); i < ZhangJieList.Count; i++)
    {
      veinTypeBtnData btnData = Global.AddWidget<veinTypeBtnData>(btnParent_tf, veinBtnGo);
      if(i < 0)
      {
        btnData.SetInfo(0, Global.GetTip("VEINBTN_TYPE0"));
      }
      else
      {
        btnData.SetInfo(i + 1, ZhangJieList[i]._chapter_name);
      }
      btnList.Add(btnData);
    }
  }

  /// <summary>
  /// Expects an S_C_ClickButton and handles only results whose attribute id is greater than the one
  /// shown. The id's digits at positions 5 and 6 are compared with the old _nowlv before SetInfo
  /// replaces it. A higher value plays the break effect; otherwise isUp is set so that SetShowLight
  /// flashes the newly lit point. For example, with id 100010305 the digits read "03".
  /// </summary>
  public void UpResultInfo(object param)
  {
    StarPulse.S_C_ClickButton data = param as StarPulse.S_C_ClickButton;

    if (data.nAttriId > this.showPanelData.ID)
    {
      int ss = data.nAttriId;

      if (int.Parse(ss.ToString().Substring(5, 2)) > showPanelData.DB._nowlv)
      {
        effect_spr.gameObject.AFHideShow();
      }
      else
      {
        this.isUp = true;
      }
      this.showPanelData.SetInfo(data.nAttriId);
      if (this.mType > 0)
      {
        // Keeps idDic on the new id so the red-dot pass that follows checks the upgraded record.
        this.idDic[this.mType] = data.nAttriId;
      }

      this.nMultipleNum = Global.mInterClient.mMainCharacter.mVein;

      if (this.nMultipleNum > Global.mInterClient.mMainCharacter.mVein)
      {
        Global.mInterClient.mMainCharacter.mVein = this.nMultipleNum;
      }

      this.ReSetAttributeInfo();
      this.SetOverViewAttri();

    }
    // Runs even when no progress was made, because item counts in the bag may have changed.
    this.Process_Item_Change();
  }

  private void OnClickVeinItem(object param)
  {
    // The parameter is a btnList index, so 0 selects the overview and k selects chapter k.
    this.OnSelectBtn(btnList[System.Convert.ToInt32(param)]);
  }
  /// <summary>
  /// Clicking the tab that is already selected does nothing. Otherwise the old tab is
  /// unhighlighted, the new one is highlighted, and the panel switches to the new tab's type.
  /// </summary>
  private void OnSelectBtn(object param)
  {
    veinTypeBtnData type = param as veinTypeBtnData;
    effect_spr.gameObject.AFHide();
    if(type == selectBtn)
    {
      return;
    }

    if(selectBtn == null)
    {
      selectBtn = type;
      selectBtn.SetBtnState(true);
    }
    else if(type != selectBtn)
    {
      selectBtn.SetBtnState(false);
      selectBtn = type;
      selectBtn.SetBtnState(true);
    }

    this.SetShowPanel(selectBtn.type);
  }

  /// <summary>
  /// Type 0 shows the overview and requests fresh data from the server. Any other type shows
  /// detailItemList[type - 1], hides the previously shown detail, and redraws its attributes.
  /// </summary>
  private void SetShowPanel(int type)
  {
    mType = type;
    if (type ==  0)
    {
      this.SeletAllInfo();
      ModelManager.Instance.Get<VeinPanelViewData>().Send_OpenInfo();
    }
    else
    {
      this.SelectDetail();
      if(this.showPanelData == null)
      {
        this.showPanelData = this.detailItemList[type - 1];
      }
      if(this.showPanelData != this.detailItemList[type -1])
      {
        this.showPanelData.gameObject.SetActive(false);
        this.showPanelData = this.detailItemList[type - 1];
      }
      this.showPanelData.gameObject.SetActive(true);
      this.ReSetAttributeInfo();
    }
  }

  private void SeletAllInfo()
  {
    details_go.SetActive(false);
    overView_go.SetActive(true);
    this.SetTilte(Global.GetTip("P&V_P&5"));
    bg_go.SetActive(false);
  }
  private void SelectDetail()
   {
    details_go.SetActive(true);
    overView_go.gameObject.SetActive(false);
    bg_go.SetActive(true);
   }

  private void SetMyAttri(string str)
  {
    nowAttri.SetInfo(str, 0);
  }

  private void SetNextAttri(string str)
  {
    nextAttri.SetInfo(str, 0);
  }

  /// <summary>
  /// Redraws the whole detail page from showPanelData.DB. The title reads selectBtn's label, so a
  /// tab must be selected first. The three red dots are cleared here and set again only when the
  /// conditions below hold.
  /// </summary>
  private void ReSetAttributeInfo()
  {
    StarPulseDB db = this.showPanelData.DB;
    this.SetTilte(Global.GetTip("VEIN_LV", selectBtn.btnName_lbl.text, db._nowlv));
    // Id digits 7 and 8 are shown as the count over _max_hole. For example, with id 100010305 and
    // _max_hole 8 the label reads "5/8". The id must have at least nine digits or Substring
    // throws.
    this.haveNum_lbl.text = StringHelper.BuildString(int.Parse(db._id.ToString().Substring(7, 2)), "/", db._max_hole);
    this.SetAttri(showType_lbl, showAttrNum_lbl, db._attributecolumn);
    breakRp_go.SetActive(false);
    batchRp_go.SetActive(false);
    useRp_go.SetActive(false);

    // A positive _next_id means another level exists. Otherwise every upgrade control is hidden.
    if (db._next_id > 0)
    {
      StarPulseDB db1 = JsonDB.Get_StarPulseDB(db._next_id);

      this.SetAttri(nextShowType_lbl, nextAttr_lbl, db1._attributecolumn);
      this.nextName_lbl.text = db1._name;
      this.nextLv_go.AFShow();
      int canbreak = showPanelData.DB._can_break;
      string itemList = "";

      // Records that can break show only the break button and its cost. The use and batch controls
      // are hidden, and the next-level block shown just above is hidden again.
      if (canbreak > 0)
      {
        itemList = showPanelData.DB._break_item;
        break_go.SetActive(true);
        autoBuy2_lbl.gameObject.SetActive(true);

        // 进阶到达指定玩家级别，方可用物品进阶
        if (db._need_level < Global.mInterClient.mMainCharacter.mLevel)
        {
          string[] strList = db._break_item.Split(';');
          batchTypeId = Convert.ToInt32(strList[0]);
          batchNeed = Convert.ToInt32(strList[1]);
          if (InterMsg.InterItemDef.GetItemNumInBag(batchTypeId) >= batchNeed)
          {
            breakRp_go.SetActive(true);
          }
        }

        use_go.SetActive(false);
        batch_go.SetActive(false);
        autoBuy1_lbl.gameObject.SetActive(false);
        this.useSuccR_lbl.text = "";
        this.batchSuccR_lbl.text = "";
        this.useItem_tf.AFSetX( 348);
        this.batchItem_tf.gameObject.AFHide();
        this.nextLv_go.AFHide();
      }
      else
      {
        itemList = showPanelData.DB._need_item;
        break_go.SetActive(false);
        autoBuy2_lbl.gameObject.SetActive(false);
        use_go.SetActive(true);
        autoBuy1_lbl.gameObject.SetActive(true);
        batch_go.SetActive(true);
        // Rates are stored in hundredths. For example, _success_rate 2550 is shown as "25.5".
        useSuccR_lbl.text = Global.GetTip("G_E_P_D_1", (db._success_rate/ 100f).ToString());
        batchSuccR_lbl.text = Global.GetTip("G_E_P_D_1", (db._god_rate/ 100f).ToString());


        // 普通充能到达指定玩家级别，方可用物品充能
        if (db._need_level < Global.mInterClient.mMainCharacter.mLevel)
        {
          string[] useList = db._need_item.Split(';');
          this.useTypeId = System.Convert.ToInt32(useList[0]);
          this.useNeed = System.Convert.ToInt32(useList[1]);
          // Integer division is at least 1 exactly when have >= need, for a positive need. A need
          // of 0 throws DivideByZeroException.
          if (InterMsg.InterItemDef.GetItemNumInBag(useTypeId) / (useNeed) >= 1)
          {
            useRp_go.SetActive(true);
          }


          // Reuses the useTypeId and useNeed fields, which therefore end up holding the _god_item
          // values.
          string[] batchUseList = db._god_item.Split(';');
          this.useTypeId = System.Convert.ToInt32(batchUseList[0]);
          this.useNeed = System.Convert.ToInt32(batchUseList[1]);
          if (InterMsg.InterItemDef.GetItemNumInBag(useTypeId) / (useNeed) >= 1)
          {
            this.batchRp_go.SetActive(true);
          }
        }

        
        this.useItem_tf.AFSetX(278);
        this.batchItem_tf.gameObject.AFShow();
        this.CreateItem(batchItem_tf, db._god_item);
      }

      this.CreateItem(useItem_tf, itemList);
      this.needLv_lbl.text = db._need_level.ToString();
      upLv_go.SetActive(true);
    }
    else
    {
      nextShowType_lbl.text = "";
      nextAttr_lbl.text = "";
      break_go.SetActive(false);
      use_go.SetActive(false);
      batch_go.SetActive(false);
      autoBuy1_lbl.gameObject.SetActive(false);
      autoBuy2_lbl.gameObject.SetActive(false);
      this.nextLv_go.AFHide();
      this.upLv_go.SetActive(false);

    }

    // The same id digits 7 and 8 used for the count above give the number of points to light.
    int idLV = System.Convert.ToInt32(db._id.ToString().Substring(7, 2));
    this.SetShowLight(idLV);
    this.CreateUnlockTake();
  }

  /// <summary>
  /// Parses a "type;value" string. When there is no ';', both labels keep their old text. A
  /// non-numeric type throws from int.Parse.
  /// </summary>
  private void SetAttri(UILabel type, UILabel num, string str)
  {
    string[] strArr = str.Split(';');
    int attriType = int.Parse(strArr[0]);
    int attriNum = strArr.Length > 1 ? int.Parse(strArr[1]) : 0;
    if (strArr.Length > 1)
    {
      string attriTypeStr = Global.GetDBAttriTypeName(attriType, false) + "：";
      string numStr = Global.GetAttributeNum(attriType, attriNum, false, 2);
      type.text = attriTypeStr;
      num.text = numStr;
    }
  }
  /// <summary>
  /// Colours the owned count green when it covers the need and red when it does not, then closes
  /// the colour with NGUI's "[-]" and writes "/need" in light brown. For example, owning 3 against
  /// a need of 5 shows a red "3" followed by "/5".
  /// </summary>
  private void RefreshNum(int typeId, int need, UILabel lbl)
  {
    int have = InterMsg.InterItemDef.GetItemNumInBag(typeId);
    string color = "";
    if (have >= need)
    {
      color = ColorFormatHelper.GetUIColorStr(UtilUIColor.Green, true);
    }
    else
    {
      color = ColorFormatHelper.GetUIColorStr(UtilUIColor.Red, true);
    }
    lbl.text = StringHelper.BuildString(
      color,
      have,
      "[-]",
      ColorFormatHelper.GetUIColorStr(UtilUIColor.Brown_Light, true),
      "/", need);
  }
  /// <summary>
  /// The string must contain a ';'. If the parent already has a child, that child's PubItemView is
  /// rebuilt instead of adding another icon.
  /// </summary>
  private void CreateItem(Transform parent, string str)
  {
    string[] useList = str.Split(';');
    UtilItemParam param = new UtilItemParam();
    int typeId2 = useList[0].AFToInt(0);
    int need = useList[1].AFToInt(0);
    param.mParent = parent;
    param.mLocalScale = Vector3.one;
    param.mLocalPos = Vector3.zero;
    param.mTypeID = typeId2;
    param.mZipNum = need;
    param.ShowNumInBag = true;
    param.freshNum = true;
    param.ShowNumInDown = true;
    if (parent.childCount > 0)
    {
      parent.GetChild(0).GetComponent<PubItemView>().Create(param);
    }
    else
    {
      Global.uiMsgReceive.CreatPubItem(param);
    }
  }
  /// <summary>
  /// A positive multiple shows the current overview record's attributes, plus the next record's
  /// when _next_id is positive; otherwise the "full" marker is shown. A missing key is logged and
  /// leaves the overview unchanged. A multiple of 0 previews record 1 as the next step and shows
  /// the "none" name.
  /// </summary>
  private void SetOverViewAttri()
  {
    if (nMultipleNum > 0)
    {
      StarPulseAllAchieveDB db = JsonDB.Get_StarPulseAllAchieveDB(nMultipleNum);
      if (db == null)
      {
        LoggerHelper.Info("StarPulseAllAchieveDB表的Key 不存在  key: " + nMultipleNum.ToString(), null, true);
        return;
      }
      if (db._next_id > 0)
      {

        full_go.AFHide();
        next_go.AFShow();
        StarPulseAllAchieveDB db1 = JsonDB.Get_StarPulseAllAchieveDB(db._next_id);
        SetNextAttri(db1._attributecolumn);
      }
      else
      {
        full_go.AFShow();
        next_go.AFHide();
      }
      SetMyAttri(db._attributecolumn);
    }
    else
    {
      StarPulseAllAchieveDB db = JsonDB.Get_StarPulseAllAchieveDB(1);
      SetNextAttri(db._attributecolumn);
      name_lbl.text = Global.GetTip("VEIN_NONE");
    }
  }

  /// <summary>
  /// Pairs the idDic values, in enumeration order, with positions in stateList, baseAttriList,
  /// showRp and btnList. CreateVienItem fills idDic with keys 1, 2, and so on in turn. The wait
  /// after each lookup spreads the work over several frames, which is why restarts go through
  /// Process_Item_Change.
  /// </summary>
  private IEnumerator CheckRp()
  {
    int index = 0;
    foreach (int typeId in this.idDic.Values)
    {
      StarPulseDB db = JsonDB.Get_StarPulseDB(typeId);
      yield return WaitForSecondsCache.WaitForSeconds_001;

      if (db != null)
      {
        this.stateList[index].SetInfo(db._chapter_name + "：", Global.GetTip("VEIN_LV", "", db._nowlv), 0, 0);
        this.baseAttriList[index].SetInfo(db._attributecolumn, 0);
        this.showRp[index] = false;

        if (db._next_id != 0)
        {
          // A breakable record needs the player's level above _need_level and enough break items.
          // A non-breakable record also needs _need_multiple to be no more than the current
          // multiple, and then lights the dot if either the normal cost or the _god_item cost is
          // covered.
          if (db._can_break == 1 && db._need_level < Global.mInterClient.mMainCharacter.mLevel)
          {
            string[] strList = db._break_item.Split(';');
            this.batchTypeId = System.Convert.ToInt32(strList[0]);
            this.batchNeed = System.Convert.ToInt32(strList[1]);
            if (InterMsg.InterItemDef.GetItemNumInBag(this.batchTypeId) >= this.batchNeed)
            {
              this.showRp[index] = true;
            }
          }
          else if (db._can_break == 0 && db._need_level < Global.mInterClient.mMainCharacter.mLevel)
          {
            if (Global.mInterClient.mMainCharacter.mLevel >= db._need_level && db._need_multiple <= this.nMultipleNum)
            {
              string[] str = db._need_item.Split(';');
              int typeId2 = System.Convert.ToInt32(str[0]);
              int typeNeed = System.Convert.ToInt32(str[1]);
              if (InterMsg.InterItemDef.GetItemNumInBag(typeId2) / typeNeed >= 1)
              {
                this.showRp[index] = true;
              }
              else
              {
                string[] strGod = db._god_item.Split(';');
                typeId2 = System.Convert.ToInt32(strGod[0]);
                typeNeed = System.Convert.ToInt32(strGod[1]);
                if (InterMsg.InterItemDef.GetItemNumInBag(typeId2) / typeNeed >= 1)
                {
                  this.showRp[index] = true;
                }
              }
            }

          }
        }
        // The offset of one skips the overview button at btnList[0].
        btnList[index + 1].redPoint_go.SetActive(showRp[index]);
      }

      index++;
    }
  }

  /// <summary>
  /// Copies the server's per-chapter ids into idDic under 1-based keys. It updates or lazily
  /// creates one item widget in each existing child slot of itemParent_tf; ids with no slot are
  /// only logged. detailItemList[i] is refreshed alongside each slot.
  /// </summary>
  private void CreateVienItem()
  {
    this.nMultipleNum = Global.mInterClient.mMainCharacter.mVein;
    this.SetName();
    for (int i = 0; i < this.Info.nAttriId.Count; i++)
    {
      if (!this.idDic.ContainsKey(i + 1))
      {
        this.idDic.Add(i + 1, this.Info.nAttriId[i]);
      }
      else
      {
        this.idDic[i + 1] = this.Info.nAttriId[i];
      }
      if (this.itemParent_tf.childCount > i)
      {
        if (this.itemList.Count > i)
        {
          this.itemList[i].SetInfo(this.Info.nAttriId[i], this.nMultipleNum);
        }
        else
        {
          veinItemData data = Global.AddWidget<veinItemData>(this.itemParent_tf.GetChild(i), this.veinItemGo);
          this.itemList.Add(data);
          data.SetInfo(this.Info.nAttriId[i], this.nMultipleNum);
        }

        detailItemList[i].SetInfo(this.Info.nAttriId[i]);
      }
      else
      {
        LoggerHelper.Info("itemParent.Count <= i", null, true);
      }

    }

    Process_Item_Change();

    // Selects a tab only on the first data arrival. selectType comes from Init's parameter and
    // defaults to 0, the overview.
    if(this.selectBtn == null)
    {
      this.OnSelectBtn(btnList[selectType]);
    }
  }

  /// <summary>
  /// An effect is found by child name. If it already exists, the sprite's object is just toggled
  /// through AFHideShow. Otherwise the effect is loaded and the loaded object is renamed so the
  /// next call finds it.
  /// </summary>
  private void CreateEffect(UISprite spr,string name,Action<GameObject> callback = null)
  {
    for (int i = 0; i < spr.transform.childCount; i++)
    {
      if (spr.transform.GetChild(i).name.Equals(name))
      {
        spr.gameObject.AFHideShow();
        return;
      }
    }

    UIEffectParam param = new UIEffectParam();
    param.effectName = name;
    param.parentTf = spr.transform;
    param.uiCenterSprite = spr;
    param.loadDoneAction = (go) =>
    {
      go.name = name;
    };
    UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
  }

  /// <summary>
  /// Lays out the shown chapter's points. A line joins each point to the next one, and lines are
  /// pooled in lineList across calls. The first lv points are lit, with a pooled marker and a green
  /// label; the remaining points get a pale label. A second pass styles the lines and the point
  /// markers.
  /// </summary>
  private void SetShowLight(int lv)
  {
    int useNum = 0;
    for (int i = 0; i < showPanelData.pointArr.Length; i++)
    {
      UILabel label = showPanelData.nameTfArr[i].transform.GetComponentInChildren<UILabel>();

      if (i + 1 < showPanelData.pointArr.Length)
      {
        GameObject line;
        if (i < this.lineList.Count)
       {
          line = lineList[i];
        }
       else
        {
          line = Instantiate(this.line); 
          this.lineList.Add(line);
        }
        Transform t2 = showPanelData.pointArr[i].transform.parent;
        Transform t1 = showPanelData.pointArr[i + 1].transform.parent;

        SetLine(t1, t2, line);
      }

      if (i >= lv)
      {
        if(label == null)
        {
          LoggerHelper.Info("name is null", null, true);
        }
        else
        {
          label.color = AFUtil.BuildColor(255, 254, 239, 255);
        }
       
      }
      else
      {
        GameObject point;
        // Lit points are the first lv slots, so useNum equals i here and the pooled marker at
        // index i is reused.
        if (pointList.Count > useNum)
        {
          point = pointList[i];
          point.transform.SetParent(showPanelData.pointArr[i].transform);
        }
        else
        {
          point = Global.AddWidget<Transform>(showPanelData.pointArr[i].transform, point_go).gameObject;
          pointList.Add(point);
          UISprite seletePoint = pointList[i].transform.Find("effectSpr").GetComponent<UISprite>();
          CreateEffect(seletePoint, "xuewei_chixufaguang_effect");
        }

        point.transform.AFSetXYZ(0f, 0f, 0f);

        label.color = AFUtil.BuildColor(75, 219, 91, 255);
        useNum++;
      }
      showPanelData.pointArr[i].GetComponent<UISprite>().spriteName = "img_jm_xw";
      showPanelData.pointArr[i].GetComponent<UISprite>().MakePixelPerfect();
      showPanelData.pointArr[i].SetActive(true);
    }
    // Markers below useNum get the thick line sprite (height 8) and are shown. Markers from useNum
    // on get the thin one (height 3) and are hidden.
    for (int i = 0; i < pointList.Count; i++)
    {
      if (i < useNum)
      {
        if (i < lineList.Count)
        {
          UISprite seleSpr = lineList[i].GetComponent<UISprite>();
          seleSpr.spriteName = "img_jm_jmxian2";
          seleSpr.height = 8;
        }
       

        pointList[i].gameObject.AFShow();
        // The highlight sprite moves onto the last lit point. It flashes only when UpResultInfo
        // has set isUp, and isUp is cleared so the flash happens once per level gain.
        if (i == lv - 1)
        {
          if (this.pointEff_spr != null)
          {
            this.pointEff_spr.transform.SetParent(pointList[i].transform);
            this.pointEff_spr.transform.AFSetXY(0, 0);
            this.pointEff_spr.transform.AFSetScaleAll(1);

            if (isUp)
            {
              pointEff_spr.gameObject.AFHideShow();
              isUp = false;
            }
            else
            {
              pointEff_spr.gameObject.AFHide();
            }
          }
        }
      }
      else
      {
        if (i < lineList.Count)
        {
          UISprite seleSpr = lineList[i].GetComponent<UISprite>();
          seleSpr.spriteName = "img_jm_jmxian1";
          seleSpr.height = 3;
        }
        
        pointList[i].gameObject.AFHide();

        if (i < pointEffectList.Count)
        {
          pointEffectList[i].gameObject.AFHide();
        }
      }
    }
  }

  /// <summary>
  /// When the player's level is below _need_level, or the multiple is below _need_multiple, the
  /// upgrade block is replaced by two requirement rows, each showing required against current.
  /// These rows are created once and then reused.
  /// </summary>
  private void CreateUnlockTake()
  {
    if (Global.mInterClient.mMainCharacter.mLevel < showPanelData.DB._need_level
      || showPanelData.DB._need_multiple > this.nMultipleNum)
    {
      if (taskList.Count <= 0)
      {
        for (int i = 0; i < 2; i++)
        {
          veinTaskItemData task = Global.AddWidget<veinTaskItemData>(task_tf, veinTaskGo);
          this.taskList.Add(task);
        }
        task_tf.GetComponent<UIGrid>().Reposition();
      }

      taskList[0].SetInfo(showPanelData.DB._need_level, Global.mInterClient.mMainCharacter.mLevel,"VEIN_TASK1");
      taskList[1].SetInfo(showPanelData.DB._need_multiple, nMultipleNum,"VEIN_TASK2");

      this.upLv_go.SetActive(false);
      this.other_lbl.gameObject.SetActive(true);
      other_lbl.text = Global.GetTip("I_S_P_D_11472");

    }
    else
    {
      upLv_go.SetActive(showPanelData.DB._next_id > 0);
      other_lbl.gameObject.SetActive(false);
    }
  }

  /// <summary>
  /// Records whose _next_id is 0 end a chapter. Each one is added to ZhangJieList and adds
  /// (_maxlevel + 1) * _max_hole to maxSum; for example, _maxlevel 4 and _max_hole 8 add 40. Point
  /// names are collected for the current chapter key only until its final record appears, so this
  /// relies on StarPulseDBDict listing each chapter's records before that chapter's final one.
  /// </summary>
  private void LoadZhangjie()
  {
    int zhangjieKey = 1;
    foreach(KeyValuePair<int,StarPulseDB> iter in JsonDB.StarPulseDBDict)
    {
      if(iter.Value._next_id == 0)
      {
        this.ZhangJieList.Add(iter.Value);
        this.maxSum += (iter.Value._maxlevel + 1) * iter.Value._max_hole;
        zhangjieKey++;
      }

      if(System.Convert.ToInt32(iter.Value._id.ToString().Substring(6, 1)) == 1
        && zhangjieKey == System.Convert.ToInt32(iter.Value._id.ToString().Substring(4, 1))
        && System.Convert.ToInt32(iter.Value._id.ToString().Substring(7, 2)) > 0)
      {
        if (!nameDic.ContainsKey(zhangjieKey))
        {
          nameDic.Add(zhangjieKey, new List<string>());
        }
        this.nameDic[zhangjieKey].Add(iter.Value._name);
      }
    }
    SetItemName();
  }

  /// <summary>
  /// Adds one name widget to each name slot of the chapter's detail view. When names exist, the
  /// list must hold at least as many names as there are slots.
  /// </summary>
  private void SetItemName()
  {
    foreach(KeyValuePair<int,List<string>> iter in this.nameDic)
    {
      List<string> list = iter.Value;
      this.detailItemList[iter.Key - 1].SetNameAndPoint();
      for(int i=0;i< this.detailItemList[iter.Key - 1].nameTfArr.Length; i++)
      {
        GameObject go = Instantiate(name_go);
        go.transform.SetParent(this.detailItemList[iter.Key - 1].nameTfArr[i]);
        go.transform.AFSetXY(0, 0);
        go.transform.AFSetScaleAll(1);
        UILabel nameLabel = go.transform.Find("Name").GetComponent<UILabel>();
        go.SetActive(true);
        if (list.Count > 0)
        {
          nameLabel.text = list[i];
        }
      }
    }
  }

  /// <summary>
  /// Vector3.Angle returns an unsigned angle from 0 to 180, so the sign of the y difference chooses
  /// the rotation direction. The fill is the distance divided by the sprite width; for example, a
  /// distance of 60 on a 120-wide sprite gives 0.5.
  /// </summary>
  private void SetLine(Transform point2,Transform point1,GameObject goLine)
  {
    Vector3 pos = point2.localPosition - point1.localPosition;
    Vector3 dir = pos.normalized;
    float pointS = Vector3.Distance(point2.localPosition, point1.localPosition);

    goLine.transform.parent = point2.transform;
    goLine.transform.localPosition = Vector3.zero;
    goLine.transform.localScale = Vector3.one;
   
    float angle = Vector3.Angle(point2.localPosition - point1.localPosition, Vector3.left);
    if(point2.localPosition.y - point1.localPosition.y < 0)
    {
      goLine.transform.localEulerAngles = Vector3.forward * angle;
    }
    else
    {
      goLine.transform.localEulerAngles = -Vector3.forward * angle;
    }
    goLine.GetComponent<UISprite>().fillAmount = pointS / goLine.GetComponent<UISprite>().width;
  }

  /// <summary>
  /// Creates a new line at the midpoint of the two points and sets its width to the distance
  /// between them. A downward direction is flipped first so that the angle measured from the right
  /// still aligns the sprite. For example, points (0,0) and (100,0) give position (50,0), angle 0
  /// and width 100.
  /// </summary>
  private void LoadStarLine(Transform point1,Transform point2,int i)
  {
    Vector3 dir = (point2.localPosition - point1.localPosition).normalized;
    float dis = Vector3.Distance(point1.localPosition, point2.localPosition);

    Vector3 targetDir = point2.localPosition - point1.localPosition;

    if(point2.localPosition.y - point1.localPosition.y < 0)
    {
      targetDir = -targetDir;
    }

    float angle = Vector3.Angle(targetDir, Vector3.right);

    GameObject go = GameObject.Instantiate(line.gameObject);
    go.transform.parent = this.lineParent;
    go.transform.localPosition = Vector3.zero;
    go.transform.localScale = Vector3.one;
 
    go.gameObject.AFShow();
    this.lineList.Add(go);
    go.transform.localPosition = dir * (dis * 0.5f) + point1.localPosition;

    go.transform.localEulerAngles = Vector3.forward * angle;
    go.GetComponent<UISprite>().SetDimensions((int)dis, go.GetComponent<UISprite>().height);
    
  }

  #endregion
  #region ExtraMembers
  public UILabel autoBuy1_lbl;
  public GameObject autoBuy1_go;
  public GameObject autoSate1_go;

    public UILabel autoBuy2_lbl;
    public GameObject autoBuy2_go;
    public GameObject autoBuySate2_go;

    public GameObject arrow_go;
  public UIScrollView state_sv;
  public UISprite pointEff_spr;
  public GameObject batchRp_go;
  public GameObject useRp_go;
  public GameObject breakRp_go;
  public UISprite overBgEff_spr;
  public UISprite effect_spr;
  public GameObject point_go;
  public GameObject nextLv_go;
  public GameObject bg_go;
  public UILabel useNum_lbl;
  public UILabel autoNum_lbl;
  public Transform line_tf;
  public UISprite line_spr;
  public Transform breakItem_tf;
  public Transform batchItem_tf;
  public Transform useItem_tf;
  public UILabel useSuccR_lbl;
  public UILabel batchSuccR_lbl;
  public GameObject break_go;
  public GameObject help_go;
  public GameObject rank_go;
  public GameObject get_go;
  public GameObject batch_go;
  public GameObject use_go;
  public GameObject name_go;
  public GameObject overView_go;
  public UILabel other_lbl;
  public Transform task_tf;
  public GameObject detail_go;
  public Transform point_tf;
  public GameObject details_go;
  public UILabel haveNum_lbl;
  public UILabel showAttrNum_lbl;
  public UILabel showType_lbl;
  public GameObject upLv_go;
  public UILabel nextAttr_lbl;
  public UILabel nextShowType_lbl;
  public UILabel needLv_lbl;
  public UILabel nextName_lbl;
  public UILabel havePrice_lbl;
  public UILabel needPrice_lbl;
  public UIButton get_btn;
  public UILabel succRate_lbl;
  public UIButton batch_btn;
  public UILabel batch_lbl;
  public UIButton use_btn;
  public UILabel use_lbl;
  public UILabel title_lbl;
  public Transform itemParent_tf;
  public UILabel barNum_lbl;
  public UISprite slider_spr;
  public UIButton help_btn;
  public UIButton rank_btn;
  public Transform btnParent_tf;
  public Transform content_tf;
  public UILabel name_lbl;
  public Transform mAttrItem_tf;
  public GameObject next_go;
  public Transform nextItem_tf;
  public GameObject full_go;
  public GameObject base_go;
  public Transform baseAttrItem_tf;
  public GameObject state_go;
  public Transform stateAttrItem_tf;

  private GameObject pointEff;

  public GameObject line;

  private bool autoBuyState1 = false;
  private bool autoBuyState2 = false;

  /// <summary>
  /// The setter also updates the state marker, so the toggle buttons use this property rather than
  /// the field.
  /// </summary>
  public bool GetAutoBuyState1
  {
    get
    {
      return this.autoBuyState1;
    }
    set
    {
      this.autoBuyState1 = value;
      this.SetAutoBuyState1(this.autoBuyState1);
    }
  }

  public bool GetAutoBuyState2
  {
    get { return this.autoBuyState2; }
    set
    {
      this.autoBuyState2 = value;
      this.SetAutoBuyState2(this.autoBuyState2);
    }
  }

    /// <summary>
    /// Handle to the running CheckRp pass, so Process_Item_Change can stop it.
    /// </summary>
    Coroutine co;
  public Transform lineParent;
  public GameObject veinItemGo;
  public GameObject veinBtnGo;
  public GameObject veinTaskGo;
  public GameObject baseAttributeItem_pref;
  StarPulse.S_C_OpenPanel info;
  /// <summary>
  /// Filled from detail_go's children; index is chapter number minus one.
  /// </summary>
  List<veinDetailItemData> detailItemList = new List<veinDetailItemData>();
  veinTypeBtnData selectBtn;
  List<veinTaskItemData> taskList = new List<veinTaskItemData>();
  List<GameObject> XianEffList = new List<GameObject>();
  List<GameObject> lineList = new List<GameObject>();
  List<GameObject> pointList = new List<GameObject>();
  List<GameObject> pointEffectList = new List<GameObject>();
  List<StarPulseDB> ZhangJieList = new List<StarPulseDB>();
  List<veinItemData> itemList = new List<veinItemData>();
  /// <summary>
  /// Index 0 is the overview tab and index k is chapter k, as built by CreateBtn.
  /// </summary>
  List<veinTypeBtnData> btnList = new List<veinTypeBtnData>();
  int selectType;
  attributeItemData nowAttri;
  attributeItemData nextAttri;
  List<attributeItemData> stateList = new List<attributeItemData>();
  List<attributeItemData> baseAttriList = new List<attributeItemData>();
  veinDetailItemData showPanelData;
  Dictionary<int, List<StarPulseDB>> typeDBDic = new Dictionary<int, List<StarPulseDB>>();
  Dictionary<int, List<string>> nameDic = new Dictionary<int, List<string>>();
  /// <summary>
  /// Maps each 1-based chapter index to its current record id. Filled by CreateVienItem and updated
  /// by UpResultInfo.
  /// </summary>
  Dictionary<int, int> idDic = new Dictionary<int, int>();
  /// <summary>
  /// One red-dot flag per overview row, matching the five rows built in ResetAttri.
  /// </summary>
  bool[] showRp = new bool[5];
  /// <summary>
  /// Sum over chapters of (_maxlevel + 1) * _max_hole, used as the slider maximum.
  /// </summary>
  int maxSum;
  int haveNum;
  /// <summary>
  /// Taken from the main character's mVein; it gates upgrades through _need_multiple and selects
  /// the overview record.
  /// </summary>
  int nMultipleNum;
  PubItemView item1;
  PubItemView item2;
  PubItemView item3;
  int mType;//0代表全部信息
  int useTypeId = 0;
  int batchTypeId = 0;
  int useNeed = 0;
  int batchNeed = 0;
  /// <summary>
  /// Set by UpResultInfo and cleared by SetShowLight after the point flash plays.
  /// </summary>
  bool isUp = false;
  #endregion
  #region FrameEventHandling
  /// <summary>
  /// Listeners are registered before any server reply can arrive. effect_spr is hidden before its
  /// effect loads, so the break effect appears only when UpResultInfo shows it.
  /// </summary>
  void Awake()
  {
    AddListeners();
    CreateEffect(this.overBgEff_spr, "jingmai_effect");
    effect_spr.gameObject.AFHide();
    CreateEffect(this.effect_spr, "xuewei_tupo_effect");
    Global.LoadEffect("xuewei_dianliang_effect", pointEff_spr, (go) =>
    {
      pointEff = go;
    }, true);
  }

  void OnDestroy()
  {
    RemoveListeners();
  }
  #endregion
  #region Children
  #endregion
  /// <summary>
  /// 添加监听
  /// </summary>
  private void AddListeners()
  {
    MsgDispatch.AddListener("veinTypeBtnData_Click", OnSelectBtn);
    MsgDispatch.AddListener("VeinPanelViewData_StarPulse2", UpResultInfo);
    MsgDispatch.AddListener("VeinPanelViewData_StarPulse1", SetInfo);
    MsgDispatch.AddListener("Vein_ClickItem", OnClickVeinItem);
  }

  /// <summary>
  /// 移除监听
  /// </summary>
  private void RemoveListeners()
  {
    MsgDispatch.RemoveListener("veinTypeBtnData_Click", OnSelectBtn);
    MsgDispatch.RemoveListener("VeinPanelViewData_StarPulse2", UpResultInfo);
    MsgDispatch.RemoveListener("VeinPanelViewData_StarPulse1", SetInfo);
    MsgDispatch.RemoveListener("Vein_ClickItem", OnClickVeinItem);

  }
  #region Setter & Getter
  /// <summary>
  /// Replies that are not an S_C_OpenPanel are ignored. Item creation runs before the overview and
  /// the slider, because it sets nMultipleNum.
  /// </summary>
  private void SetInfo(object param)
  {
    this.Info = param as StarPulse.S_C_OpenPanel;
    if (this.Info != null)
    {
      this.CreateVienItem();
      this.SetOverViewAttri();
      this.SetSlider(this.maxSum, this.Info.SumPulseUnlockHold);
    }

  }
  /// <summary>
  /// Order matters here. Detail views must exist before LoadZhangjie names their points, chapters
  /// must be loaded before CreateBtn, and the attribute rows must exist before a reply starts
  /// CheckRp. The data request is sent last.
  /// </summary>
  public override void Init(object param)
  {
    if (param != null)
    {
      this.selectType = System.Convert.ToInt32(param);
    }
    this.ResetDetailItem();
    this.LoadZhangjie();
    this.CreateBtn();
    this.ResetAttri();
    ModelManager.Instance.Get<VeinPanelViewData>().Send_OpenInfo();
  }


  #endregion

}
#pragma warning restore 157
