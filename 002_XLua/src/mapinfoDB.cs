/*
 * Serializable per-map settings row keyed by string rather than int, holding scene, display,
 * music, combat, leave button, effect and UI settings as plain public fields. Most switches are
 * ints, while positions and scales use floats or a Unity Vector3.
 */
using System;
using UnityEngine;

[Serializable]
public class mapinfoDBPair
{
    public string Key;
    public mapinfoDB Value;
}

[Serializable]
public class mapinfoDB
{
	public string _scene_id;
	public int _scene_type;
	public int _county;
	public string _vdm;
	public string _mapname;
	/// <summary>
	/// Transfer coordinates are floats, unlike the int settings around them.
	/// </summary>
	public float _trans_x;
	public float _trans_y;
	public int _need_level;
	public string _di;
	public string _special;
	public int _show_line;
	public int _choose_line_flag;
	public int _canSelectSameCountry;
	public int _head_ui;
	public int _zhiyhi_type;
	public string _musicid;
	public int _automatic_fighting;
	public int _show_target;
	public string _arrow_pos;
	public string _arrow_direction;
	public int _break_fighting;
	public int _auto_push;
	public string _safe_effect;
	public string _block_effect;
	public string _prefix;
	public int _first_open;
	public int _open_panel;
	/// <summary>
	/// This float scale and the Vector3 below are the two little-map settings.
	/// </summary>
	public float _littlemap_scale;
	/// <summary>
	/// This is a Unity Vector3, unlike the custom DB vector types used in other rows.
	/// </summary>
	public Vector3 _littlemap_output;
	public int _show_leave;
	public int _leavebtn_type;
	public int _leave_tip;
	/// <summary>
	/// An array of DBTfData entries, so one map can list several of them.
	/// </summary>
	public DBTfData[] _mapefffect_id;
	public string _tipefffect_id;
	public string _f_nonspecil;
	public int _show_teamBtn;
	public string _refresh_monster_efffect_id;
	public string _unityname;
	public string _name_range;
	public string _title_range;
	public int _map_if_ruturn;
	public int _map_if_showpk;
	public int _map_if_show_mapname;
	public string _map_pic_name;
	public int _can_open_map;
	public int _autoRoadNeedLeave;
	public string _canIsSendPos;
	public int _enterNeedFly;
	public string _map_tag;
	public int _needShowSevenFun;
	public int _needShowBossBtn;
	public int _needShowAllIcon;
}
