/// <summary>
/// One button of a dialog as read from its data by NewDialogControllerSpecial: the event sent on
/// click, position and size, whether it changes (isChange), font size, sprite, text, atlas names
/// and the offset of its background sprite. Plain fields, so the reader can parse into them with
/// out arguments.
/// </summary>
public class DialogButtonDetail
{
    public string buttonevent;

    public int x;

    public int y;

    public int w;

    public int h;

    public int isChange;

    public int fontsize;

    public string spname;

    public string text;

    public string alname;

    public string bgAtlas;

    public string bgname;

    public float bgSpriteOffsetX;

    public float bgSpriteOffsetY;
}
