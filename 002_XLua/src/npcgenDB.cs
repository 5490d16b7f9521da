using System;

/// <summary>
/// NPC placement: map, country and positions.
/// </summary>
[Serializable]
public class npcgenDB
{
    public int _t_id;
    public string _t_name;
    public string _t_map;
    public int _t_countryId;
    public string _name_show; // "1" hides the NPC on the mini map
    public DBVector2 _t_pos; // x (key) and y (value)
    public DBVector2 _t_go_pos; // walk-to point, x (key) and y (value)
}
