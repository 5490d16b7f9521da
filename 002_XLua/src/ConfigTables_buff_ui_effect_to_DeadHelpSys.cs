/*
 * Declares plain serializable row types for configuration tables, and pairs each row type with a
 * class holding a key and one row. Rows have only public fields (ints, floats, one double,
 * strings, and arrays of int, string, DBVector2, DBVector3 or DBReward) and no behavior of their
 * own. Every field keeps its type's default until something fills it. Every class also has a
 * private static XLua delegate, null as declared. Its parameterless constructor reads that
 * delegate once and, when it is set, invokes it with the new instance, so XLua's hotfix can run
 * Lua code on each construction.
 */
using System;

/// <summary>
/// Binds an int Key to one buff_ui_effectDB row. The two fields are set independently, and nothing
/// here checks that Key agrees with anything inside Value, such as its _buff_id.
/// </summary>
[global::System.Serializable] public class buff_ui_effectDBPair 
{
    
	/// <summary>
	/// Defaults to 0 when the pair is built without data, so an unfilled pair and a real row keyed
	/// 0 look the same.
	/// </summary>
	public int Key;
	public global::buff_ui_effectDB Value;
	
	/// <summary>
	/// The field is static, so a delegate stored here applies to every later buff_ui_effectDBPair
	/// construction. Each class in this document declares its own field of this name, so setting
	/// one never affects another type.
	/// </summary>
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  buff_ui_effectDBPair() 
	{
		// Copying the field into a local first means the null check and the call see the same
		// delegate. Another thread that clears the field in between cannot cause a
		// NullReferenceException.
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		// With no delegate set, the constructor does nothing and leaves Key at 0 and Value null.
		// When a delegate is set, it receives this object before the caller of new gets it, so
		// anything it writes is already in place.
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row with one int and three strings. A row built without data has _buff_id 0 and null in all
/// three strings, so readers of _bg_name, _fg_name or _type must allow for null.
/// </summary>
[global::System.Serializable] public class buff_ui_effectDB 
{
    
	public int _buff_id;
	public string _bg_name;
	public string _fg_name;
	public string _type;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  buff_ui_effectDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Same shape as the other pair classes: an int Key and one bulletinDB Value, with no link enforced
/// between them.
/// </summary>
[global::System.Serializable] public class bulletinDBPair 
{
    
	public int Key;
	public global::bulletinDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  bulletinDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row of one int and two strings. _awards is kept as a single string, and this class does not
/// split or convert it.
/// </summary>
[global::System.Serializable] public class bulletinDB 
{
    
	public int _id;
	public string _content;
	public string _awards;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  bulletinDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

[global::System.Serializable] public class buy_achieve_pointDBPair 
{
    
	public int Key;
	public global::buy_achieve_pointDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  buy_achieve_pointDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Three int fields, so an unfilled row reads as id 0, item 0, price 0 rather than as missing. Code
/// that needs to tell "absent" from "zero" cannot do it from this row alone.
/// </summary>
[global::System.Serializable] public class buy_achieve_pointDB 
{
    
	public int _id;
	public int _item_id;
	public int _price;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  buy_achieve_pointDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair whose Value type declares no data fields at all. A non-null Value shows only that a row
/// exists for Key.
/// </summary>
[global::System.Serializable] public class buy_bag_slotDBPair 
{
    
	public int Key;
	public global::buy_bag_slotDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  buy_bag_slotDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Declares no data fields; its only member is the per-class constructor delegate. Every instance
/// is therefore alike apart from object identity.
/// </summary>
[global::System.Serializable] public class buy_bag_slotDB 
{
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  buy_bag_slotDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

[global::System.Serializable] public class buy_depot_slotDBPair 
{
    
	public int Key;
	public global::buy_depot_slotDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  buy_depot_slotDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Two int fields, both 0 in a default instance.
/// </summary>
[global::System.Serializable] public class buy_depot_slotDB 
{
    
	public int _cell_id;
	public int _cost_diamond;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  buy_depot_slotDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// The only pair in this document with a string Key instead of an int, and it defaults to null. If
/// these keys are loaded into a Dictionary, a pair left unfilled would throw ArgumentNullException
/// there.
/// </summary>
[global::System.Serializable] public class camera_configDBPair 
{
    
	public string Key;
	public global::camera_configDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  camera_configDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Holds a single string, _var. Whatever value the row carries arrives as text, and this class does
/// no conversion.
/// </summary>
[global::System.Serializable] public class camera_configDB 
{
    
	public string _var;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  camera_configDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

[global::System.Serializable] public class camera_shake_eff_configDBPair 
{
    
	public int Key;
	public global::camera_shake_eff_configDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  camera_shake_eff_configDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Camera shake row split into a scale group and two axis groups. The delay, value, wait time,
/// strength and decay fields are float, while every speed and count field is int. A table value
/// such as 1.5 fits _vertical_delay but could not be stored in _vertical_speed without loss.
/// </summary>
[global::System.Serializable] public class camera_shake_eff_configDB 
{
    
	/// <summary>
	/// _shake_type is an int with no enum in this document, so its valid values are not constrained
	/// here.
	/// </summary>
	public int _id;
	public int _shake_type;
	public float _scale_delay;
	public float _scale_value;
	public int _scale_speed;
	public float _scale_wait_time;
	/// <summary>
	/// The vertical and horizontal groups share the same five-field layout (delay, speed, count,
	/// strength, decay). Code handling one axis can mirror the other field for field.
	/// </summary>
	public float _vertical_delay;
	public int _vertical_speed;
	public int _vertical_count;
	public float _vertical_strength;
	public float _vertical_decay;
	public float _horizontal_delay;
	public int _horizontal_speed;
	public int _horizontal_count;
	public float _horizontal_strength;
	public float _horizontal_decay;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  camera_shake_eff_configDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one CampWarPublicCfgDB row.
/// </summary>
[global::System.Serializable] public class CampWarPublicCfgDBPair 
{
    
	public int Key;
	public global::CampWarPublicCfgDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  CampWarPublicCfgDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row mixing ints, two time strings and six DBVector3 arrays.
/// </summary>
[global::System.Serializable] public class CampWarPublicCfgDB 
{
    
	public int _declareConsume;
	/// <summary>
	/// _warStartTime and _warEndTime are strings, not DateTime values. Any comparison of them needs
	/// parsing by the reader, and a default row holds null in both.
	/// </summary>
	public string _warStartTime;
	public string _warEndTime;
    
	/// <summary>
	/// The six DBVector3 arrays form two triples (declare and beDeclared, each with ARoute, BRoute
	/// and Final). In a default row every array is null, not empty, so a length check needs a null
	/// test first.
	/// </summary>
	public global::DBVector3[] _declareARouteBoss;
    
	public global::DBVector3[] _declareBRouteBoss;
    
	public global::DBVector3[] _declareFinalBoss;
    
	public global::DBVector3[] _beDeclaredARouteBoss;
    
	public global::DBVector3[] _beDeclaredBRouteBoss;
    
	public global::DBVector3[] _beDeclaredFinalBoss;
	/// <summary>
	/// The six int fields ending in _show all default to 0.
	/// </summary>
	public int _campWar_win_show;
	public int _campWar_fail_show;
	public int _campWar_dogfall_show;
	public int _campWar_ally_show;
	public int _joinAwards_show;
	public int _victoryAwards_show;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  CampWarPublicCfgDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one card_baseDB row.
/// </summary>
[global::System.Serializable] public class card_baseDBPair 
{
    
	public int Key;
	public global::card_baseDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  card_baseDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row of two ints and three strings. _extra_attr is one string, with no parsing done here.
/// </summary>
[global::System.Serializable] public class card_baseDB 
{
    
	public int _id;
	public string _name;
	public string _extra_attr;
	public int _max_num;
	public string _pic;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  card_baseDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one card_configDB row.
/// </summary>
[global::System.Serializable] public class card_configDBPair 
{
    
	public int Key;
	public global::card_configDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  card_configDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

[global::System.Serializable] public class card_configDB 
{
    
	public int _id;
	public string _name;
	public int _star_num;
	/// <summary>
	/// Declared as a string, unlike the int _star_num beside it, so it cannot be compared
	/// numerically without parsing.
	/// </summary>
	public string _vip_flash_num;
	public int _front_awards;
	public string _model;
	public int _showType;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  card_configDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one card_fateDB row.
/// </summary>
[global::System.Serializable] public class card_fateDBPair 
{
    
	public int Key;
	public global::card_fateDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  card_fateDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// The row has no single _id field. It carries two int identifiers, _chapter_id and _fate_id, so
/// the pair's Key alone cannot hold both unless something combines them.
/// </summary>
[global::System.Serializable] public class card_fateDB 
{
    
	public int _chapter_id;
	public int _fate_id;
	public string _name;
	public string _attr;
	public string _level_attr_scale;
	/// <summary>
	/// Plain int with default 0. Nothing here checks that it names an existing _fate_id.
	/// </summary>
	public int _unlock_need_fate_id;
	public string _active_need_card;
	public int _quality;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  card_fateDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

[global::System.Serializable] public class card_itemDBPair 
{
    
	public int Key;
	public global::card_itemDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  card_itemDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row of two ints and four strings. _fusion_cost_item and _decompose are strings, unlike the int
/// cost item in country_donateDB.
/// </summary>
[global::System.Serializable] public class card_itemDB 
{
    
	public int _id;
	public string _fusion_cost_item;
	public string _decompose;
	public int _camp;
	public string _desc;
	public string _biography;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  card_itemDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

[global::System.Serializable] public class card_jhTrainDBPair 
{
    
	public int Key;
	public global::card_jhTrainDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  card_jhTrainDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row of an int _id and two strings, each null in a default instance.
/// </summary>
[global::System.Serializable] public class card_jhTrainDB 
{
    
	public int _id;
	public string _single_cost_item;
	public string _mul_cost_item;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  card_jhTrainDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

[global::System.Serializable] public class changejobDBPair 
{
    
	public int Key;
	public global::changejobDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  changejobDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Every field except _job_id is a string, including _score, so a numeric comparison on it needs
/// parsing first.
/// </summary>
[global::System.Serializable] public class changejobDB 
{
    
	public int _job_id;
	public string _job_icon;
	public string _job_talent;
	public string _job_name;
	public string _job_features;
	public string _score;
	public string _desc;
	public string _skill;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  changejobDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

[global::System.Serializable] public class character_attributeDBPair 
{
    
	public int Key;
	public global::character_attributeDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  character_attributeDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row with the only double field in this document, _rate. Its other fields are ints and one
/// string.
/// </summary>
[global::System.Serializable] public class character_attributeDB 
{
    
	public int _id;
	public string _name;
	/// <summary>
	/// Double, whereas ctjqRewarddefDB._rate is an int. Copying between the two loses any
	/// fractional part.
	/// </summary>
	public double _rate;
	public int _sort;
	public int _show_percent;
	public int _view;

	/// <summary>
	/// Attribute keys (the _id of a row) as ShenJiangPeiYangPanelView compares them. Nothing in the
	/// client gives their numbers, so they keep declaration order.
	/// </summary>
	public enum eCharAttrName
	{
		/// <summary>
		/// Without explicit values, SAType_ATK is 0 and SAType_DEF is 1. Inserting a member above
		/// them or reordering them changes which _id each name matches.
		/// </summary>
		SAType_ATK,
		SAType_DEF,
	}
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  character_attributeDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one chart_infoDB row.
/// </summary>
[global::System.Serializable] public class chart_infoDBPair 
{
    
	public int Key;
	public global::chart_infoDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  chart_infoDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

[global::System.Serializable] public class chart_infoDB 
{
    
	public int _id;
	/// <summary>
	/// An int, not a bool, so any nonzero value passes an "is not 0" test. A default row holds 0.
	/// </summary>
	public int _isPlayerRank;
	public int _country;
	public string _name;
	public string _desp;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  chart_infoDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one checkpoints_copyDB row.
/// </summary>
[global::System.Serializable] public class checkpoints_copyDBPair 
{
    
	public int Key;
	public global::checkpoints_copyDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  checkpoints_copyDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// The widest row in this document. It has ints for ids, counts and award references, and strings
/// for fields such as _limit, _buy_cost and _star_param, which this class never parses.
/// </summary>
[global::System.Serializable] public class checkpoints_copyDB 
{
    
	public int _id;
	/// <summary>
	/// Plain int with default 0. Nothing here checks that it names an existing _id, and nothing
	/// prevents it from equaling the row's own _id.
	/// </summary>
	public int _next_id;
	public int _chapter;
	public int _section;
	public string _chapter_name;
	public string _section_name;
	public int _section_level;
	public int _section_star;
	public string _limit;
	public string _map_id;
	/// <summary>
	/// _free_num and _buy_num are independent ints. Nothing here bounds either one or relates it to
	/// _buy_cost.
	/// </summary>
	public int _free_num;
	public int _buy_num;
	public string _buy_cost;
	public int _time;
	public string _star_param;
	public int _front_sweep_award;
	public int _front_section_award;
	public string _chapter_award_condition;
	public string _front_chapter_award;
	public string _section_position;
	public string _chapter_path_tex;
	public string _section_show;
	public string _modelShowName;
	public string _bg_tex_name;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  checkpoints_copyDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one clfb_configDB row.
/// </summary>
[global::System.Serializable] public class clfb_configDBPair 
{
    
	public int Key;
	public global::clfb_configDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  clfb_configDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row of five ints and three strings. _need_level and _recommend_power are ints with no range
/// enforced.
/// </summary>
[global::System.Serializable] public class clfb_configDB 
{
    
	public int _id;
	public string _name;
	public int _need_level;
	public int _recommend_power;
	public string _sweep_item;
	public int _front_awards;
	public string _pic;
	public int _sort;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  clfb_configDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one client_configDB row.
/// </summary>
[global::System.Serializable] public class client_configDBPair 
{
    
	public int Key;
	public global::client_configDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  client_configDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row of two ints and one string. _is_songshen is an int rather than a bool.
/// </summary>
[global::System.Serializable] public class client_configDB 
{
    
	public int _is_songshen;
	public int _hit_out_lv;
	public string _continuous_kill_map;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  client_configDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one client_map_loadDB row.
/// </summary>
[global::System.Serializable] public class client_map_loadDBPair 
{
    
	public int Key;
	public global::client_map_loadDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  client_map_loadDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

[global::System.Serializable] public class client_map_loadDB 
{
    
	public int _npc_avatar;
	/// <summary>
	/// A string, matching the string _map_id in checkpoints_copyDB. Comparing the two needs no
	/// conversion.
	/// </summary>
	public string _map_id;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  client_map_loadDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one client_redPoint_configDB row.
/// </summary>
[global::System.Serializable] public class client_redPoint_configDBPair 
{
    
	public int Key;
	public global::client_redPoint_configDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  client_redPoint_configDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

[global::System.Serializable] public class client_redPoint_configDB 
{
    
	public int _id;
    
	/// <summary>
	/// An int array that stays null in a default row, so callers must null-check before indexing or
	/// reading Length.
	/// </summary>
	public int[] _value;
	public int _type;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  client_redPoint_configDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one collect_fairyismDB row.
/// </summary>
[global::System.Serializable] public class collect_fairyismDBPair 
{
    
	public int Key;
	public global::collect_fairyismDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  collect_fairyismDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row of two ints and one string. Nothing here relates _consume to _max_bless.
/// </summary>
[global::System.Serializable] public class collect_fairyismDB 
{
    
	public int _id;
	public int _max_bless;
	public string _consume;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  collect_fairyismDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one common_front_award_showDB row.
/// </summary>
[global::System.Serializable] public class common_front_award_showDBPair 
{
    
	public int Key;
	public global::common_front_award_showDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  common_front_award_showDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

[global::System.Serializable] public class common_front_award_showDB 
{
    
	public int _id;
    
	/// <summary>
	/// DBReward array, null in a default row rather than an empty array.
	/// </summary>
	public global::DBReward[] _award;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  common_front_award_showDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one copy_common_configDB row.
/// </summary>
[global::System.Serializable] public class copy_common_configDBPair 
{
    
	public int Key;
	public global::copy_common_configDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  copy_common_configDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row of mostly int fields plus four strings. It has no _id field, so the pair's Key is what
/// identifies it.
/// </summary>
[global::System.Serializable] public class copy_common_configDB 
{
    
	public int _classify;
	public int _type_id;
	public string _copy_name;
	public string _icon_name;
	public int _unlock;
	/// <summary>
	/// A string, although most other id fields in this document are ints.
	/// </summary>
	public string _job_unlock_id;
	public string _other_param;
	public int _success_next_id;
	public int _can_sweep;
	/// <summary>
	/// _layer and _max_layer are separate ints. Nothing enforces _layer &lt;= _max_layer, and both
	/// are 0 by default.
	/// </summary>
	public int _layer;
	public int _max_layer;
	public int _limit_level;
	public int _recommend_bp;
	public string _sweep_param;
	public int _front_first_finish_awards;
	public int _front_daily_finish_awards;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  copy_common_configDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one CountryMapDB row.
/// </summary>
[global::System.Serializable] public class CountryMapDBPair 
{
    
	public int Key;
	public global::CountryMapDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  CountryMapDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row of an int _id and one string.
/// </summary>
[global::System.Serializable] public class CountryMapDB 
{
    
	public int _id;
	public string _sameNameDiffCountry;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  CountryMapDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one CountryNPCDB row.
/// </summary>
[global::System.Serializable] public class CountryNPCDBPair 
{
    
	public int Key;
	public global::CountryNPCDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  CountryNPCDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Shares the _sameNameDiffCountry string field with CountryMapDB but has no _id, so only the
/// pair's Key identifies a row.
/// </summary>
[global::System.Serializable] public class CountryNPCDB 
{
    
	public string _sameNameDiffCountry;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  CountryNPCDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one country_baseDB row.
/// </summary>
[global::System.Serializable] public class country_baseDBPair 
{
    
	public int Key;
	public global::country_baseDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  country_baseDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row of two ints and two strings.
/// </summary>
[global::System.Serializable] public class country_baseDB 
{
    
	public int _country_id;
	public string _name;
	public string _notice_default;
	public int _country_show;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  country_baseDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one country_donateDB row.
/// </summary>
[global::System.Serializable] public class country_donateDBPair 
{
    
	public int Key;
	public global::country_donateDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  country_donateDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Uses int fields for the cost item and the cost and award counts, plus two strings. A default row
/// has every int at 0.
/// </summary>
[global::System.Serializable] public class country_donateDB 
{
    
	public int _cost_item;
	public int _cost_num;
	public int _award_num_1;
	public int _award_num_2;
	public string _showIcon;
	public string _name;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  country_donateDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one country_miscDB row.
/// </summary>
[global::System.Serializable] public class country_miscDBPair 
{
    
	public int Key;
	public global::country_miscDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  country_miscDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row mixing ints, cost strings and two DBVector3 arrays. The cost fields are strings and are not
/// parsed here.
/// </summary>
[global::System.Serializable] public class country_miscDB 
{
    
	public int _declareWar_cost;
	public string _war_time;
	public int _war_addhp_num;
	public string _way_addhp_cost;
	public int _war_addhp_scale;
	public string _way_fly_atk_cost;
	public string _way_fly_def_cost;
	public int _daily_in_num;
	public int _daily_out_num;
	public string _change_country_cost;
	public int _countryWar_win_show;
    
	/// <summary>
	/// Both DBVector3 arrays default to null, not empty.
	/// </summary>
	public global::DBVector3[] _heavyweight_awards;
    
	public global::DBVector3[] _camp_war_heavyweight_awards;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  country_miscDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one country_officeDB row.
/// </summary>
[global::System.Serializable] public class country_officeDBPair 
{
    
	public int Key;
	public global::country_officeDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  country_officeDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row with many int fields, most ending in _ctl, plus two strings. Each int is 0 unless filled,
/// and nothing here limits their values.
/// </summary>
[global::System.Serializable] public class country_officeDB 
{
    
	public int _office_id;
	public string _name;
	public int _apply_btn_ctl;
	public int _notice_edit_ctl;
	public int _appointment_ctl;
	public int _appointment_broadcast;
	public int _research_techSkill_ctl;
	public int _apply_ally_ctl;
	public int _unAlly_ctl;
	public int _declareWar_ctl;
	public int _war_addhp_ctl;
	public int _avata;
	public int _avata_Sex;
	public int _avata_Job;
	public int _avata_IsShowWeapon;
	public int _red_packet_ctl;
	public int _denyChat_ctl;
	public int _toSpeak;
	public int _escortPrincessDrclare;
	public int _escortPrincessAddHp;
	public int _wampWarDeclare;
	/// <summary>
	/// Apart from _name, the only string in this row.
	/// </summary>
	public string _playerTitle;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  country_officeDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one country_techLevelDB row.
/// </summary>
[global::System.Serializable] public class country_techLevelDBPair 
{
    
	public int Key;
	public global::country_techLevelDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  country_techLevelDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Two int fields. Nothing here orders levels or checks that _need_exp grows with _level.
/// </summary>
[global::System.Serializable] public class country_techLevelDB 
{
    
	public int _level;
	public int _need_exp;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  country_techLevelDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one country_techSkillDB row.
/// </summary>
[global::System.Serializable] public class country_techSkillDBPair 
{
    
	public int Key;
	public global::country_techSkillDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  country_techSkillDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

[global::System.Serializable] public class country_techSkillDB 
{
    
	public int _id;
	public int _job;
	/// <summary>
	/// _level_min and _level_max are independent ints, and nothing enforces _level_min &lt;=
	/// _level_max.
	/// </summary>
	public int _level_min;
	public int _level_max;
	public string _attr;
	public int _research_cost;
	public int _learn_cost;
	public string _name;
	/// <summary>
	/// Plain int with default 0. Nothing here checks that it refers to another row.
	/// </summary>
	public int _next_key;
	public string _icon;
	public string _dsc;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  country_techSkillDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one cross_fightwar_awardDB row.
/// </summary>
[global::System.Serializable] public class cross_fightwar_awardDBPair 
{
    
	public int Key;
	public global::cross_fightwar_awardDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  cross_fightwar_awardDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row of two ints and two strings. _award is one string, while _award_front is an int.
/// </summary>
[global::System.Serializable] public class cross_fightwar_awardDB 
{
    
	public int _id;
	public string _award;
	public string _prompt;
	public int _award_front;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  cross_fightwar_awardDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one cross_fightwar_king_panelDB row.
/// </summary>
[global::System.Serializable] public class cross_fightwar_king_panelDBPair 
{
    
	public int Key;
	public global::cross_fightwar_king_panelDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  cross_fightwar_king_panelDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Two int fields with no identifier of their own, so only the pair's Key distinguishes rows.
/// </summary>
[global::System.Serializable] public class cross_fightwar_king_panelDB 
{
    
	public int _dress;
	public int _weapon;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  cross_fightwar_king_panelDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one cross_play_guardDB row.
/// </summary>
[global::System.Serializable] public class cross_play_guardDBPair 
{
    
	public int Key;
	public global::cross_play_guardDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  cross_play_guardDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row of ints plus one _name string. _lv, _exp and _fighting_power are unbounded ints that default
/// to 0.
/// </summary>
[global::System.Serializable] public class cross_play_guardDB 
{
    
	public int _mon_def_id;
	public string _name;
	public int _index;
	public int _cloth_id;
	public int _weapon_id;
	public int _wing_id;
	public int _job_id;
	public int _lv;
	public int _exp;
	public int _fighting_power;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  cross_play_guardDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one ctjqRewarddefDB row.
/// </summary>
[global::System.Serializable] public class ctjqRewarddefDBPair 
{
    
	public int Key;
	public global::ctjqRewarddefDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  ctjqRewarddefDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Two int fields. _rate here is an int, unlike the double _rate in character_attributeDB.
/// </summary>
[global::System.Serializable] public class ctjqRewarddefDB 
{
    
	public int _id;
	public int _rate;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  ctjqRewarddefDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one danmuDB row.
/// </summary>
[global::System.Serializable] public class danmuDBPair 
{
    
	public int Key;
	public global::danmuDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  danmuDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row mixing single values and arrays. _color_need is one string while _color_random is an array
/// of them.
/// </summary>
[global::System.Serializable] public class danmuDB 
{
    
	public int _id;
	public string _color_need;
    
	public string[] _color_random;
	/// <summary>
	/// A single DBVector2, while _duration_range below is an array. Default values differ: this
	/// field is null only if DBVector2 is a class, but the array is always null until filled.
	/// </summary>
	public global::DBVector2 _font_size;
    
	public global::DBVector2[] _duration_range;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  danmuDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one danmu_random_textDB row.
/// </summary>
[global::System.Serializable] public class danmu_random_textDBPair 
{
    
	public int Key;
	public global::danmu_random_textDB Value;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  danmu_random_textDBPair() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Row of an int and a string with no _id field, so the pair's Key is what tells rows apart.
/// </summary>
[global::System.Serializable] public class danmu_random_textDB 
{
    
	public int _activityID;
	public string _content;
	
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  danmu_random_textDB() 
	{
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		_hotfix?.Invoke(this);
	}
	
}

/// <summary>
/// Pair of an int Key and one DeadHelpSysDB Value, with the same independent fields as the other
/// pair classes.
/// </summary>
[global::System.Serializable] public class DeadHelpSysDBPair 
{
    
	public int Key;
	public global::DeadHelpSysDB Value;
	
	/// <summary>
	/// This pair's own static delegate, separate from every other class's field of the same name.
	/// </summary>
	private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor=null;
	public  DeadHelpSysDBPair() 
	{
		// Same single read into a local as the other constructors, so a concurrent clear of the
		// field cannot cause a NullReferenceException.
		global::XLua.__XLua_Gen_Delegate0 _hotfix = _c__Hotfix0_ctor;
		// With no delegate set, the new pair keeps Key at 0 and Value at null.
		_hotfix?.Invoke(this);
	}
	
}
