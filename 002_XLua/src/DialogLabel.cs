/*
 * Configures an NGUI label from the values passed to init and forwards clicks to a
 * DialogEventHandler along with the stored event link. init must run before OnClick so that
 * handler and event_link are set.
 */
using UnityEngine;

public class DialogLabel : MonoBehaviour
{
    public UILabel Label;

    private string text;

    private int depth;

    private int width;

    private int height;

    private int align;

    private const int letftop = 11;

    public DialogEventHandler handler;
    private string event_link;
    private int mCollider;//碰撞盒尺寸。值为0时表示不需要碰撞盒。

    [XLua.BlackList]
    public void init(string text, int depth, int width, int height, int align, DialogEventHandler handler, string event_link, int collider)
    {
        this.text = text;
        this.depth = depth;
        this.width = width;
        this.height = height;
        this.align = align;
        this.handler = handler;
        this.event_link = event_link;
        this.mCollider = collider;
        LabelInit();
    }

    void LabelInit()
    {
        // An empty or null text keeps whatever text the label already shows.
        if (!string.IsNullOrEmpty(this.text))
        {
            Label.text = text;
        }
        // Only align 11 changes the pivot, to top-left. Any other value keeps the label's current
        // pivot.
        if (align == letftop)
        {
            Label.pivot = UIWidget.Pivot.TopLeft;
        }
        Label.depth = depth;
        Label.width = width;
        Label.height = height;

        GameObjectExpand.AFShow(Label.gameObject);
        Label.ResizeCollider();
        // This enables the BoxCollider already on this object rather than adding one, so that
        // component must already exist here.
        if (mCollider > 0)
        {
            UILabel label = this.gameObject.GetComponent<UILabel>();
            this.gameObject.GetComponent<BoxCollider>().enabled = true;
            label.ResizeCollider();
        }
    }

    public void OnClick()
    {
        handler.handle(event_link, this);
    }
}
