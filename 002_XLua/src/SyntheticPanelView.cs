/*
 * Drives an item-combining panel: the left slot shows the consumed item with its bag count against
 * the cost, the right slot the resulting item, plus a currency cost and a chosen count. Init
 * passes a settings dictionary to RefreshPanelInfoShow, which fills the slots and derives
 * maxInputNum from the bag count. The minus, plus, max and keyboard controls keep the count within
 * 0 and maxInputNum, writing it through GetInputNum so both count labels follow. The combine
 * button sends a request through SyntheticPanelLogic, and a RefreshShow message with the outcome
 * closes the panel or shows a failure alert.
 */
using DG.Tweening;
using Fusionsystem;
using InterMsg;
using LogicLibrary;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

[Hotfix]
public class SyntheticPanelView : CustomBehavior
{
    //Lbael
    public UILabel numL_lbl;
    public UILabel numR_lbl;
    public UILabel num_lbl;
    public UILabel goldNum_lbl;

    //Sprite
    public UISprite leftItemBg_spr;
    public UISprite rightItemBg_spr;
    public UISprite goldIcon_spr;

    //Texture
    public UITexture leftItem_tex;
    public UITexture rightItem_tex;

    //GameObject
    public GameObject jian_go;
    public GameObject inputKuang_go;
    public GameObject add_go;
    public GameObject max_go;
    public GameObject synthetic_go;
    public GameObject maskClose_go;

    private int leftItemId;
    private int rightItemId;

    private int costMoneyId;
    private int costMoneyNum;
    private int costItemNum;

    private Dictionary<string, object> curDataDict;

    private int curInputNum;
    /// <summary>
    /// The setter also rewrites num_lbl and numR_lbl, so count changes must go through this
    /// property rather than curInputNum.
    /// </summary>
    public int GetInputNum
    {
        get
        {
            return this.curInputNum;
        }
        set
        {
            this.curInputNum = value;
            this.RefreshInputNumShow();
        }
    }

    private int curItemMaxNum;
    /// <summary>
    /// Re-reads the left item's bag count on every get; unlike maxInputNum it is not divided by the
    /// cost.
    /// </summary>
    public int GetCurItemMaxNum
    {
        get
        {
            this.curItemMaxNum = InterItemDef.GetItemNumInBag(this.leftItemId);
            return curItemMaxNum;
        }
    }

    public const string RefreshShow = "RefreshShow";
    public const string panelName = "syntheticpanel";

    /// <summary>
    /// Number of combinations the bag can pay for, set only when CostItemNum is supplied; it bounds
    /// every count control.
    /// </summary>
    private int maxInputNum;

    private void RefreshPanelInfoShow(object param)
    {
        var dict = param as Dictionary<string, object>;
        this.curDataDict = dict;
        if (dict.ContainsKey("LeftItemID"))
        {
            var leftItemId = (int)dict["LeftItemID"];
            // Icon and background are reloaded only when the ID changes, so refreshes for the same
            // item skip the texture load.
            if (leftItemId != this.leftItemId)
            {
                this.leftItemId = leftItemId;

                InterItemDef def = InterClient.mItemDesp2[this.leftItemId];

                UITextureParam textureParam = new UITextureParam(this.leftItem_tex.gameObject);
                textureParam.texturePath = AssetsManager.data_GoodIconPath + def._DB._icon_id.ToString();
                textureParam.texture = this.leftItem_tex;
                UITextureManager.Instance.LoadTexture(textureParam, true);

                this.leftItemBg_spr.spriteName = EquipUtil.GetQualityBgSprName(def._DB._quality);
            }
        }
        if (dict.ContainsKey("RightItemID"))
        {
            var rightItemId = (int)dict["RightItemID"];
            if (rightItemId != this.rightItemId)
            {
                this.rightItemId = rightItemId;

                InterItemDef def = InterClient.mItemDesp2[this.rightItemId];

                UITextureParam textureParam = new UITextureParam(this.rightItem_tex.gameObject);
                textureParam.texturePath = AssetsManager.data_GoodIconPath + def._DB._icon_id.ToString();
                textureParam.texture = this.rightItem_tex;
                UITextureManager.Instance.LoadTexture(textureParam, true);

                this.rightItemBg_spr.spriteName = EquipUtil.GetQualityBgSprName(def._DB._quality);
            }
        }
        if (dict.ContainsKey("MoneyID"))
        {
            this.costMoneyId = (int)dict["MoneyID"];
            // The currency ID itself serves as the cost icon's sprite name.
            this.goldIcon_spr.spriteName = this.costMoneyId.ToString();
        }
        if (dict.ContainsKey("MoneyNum"))
        {
            this.costMoneyNum = (int)dict["MoneyNum"];
            this.goldNum_lbl.text = this.costMoneyNum.ToString();
        }
        // Reads this.leftItemId, so it relies on the LeftItemID block above having run first in
        // the same call.
        if (dict.ContainsKey("CostItemNum"))
        {
            var leftItemNum = InterItemDef.GetItemNumInBag(this.leftItemId);
            this.costItemNum = (int)dict["CostItemNum"];
            // Green when affordable, e.g. 5 in bag against a cost of 3; red for 2 against 3.
            if (leftItemNum >= this.costItemNum)
            {
                this.numL_lbl.text = Global.GetTip("SyntheticPanel_Green", leftItemNum, this.costItemNum);
            }
            else
            {
                this.numL_lbl.text = Global.GetTip("SyntheticPanel_Red", leftItemNum, this.costItemNum);
            }

            // Integer division: 7 in the bag at 3 each gives 2, and the count starts at 1; 2 in
            // the bag gives 0 and a count of 0. A cost of zero throws here and Init's catch
            // swallows it.
            this.maxInputNum = leftItemNum / this.costItemNum;
            if(maxInputNum >= 1)
            {
                this.GetInputNum = 1;
            }
            else
            {
                this.GetInputNum = 0;
            }        
        }
    }

    private void RefreshPanelShow(object param)
    {
        try
        {
            // A parameter of another type makes the cast null, the access throws and the empty
            // catch drops the message.
            var result = (param as Fusionsystem.Fusionsystem).windowparam;
            // A windowparam of 1 counts as success and closes the panel; any other value shows the
            // failure tip and leaves it open.
            if (result == 1)
            {
                this.ClosePanel();
            }
            else
            {
                //显示合成失败
                Global.Alert(Global.GetTip("SyntheticPanel_FailTip"));                
            }
        }
        catch
        {

        }
    }

    private void RefreshInputNumShow()
    {
        this.num_lbl.text = this.GetInputNum.ToString();
        this.numR_lbl.text = this.GetInputNum.ToString();
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(this.jian_go).onClick = this.JianClick;
        UIEventListener.Get(this.inputKuang_go).onClick = this.InputKuangClick;
        UIEventListener.Get(this.add_go).onClick = this.AddClick;
        UIEventListener.Get(this.max_go).onClick = this.MaxClick;
        UIEventListener.Get(this.synthetic_go).onClick = this.SyntheticClick;
        UIEventListener.Get(this.maskClose_go).onClick = this.MaskCloseClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("Numkeyboard_CompleteEnter", this.CompleteEnter);
        MsgDispatch.AddListener(RefreshShow, this.RefreshPanelShow);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Numkeyboard_CompleteEnter", this.CompleteEnter);
        MsgDispatch.RemoveListener(RefreshShow, this.RefreshPanelShow);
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

    public override void Init(object param)
    {
        // A null parameter leaves the panel as it was; exceptions while filling it are swallowed,
        // possibly leaving slots partly filled.
        if (param == null) return;
        try
        {
            var paramDict = param as Dictionary<string, object>;
            this.RefreshPanelInfoShow(paramDict);
        }
        catch
        {

        }
    }

    //数据请求
    private void ItemSynthetic()
    {
        // Sends the result item ID and the chosen count.
        ModelManager.Instance.Get<SyntheticPanelLogic>().SendMsg(200, this.rightItemId, this.GetInputNum);        
    }

    private void CompleteEnter(object param)
    {
        // Values outside 0 to maxInputNum are ignored and the old count stays; a non-int parameter
        // throws on the cast.
        var num = (int)param;
        if(num >= 0 && num <= maxInputNum)
        {
            this.GetInputNum = num;
        }
    }

    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }


    //************按钮点击************

    public void JianClick(GameObject go)
    {
        this.PlaySound();
        // The count stops at 0; pressing minus there shows a tip instead.
        if(this.GetInputNum > 0)
        {
            this.GetInputNum -= 1;
        }
        else
        {
            Global.Alert(Global.GetTip("SelectCrusadeTip_5"));
        }        
    }

    public void InputKuangClick(GameObject go)
    {
        var diction = new Dictionary<string, object>();
        // Passes the current count, the upper bound and the input box position; CompleteEnter
        // accepts the typed value.
        diction.Add("default", GetInputNum);
        diction.Add("max", this.maxInputNum);
        diction.Add("pos", this.inputKuang_go.transform.position);
        MsgDispatch.SendMsg(LocalMsgType.NUM_KEY_BOARD, diction, true);
    }

    public void AddClick(GameObject go)
    {
        this.PlaySound();
        if (this.GetInputNum < this.maxInputNum)
        {
            this.GetInputNum += 1;
        }
        else
        {
            Global.Alert(Global.GetTip("SelectCrusadeTip_6"));
        }
    }

    public void MaxClick(GameObject go)
    {
        this.PlaySound();
        // When already at the maximum, including a maximum of 0, max shows the same tip as plus.
        if (this.GetInputNum < this.maxInputNum)
        {
            this.GetInputNum = this.maxInputNum;
        }
        else
        {
            Global.Alert(Global.GetTip("SelectCrusadeTip_6"));
        }
    }

    public void SyntheticClick(GameObject go)
    {
        this.PlaySound();
        this.ItemSynthetic();
    }

    public void MaskCloseClick(GameObject go)
    {
        this.ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
