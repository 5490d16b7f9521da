







using UnityEngine;


using ObnoRio;

using AllaNor;

using DG.Tweening;

using UnityEngine.EventSystems;

using UnityEngine.UI;


using InterMsg;

using UnityEngine.Networking;



#if UNITY_EDITOR
using UnityEditor;
#endif

using XLua;

public class PigTipPanelView : CustomBehavior
{

    public GameObject mask_go;
    public UIGrid button_grid;
    public GameObject leftBtn_go;
    public GameObject middleBtn_go;
    public GameObject rightBtn_go;

    public UILabel title_lbl;
    public UILabel content_lbl;
    public UITexture goldIcon_tex;
    public UILabel chuanBtn_lbl;
    public UILabel qianWangBtn_lbl;
    public UILabel quXiaoBtn_lbl;
    public UILabel goldNum_lbl;
    public UISprite goldIcon_spr;
    public GameObject chuan_go;
    public GameObject qianWang_go;
    public GameObject quXiao_go;

    public delegate void ButtonClick();

    // 面板名字
    public const string panelName = "pigtippanel";


    public const string PigTipPanelRefresh = "PigTipPanelRefresh";

    private RaisePigTipData pigTipData = null;

    void RefreshPanelInfoShow(object param = null)
    {
        pigTipData = param as RaisePigTipData;
        if (pigTipData != null)
        {
            if (!string.IsNullOrEmpty(pigTipData.Title))
            {
                title_lbl.text = pigTipData.Title;
            }
            else
            {
                title_lbl.text = Global.GetTip("RaiseTip_Tip_1");
            }
            content_lbl.text = pigTipData.Text;

            if (!string.IsNullOrEmpty(pigTipData.LButtonFont))
            {
                quXiaoBtn_lbl.text = pigTipData.LButtonFont;
                leftBtn_go.AFShow();
            }
            else
            {
                leftBtn_go.AFHide();
            }

            if (!string.IsNullOrEmpty(pigTipData.MButtonFont))
            {
                qianWangBtn_lbl.text = pigTipData.MButtonFont;
                middleBtn_go.AFShow();
            }
            else
            {
                middleBtn_go.AFHide();
            }

            if (!string.IsNullOrEmpty(pigTipData.RButtonFont))
            {
                chuanBtn_lbl.text = pigTipData.RButtonFont;
                ShowIcon(pigTipData.RCostIconName);
                goldNum_lbl.text = pigTipData.RCostNum.ToString();
                rightBtn_go.AFShow();
            }
            else
            {
                rightBtn_go.AFHide();
            }

        }

        button_grid.Reposition();
    }

    void AddUIListeners()
    {
        UIEventListener.Get(chuan_go).onClick = ChuanClick;
        UIEventListener.Get(qianWang_go).onClick = QianWangClick;
        UIEventListener.Get(quXiao_go).onClick = QuXiaoClick;
        UIEventListener.Get(mask_go).onClick = MaskClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener(PigTipPanelRefresh, RefreshPanelInfoShow);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(PigTipPanelRefresh, RefreshPanelInfoShow);
    }

    void Awake()
    {
        AddListeners();

    }

    void Start()
    {
        AddUIListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();

    }


    public override void Init(object param)
    {
        RefreshPanelInfoShow(param);
    }

    void ShowIcon(string nameIcon = "")
    {
        if (goldIcon_spr.atlas != null && goldIcon_spr.atlas.GetSprite(nameIcon) != null)
        {
            goldIcon_spr.spriteName = nameIcon;
            goldIcon_tex.gameObject.AFHide();
        }
        else
        {
            var textureParam = new UITextureParam(goldIcon_tex.gameObject);
            textureParam.texturePath = AssetsManager.data_GoodIconPath + nameIcon;
            textureParam.texture = goldIcon_tex;
            UITextureManager.Instance.LoadTexture(textureParam);
            goldIcon_tex.gameObject.AFShow();
            goldIcon_spr.spriteName = "";
        }

    }

    void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    void TestFunction()
    {
    }

    public void MaskClick(GameObject go)
    {
        ClosePanel();
    }

    public void ChuanClick(GameObject go)
    {
        PlaySound();
        if (pigTipData != null)
        {
            pigTipData.RCallBack?.Invoke();
        }
        ClosePanel();
    }
    public void QianWangClick(GameObject go)
    {
        PlaySound();
        if (pigTipData != null)
        {
            pigTipData.MCallBack?.Invoke();
        }
        ClosePanel();
    }
    public void QuXiaoClick(GameObject go)
    {
        PlaySound();
        if (pigTipData != null)
        {
            pigTipData.LCallBack?.Invoke();
        }
        ClosePanel();
    }


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

public class RaisePigTipData
{
    public string Title; 
    public string Text;
    public string LButtonFont;
    public string RButtonFont;
    public string MButtonFont;
    public string RCostIconName;
    public int RCostNum;

    public PigTipPanelView.ButtonClick LCallBack;   
    public PigTipPanelView.ButtonClick RCallBack;
    public PigTipPanelView.ButtonClick MCallBack;

    public RaisePigTipData()
    {
        Title = "";
        Text = "";
        LButtonFont = "";
        RButtonFont = "";
        MButtonFont = "";
        RCostIconName = "";
    }

}
