/*
 * Serializable item definition row, paired with an int key, holding display, requirement, quality,
 * upgrade, price and attribute values as plain public fields.
 */
using System;
using UnityEngine;

[Serializable]
public class itemdefDBPair
{
    public int Key;
    public itemdefDB Value;
}

[Serializable]
public class itemdefDB
{
	public int _item_id;
	public string _name;
	public int _icon_id;
	public int _avatar_id;
	public string _client_effect;
	public int _sub_type;
	public int _type_big; // big type, grouping the sub types
	public string _use;
	public string _decompose;
	/// <summary>
	/// Use requirements are three plain ints: job, level and one extra parameter.
	/// </summary>
	public int _need_job;
	public int _need_level;
	public int _need_param;
	public int _quality;
	public int _phase;
	public int _phase_grade;
	public int _strengthen;
	public int _polished;
	public int _pol_att_cnt;
	public int _can_up_l;
	public int _can_up_q;
	/// <summary>
	/// Attributes are an array of DBVectorL2 entries, so one item can carry any number of them.
	/// </summary>
	public DBVectorL2[] _attributes;
	public int _combat_effectiveness;
	public int _tag_items_type;
	public string _desp;
	/// <summary>
	/// The consign price and max price are separate ints, and nothing here keeps the price at or
	/// below the max.
	/// </summary>
	public int _consign_price;
	public int _consign_max_price;
	public string _type_desp;
	public int _use_type;
	public string _button_name;
	public int _drop_icon;
	public string _res_name;
	public string _left_tips;
	public int _sf_type;
	public int _retrieve_price;
	public int _refine_price;
	public int _guild_depot_integral;
	public int _guild_depot_take_out_integral;
	public string _use_param;
	public int _can_putaway;
	public int _can_remove;
	public int _business_task_price;
}
