/*
 * Shows one attribute line of an item tip: the attribute name with its formatted value, plus an
 * optional symbol icon and count icon. InitInfoShow parses the string ids and looks up the symbol
 * table through the cached panel logic to choose the small icon.
 */
using LogicLibrary;
using UnityEngine;


public class ShenBingLlItemTipAttrItemView : MonoBehaviour
{
    public UISprite guaNumIcon_spr;
    public UILabel guaNum_lbl;
    public UILabel llItemTipAttr_lbl;
    public UISprite guaIcon_spr;
    private ShenBingPracticeSpiritPanelLogic panelLogic;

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

    private void AddUIListeners()
    {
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

    /// <summary>
    /// The defaults let a caller pass only the attribute, and an empty guaIdStr leaves the symbol
    /// icon hidden.
    /// </summary>
    public void InitInfoShow(int attrId = 0, long attrValue = 0, string guaIdStr = "", string typeIdStr = "")
    {
        string attrName = Global.GetAttributeName(attrId);
        string attrNum = Global.GetAttributeNum(attrId, attrValue, false, 2);
        llItemTipAttr_lbl.text = Global.GetTip("LlItemTip_3", attrName, attrNum);
        // The icon is hidden first so a reused row does not keep the icon from an earlier call.
        guaIcon_spr.gameObject.AFHide();
        int guaId;
        if (!string.IsNullOrEmpty(guaIdStr)
            && int.TryParse(guaIdStr, out guaId))
        {
            string guaIconName = "";
            int typeId;
            // A missing or unparsable typeIdStr, or a type with no symbol record, leaves the
            // sprite name empty.
            if (int.TryParse(typeIdStr, out typeId))
            {
                godWeapon_spiritSymbolDB db = GetPanelLogic.GetSymbolDB(typeId);
                if (db != null)
                {
                    guaIconName = db._smallIconName;
                }
            }

            GetPanelLogic.MyDebugLog("guaIconName-->" + guaIconName);
            guaIcon_spr.spriteName = guaIconName;
            // If guaId is 0 or negative the icon stays hidden, though its sprite name is still
            // set; if it is positive the icon is shown, the count label is cleared and the count
            // is drawn with the icon from GuaNumIconName.
            if (guaId > 0)
            {
                guaIcon_spr.gameObject.AFShow();
                guaNum_lbl.text = "";
                guaNumIcon_spr.spriteName = GetPanelLogic.GuaNumIconName(guaId);
                guaNumIcon_spr.MakePixelPerfect();
            }

            guaIcon_spr.MakePixelPerfect();
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
