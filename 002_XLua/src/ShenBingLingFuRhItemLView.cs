using LogicLibrary;
using UnityEngine;
using XLua;


#if GAME_LUA
public class ShenBingLingFuRhItemLView : MonoBehaviour
{
    public UISprite num_spr;
    public GameObject suoIcon_go;
    public UILabel attrNameL_lbl;
    public UISprite guaIcon_spr;
    public UILabel num_lbl;
    public const string suoIconName1 = "img_suo3";
    public const string suoIconName2 = "img_suo4";
    ShenBingPracticeSpiritPanelLogic panelLogic;
    bool lockIs = false;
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
    public bool GetLockState
    {
        get
        {
            GetLockStateLua();
            return lockIs;
        }
        set
        {
            lockIs = value;
            SetLockStateUI(lockIs);
        }
    }
    private void AddUIListeners()
    {
		UIEventListener.Get(suoIcon_go).onClick = SuoIconClick;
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
        GetLockState = false;
        attrNameL_lbl.text = Global.GetTip("WingLianLing_Tip_9", Global.GetAttributeName(attrData.attrId), Global.GetAttributeNum(attrData.attrId, attrData.attrValue));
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
    public void SetLockStateUI(bool lockState = false)
    {
        if (lockState)
        {
            suoIcon_go.transform.GetComponent<UISprite>().spriteName = suoIconName1;
        }
        else 
        {
            suoIcon_go.transform.GetComponent<UISprite>().spriteName = suoIconName2;
        }
    }
    public void GetLockStateLua()
    {
    }
    public void SuoIconClick(GameObject go)
    {
        PlaySound();
        AllaNor.MsgDispatch.SendMsg("refreshLockState", gameObject.name);
    }
    public void PlaySound()
    {
	    Global.OpenCloseSound();
    }
}
#else
#endif
