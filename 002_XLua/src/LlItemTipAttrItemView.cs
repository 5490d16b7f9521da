/*
 * Fills one attribute row of an item tip with a formatted name/value label and, optionally, an
 * icon taken from a gossip array record. InitInfoShow does all the work, and the
 * WingLianLingPanelLogic it queries is fetched lazily from ModelManager and cached in panelLogic.
 */
using LogicLibrary;
using UnityEngine;

public class LlItemTipAttrItemView : MonoBehaviour
{
    public UISprite guaIcon_spr;
    public UILabel llItemTipAttr_lbl;
    private WingLianLingPanelLogic panelLogic;

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public void InitInfoShow(int attrId = 0, long attrValue = 0, string guaIdStr = "")
    {
        string attributeName = Global.GetAttributeName(attrId, false, 0, false, false);
        string attributeNum = Global.GetAttributeNum(attrId, attrValue, false, 2);
        this.llItemTipAttr_lbl.text = Global.GetTip("LlItemTip_3", new object[] { attributeName, attributeNum });
        // The icon is hidden first, so a reused row called with an empty or non-numeric guaIdStr
        // does not keep an earlier icon.
        this.guaIcon_spr.gameObject.AFHide();
        if (!string.IsNullOrEmpty(guaIdStr))
        {
            int result = 0;
            if (int.TryParse(guaIdStr, out result))
            {
                string spriteName = "";
                // The lookup key is the parsed id times 1000 plus 1; for example, guaIdStr "3"
                // gives tagId 3001.
                int tagId = (result * 1000) + 1;
                GossipArrayDB gossipArrayDB = this.GetPanelLogic().GetGossipArrayDB(tagId);
                if (gossipArrayDB != null)
                {
                    // The sprite name is the third ';'-separated field. If no record is found,
                    // spriteName stays empty but the icon is still shown.
                    spriteName = gossipArrayDB._stateIcon.Split(new char[] { ';' })[2];
                }
                LoggerHelper.Debug("翅膀炼灵==guaIconName-->" + spriteName, null, false);
                this.guaIcon_spr.spriteName = spriteName;
                this.guaIcon_spr.gameObject.AFShow();
            }
        }
    }

    private WingLianLingPanelLogic GetPanelLogic()
    {
        if (this.panelLogic == null)
        {
            this.panelLogic = ModelManager.Instance.Get<WingLianLingPanelLogic>();
        }
        return this.panelLogic;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
