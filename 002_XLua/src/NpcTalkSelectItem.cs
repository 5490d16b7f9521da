/*
 * Loads NpcTalkSelectItemLogic and announces itself through NpcTalkSelectItem_Awake. Destroy and
 * click then call delegates unchecked, so both must be set by then.
 */
using LogicLibrary;
using XLua;
using AllaNor;

[Hotfix]
public class NpcTalkSelectItem : AFBaseData
{
#pragma warning disable 0649

    public UILabel labelName;

    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicOnItemClick;

    void Awake()
    {

        this.LoadLogic("NpcTalkSelectItemLogic");

        MsgDispatch.SendMsg("NpcTalkSelectItem_Awake", this, true);

    }

    void OnDestroy()
    {
        this.LogicOnDestroy(null);
    }

    public void OnItemClick()
    {
        this.LogicOnItemClick(null);
    }
}
