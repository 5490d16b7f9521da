/*
 * Fills one target entry with a level, HP and name. SetData prefixes the level with a tip string.
 * Monster entries get a red name with the trailing number removed, and other names are shortened.
 */
using UnityEngine;
using XLua;

public class PlayerTargetItem : MonoBehaviour
{
    //等级--玩家--被target，
    public UILabel mLevelLab;

    public UILabel mHPLab;

    public UILabel mNameLab;

    public uint mID;

    public int mType;

    public void SetData(string level, string hp, string name, uint id, int type)
    {
        if (type == InterMsg.InterGhost.GHOST_TYPE_MONSTER)
        {
            mNameLab.color = ColorFormatHelper.GetColor("red");
        }
        // The level string is parsed to an int, falling back to 0, then formatted by
        // Global.GetTotalLevelString after the tip prefix.
        mLevelLab.text = (Global.GetTip("J_J_I_3") + Global.GetTotalLevelString(StringExpand.AFToInt(level, 0),true,false,false));
        mHPLab.text = hp;

        if (type == InterMsg.InterGhost.GHOST_TYPE_MONSTER)
        {
            mNameLab.text = StringHelper.RemoveLastNum(name);
        }
        else
        {
            mNameLab.text = StringHelper.GetShortName(name);
        }

        mID = id;
        mType = type;
    }
}
