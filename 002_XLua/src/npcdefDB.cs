using System;
using UnityEngine;

/// <summary>
/// NPC definition: name, place, talk texts, model and head-text settings.
/// </summary>
[Serializable]
public class npcdefDB
{
    public int _t_id;
    public string _t_name;
    public string _name_show;
    public string _t_place; // map id
    public string _is_map_npc; // map ids separated by ';'; empty or "0" for none
    public string _t_word; // talk text
    public string _npcsound; // voice played on talk
    public int _showType; // 0 shows the texture instead of the model
    public string _npcTexName;
    public Vector3 _t_dialogModel; // talk model offsets (x, y in hundredths) and angle (z)
    public int _t_zoom; // model scale in percent
    public string _ht_high; // head text height, read as a number
    public string _t_gap; // head text interval, read as a number
    public string[] _t_headtext; // head text lines
}
