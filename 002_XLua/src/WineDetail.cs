/// <summary>
/// One wine entry shown by Wine: its name (also used to find the item), description and
/// experience, the captions of the drink and upgrade buttons (a null upgrade caption hides that
/// button), the drink button's state (1 counts down), and the NPC, page, page size and order that
/// make the NPC function ids of its buttons. Plain fields, so Wine can parse into them with out
/// arguments.
/// </summary>
public class WineDetail
{
    public string name;

    public string descript;

    public int exp;

    public string btn_drink_text;

    public int btn_drink_state;

    public string btn_cube_text;

    public int npcID;

    public int page;

    public int pageItemMaxNum;

    public int order;
}
