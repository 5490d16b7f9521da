using System;

/// <summary>
/// Monster definition row: name, level, boss kind, head icon, model and head-text settings.
/// </summary>
[Serializable]
public class mondefDB
{
    public int _id;
    public string _name;
    public int _lvl;
    public int _boss_type; // boss kind; compared with EMBossType values
    public int _blood_num; // number of health bars; 0 lets the client choose by max HP
    public int _can_turn; // 0 keeps the monster from turning
    public int _cutscene_type; // 1 plays the big-skill death
    public int _head_icon; // boss head icon number
    public string _head_msg; // head message key, read as a number
    public string _ht_high; // head text height, read as a number
    public string _t_gap; // head text interval, read as a number
    public string[] _t_headtext; // head text lines
    public string _res_id; // model id, read as a number
    public int _t_zoom; // model scale in percent
    public int _t_groundHeight; // model height above the ground
    public int _Tietuffect_tp;
    public int _tpeffect_tp;
    public int _tpeffect_type; // above 0 files the monster under the plant scale list
    public string _plant_collecting_effect; // effect shown while collecting
}
