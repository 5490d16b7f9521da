using System;

/// <summary>
/// Companion (pet) definition: look, quality, race and how it is unlocked.
/// </summary>
[Serializable]
public class pet_baseDB
{
    public int _id;
    public string _name;
    public int _quality;
    public int _race_type;
    public string _iconID;
    public string _big_iconID;
    public int _modelID;
    public int _act_way; // 1 shows the egg item; 2 unlocks by spending _cost_egg_num of _egg_id
    public int _egg_id;
    public int _cost_egg_num;
    public string _conditionDesc;
    public string _base_attr; // base attributes, read by Global.SplitItemConfig
    public int _pet_equip_pos; // first equip slot; the item sub type adds to it
    public int _unlock_id;
}
