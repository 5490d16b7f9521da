/*
 * Renders one numbered layer entry. SetLayerData stores the layer and a message name and fills the
 * label. A click then broadcasts that message with this view as payload, so a listener can read
 * Layer, and Select switches the label between two fixed colors.
 */
using UnityEngine;
using XLua;
using AllaNor;

public class GodPowerLayerItemView : MonoBehaviour
{
    public GameObject itemClicl_go;
    public UILabel layer_lbl;
    private int curLayer;
    private string sendMsgName;

    public int Layer
    {
        get
        {
            return this.curLayer;
        }
    }

    private void AddUIListeners()
    {
        // Registered in Awake, so the handler exists before SetLayerData runs; clicks before then
        // find no message name and send nothing.
        UIEventListener.Get(this.itemClicl_go).onClick = new UIEventListener.VoidDelegate(this.ItemCliclClick);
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

    public void SetLayerData(int layer, string msgName)
    {
        this.curLayer = layer;
        this.sendMsgName = msgName;
        this.layer_lbl.text = Global.GetTip("P&G_P_L_I&1", new object[] { StringHelper.NumberToCharacter(layer) });
    }

    public void Select(bool sel)
    {
        this.layer_lbl.color = sel ? ColorFormatHelper.CreateColor(0x84, 0x67, 0x5d, 0xff) : ColorFormatHelper.CreateColor(0xf4, 0xed, 0xe7, 0xff);
    }

    public void ItemCliclClick(GameObject go)
    {
        // An unset or empty message name turns the click into a no-op.
        if (!string.IsNullOrEmpty(this.sendMsgName))
        {
            MsgDispatch.SendMsg(this.sendMsgName, this, true);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
