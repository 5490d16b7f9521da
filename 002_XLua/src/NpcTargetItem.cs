/*
 * Holds one NPC entry for a UI list: SetData shows the name on the label and keeps the id, type,
 * position and definition id.
 */
using UnityEngine;
using XLua;

public class NpcTargetItem : MonoBehaviour
{
    public UILabel mNameLab;

    public uint mID;

    public int mType;

    public float mX, mY;

    public int mDefId;

    public void SetData(string name, uint id, int type, float x, float y, int defId)
    {
        mNameLab.text = name;
        mID = id;
        mType = type;
        mX = x;
        mY = y;
        mDefId = defId;
    }
}
