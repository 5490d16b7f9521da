using LogicLibrary;
using UnityEngine;
using XLua;

#if GAME_LUA
public class ShenBingLingFuRhItemRView : MonoBehaviour
{
    public UISprite num_spr;
    public GameObject gou_go;
    public UISprite gou_spr;
    public UILabel attrNameR_lbl;
    public UISprite guaIcon_spr;
    public UILabel num_lbl;
    ShenBingPracticeSpiritPanelLogic panelLogic;
    bool gouState = false;
	public ShenBingPracticeSpiritPanelLogic GetPanelLogic
	{
		get
		{
			if (panelLogic == null)
			{
				panelLogic = ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>();
			}
			return panelLogic;
		}
	}
    public bool GetGouState
    {
        get
        {
            GetGouStateLua();
            return gouState;
        }
        set
        {
            gouState = value;
            SetGouStateUI(gouState);
        }
    }
    private void AddUIListeners()
    {
		UIEventListener.Get(gou_go).onClick = GouClick;
    }
    private void AddListeners()
    {
    }
    private void RemoveListeners()
    {
    }
    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
    void OnDestroy()
    {
        RemoveListeners();
    }
    public void InitShowInfo(ShenBingLlingItemTipAttrData attrData, int pos)
    {
        GetGouState = false;
        attrNameR_lbl.text = Global.GetTip("WingLianLing_Tip_9", Global.GetAttributeName(attrData.attrId), Global.GetAttributeNum(attrData.attrId, attrData.attrValue));
        num_lbl.text = "";
        if (attrData.guaNum > 0)
        {
	        GameObjectExpand.AFShow(guaIcon_spr.gameObject);
			guaIcon_spr.spriteName = GetPanelLogic.GetSmallIconName(pos);
            guaIcon_spr.MakePixelPerfect();
            num_lbl.text = "x" + attrData.guaNum;
            num_spr.spriteName = GetPanelLogic.GuaNumIconName(attrData.guaNum);
            num_spr.MakePixelPerfect();
        }
        else
        {
	        GameObjectExpand.AFHide(guaIcon_spr.gameObject);
        }
    }
    public void SetGouStateUI(bool gouStateTemp = false)
    {
        gou_spr.gameObject.SetActive(gouStateTemp);
    }
    public void GetGouStateLua()
    {
    }
    public void GouClick(GameObject go)
    {
        PlaySound();
        AllaNor.MsgDispatch.SendMsg("refreshGouState", gameObject.name);
    }
    public void PlaySound()
    {
	    Global.OpenCloseSound();
    }
}
#else
#endif
