/*
 * Declares plain serializable classes that each describe one row of a game configuration table
 * through public fields, and next to most of them a Pair class that bundles an int Key with one
 * such row. The classes hold no behaviour: constructors only write 0 into int fields and null into
 * string and array fields, which are the values the runtime already gives new fields, and no
 * method here reads the fields back. With [Serializable] and public fields, Unity's serializer and
 * similar field-based serializers can store and restore these objects. An array of Key/Value pair
 * objects can carry keyed rows in that form, which Unity cannot do with a Dictionary. The classes
 * share no state, and the only order needed is to construct a row before filling it.
 */
using System;
using UnityEngine;

//资源找回配置
[Serializable]
public class resource_recoverDB
{
    /// <summary>
    /// No Pair class follows this row type, unlike the tables after it. The consume and reward
    /// columns for the two percentage tiers are raw strings, and nothing in this class splits or
    /// validates their contents.
    /// </summary>
    public int _t_id; //resource_recoverTable的字段_t_id
    public string _perc_80_consume; //resource_recoverTable的字段_perc_80_consume
    public string _perc_80_reward; //resource_recoverTable的字段_perc_80_reward
    public string _perc_100_consume; //resource_recoverTable的字段_perc_100_consume
    public string _perc_100_reward; //resource_recoverTable的字段_perc_100_reward
    public string _titleName; //resource_recoverTable的字段_titleName
    public string _getItemId; //resource_recoverTable的字段_getItemId
    public int _expIs; //resource_recoverTable的字段_expIs
	
	/// <summary>
	/// Resets each field to the value a new object already holds. For example, new
	/// resource_recoverDB() gives _t_id 0, _expIs 0 and all six string fields null, so calling
	/// _titleName.Length on a row that was never filled throws NullReferenceException.
	/// </summary>
	public resource_recoverDB()
    {
        _t_id = 0;
        _perc_80_consume = null;
        _perc_80_reward = null;
        _perc_100_consume = null;
        _perc_100_reward = null;
        _titleName = null;
        _getItemId = null;
        _expIs = 0;
    }
}

/* 类 sauna_boatDB的用于存储的Key,Value结构 */
[Serializable]
public class sauna_boatDBPair
{
    /// <summary>
    /// Key is a plain int stored beside Value. Nothing in this class ties it to _id of the row or
    /// keeps keys unique within a list of pairs, so any uniqueness rule has to be kept by whatever
    /// builds the list.
    /// </summary>
    public int Key;
    public sauna_boatDB Value;
}

//船类表
[Serializable]
public class sauna_boatDB
{
    public int _id; //boatTable的字段_id
    public string _name; //boatTable的字段_name
    /// <summary>
    /// _price is a DBVector2 and, unlike the other fields, gets no assignment in the constructor
    /// below. It therefore keeps the default of its type: null if DBVector2 is a class, a zeroed
    /// value if it is a struct.
    /// </summary>
    public DBVector2 _price; //boatTable的字段_price
    public int _exp_rate; //boatTable的字段_exp_rate
    public int _fashion_id; //boatTable的字段_fashion_id
	
	/// <summary>
	/// Assigns four of the five fields. After construction _id, _exp_rate and _fashion_id are 0,
	/// _name is null, and _price holds its type default.
	/// </summary>
	public sauna_boatDB()
    {
        _id = 0;
        _name = null;
        _exp_rate = 0;
        _fashion_id = 0;
    }
}

/* 类 sauna_miscDB的用于存储的Key,Value结构 */
[Serializable]
public class sauna_miscDBPair
{
    /// <summary>
    /// The row this pair carries has a single field and no id of its own, so Key is the only
    /// identifier these rows have in this file.
    /// </summary>
    public int Key;
    public sauna_miscDB Value;
}

//翻牌类表
[Serializable]
public class sauna_miscDB
{
    public int _fashion_id_df; //miscTable的字段_fashion_id_df
	
	/// <summary>
	/// Leaves the single int at 0, which is also what a new object would hold without this line.
	/// </summary>
	public sauna_miscDB()
    {
        _fashion_id_df = 0;
    }
}

/* 类 SecretBossDB的用于存储的Key,Value结构 */
[Serializable]
public class SecretBossDBPair
{
    /// <summary>
    /// Same Key/Value shape as the other pairs. A new pair reads Key 0 until it is assigned.
    /// </summary>
    public int Key;
    public SecretBossDB Value;
}

//幻魔神殿神殿表
[Serializable]
public class SecretBossDB
{
    public int _id; //SecretBossTable的字段_id
    public int _level; //SecretBossTable的字段_level
    public string _name; //SecretBossTable的字段_name
    /// <summary>
    /// The two VIP columns are strings, while _level, _items and _bossname are ints. A numeric
    /// comparison against either VIP column needs a conversion first, and a conversion of null or
    /// non-numeric text can fail.
    /// </summary>
    public string _low_vip_level; //SecretBossTable的字段_low_vip_level
    public string _vip_level; //SecretBossTable的字段_vip_level
    public int _items; //SecretBossTable的字段_items
    public int _bossname; //SecretBossTable的字段_bossname
    public string _pos; //SecretBossTable的字段_pos
    public string _mapid; //SecretBossTable的字段_mapid
    public string _drop_item; //SecretBossTable的字段_drop_item
    public int _boss_ii; //SecretBossTable的字段_boss_ii
    public int _boss_icon; //SecretBossTable的字段_boss_icon
    public int _pk; //SecretBossTable的字段_pk
	
	/// <summary>
	/// Thirteen assignments, one per field, each to the type default. A fresh row therefore has
	/// every string null, including _pos, _mapid and _drop_item.
	/// </summary>
	public SecretBossDB()
    {
        _id = 0;
        _level = 0;
        _name = null;
        _low_vip_level = null;
        _vip_level = null;
        _items = 0;
        _bossname = 0;
        _pos = null;
        _mapid = null;
        _drop_item = null;
        _boss_ii = 0;
        _boss_icon = 0;
        _pk = 0;
    }
}

/* 类 SelfCommonBossCfgDB的用于存储的Key,Value结构 */
[Serializable]
public class SelfCommonBossCfgDBPair
{
    /// <summary>
    /// Pairs an int Key with a SelfCommonBossCfgDB row, whose own id column is _bossId rather than
    /// _id.
    /// </summary>
    public int Key;
    public SelfCommonBossCfgDB Value;
}

[Serializable]
public class SelfCommonBossCfgDB
{
    public int _bossId; //SelfCommonBossCfgTable的字段_bossId
    public int _layer; //SelfCommonBossCfgTable的字段_layer
    public int _bossType; //SelfCommonBossCfgTable的字段_bossType
    public string _name; //SelfCommonBossCfgTable的字段_name
    public string _mapId; //SelfCommonBossCfgTable的字段_mapId
    /// <summary>
    /// _postion is a DBVectorF2 and is the only field the constructor below does not assign, so it
    /// stays at its type default while _mapId and _items start null.
    /// </summary>
    public DBVectorF2 _postion; //SelfCommonBossCfgTable的字段_postion
    public int _reliveTime; //SelfCommonBossCfgTable的字段_reliveTime
    public int _levelLimit; //SelfCommonBossCfgTable的字段_levelLimit
    public string _items; //SelfCommonBossCfgTable的字段_items
    public int _boss_ii; //SelfCommonBossCfgTable的字段_boss_ii
    public int _boss_icon; //SelfCommonBossCfgTable的字段_boss_icon
    public int _model; //SelfCommonBossCfgTable的字段_model
	
	/// <summary>
	/// Assigns eleven of the twelve fields to 0 or null and leaves _postion out.
	/// </summary>
	public SelfCommonBossCfgDB()
    {
        _bossId = 0;
        _layer = 0;
        _bossType = 0;
        _name = null;
        _mapId = null;
        _reliveTime = 0;
        _levelLimit = 0;
        _items = null;
        _boss_ii = 0;
        _boss_icon = 0;
        _model = 0;
    }
}

/* 类 server_hornDB的用于存储的Key,Value结构 */
[Serializable]
public class server_hornDBPair
{
    /// <summary>
    /// Key and Value stay independent fields, so replacing Value does not change Key.
    /// </summary>
    public int Key;
    public server_hornDB Value;
}

//跨服喇叭表
[Serializable]
public class server_hornDB
{
    /// <summary>
    /// This row has two ints and no id field, so, as with sauna_miscDB, the Pair Key is the only
    /// identifier for it here.
    /// </summary>
    public int _money_type; //server_hornTable的字段_money_type
    public int _need_num; //server_hornTable的字段_need_num
	
	public server_hornDB()
    {
        // A default row asks for _need_num 0 of _money_type 0; the class does not reject those
        // values.
        _money_type = 0;
        _need_num = 0;
    }
}

/* 类 seven_days_rewardDB的用于存储的Key,Value结构 */
[Serializable]
public class seven_days_rewardDBPair
{
    /// <summary>
    /// Pairs an int Key with a seven_days_rewardDB row, whose own id-like column is the int _day.
    /// </summary>
    public int Key;
    public seven_days_rewardDB Value;
}

//七天登录表
[Serializable]
public class seven_days_rewardDB
{
    public int _day; //seven_days_rewardTable的字段_day
    /// <summary>
    /// _day is the only int column. The two reward columns, the two text columns, the two icon
    /// columns and _effect_day are strings that this class stores without parsing.
    /// </summary>
    public string _t_reward; //seven_days_rewardTable的字段_t_reward
    public string _reward; //seven_days_rewardTable的字段_reward
    public string _up_text; //seven_days_rewardTable的字段_up_text
    public string _down_text; //seven_days_rewardTable的字段_down_text
    public string _small_icon; //seven_days_rewardTable的字段_small_icon
    public string _big_icon; //seven_days_rewardTable的字段_big_icon
    public string _effect_day; //seven_days_rewardTable的字段_effect_day
	
	/// <summary>
	/// Eight assignments give _day 0 and leave the seven strings null, matching what a new object
	/// holds anyway.
	/// </summary>
	public seven_days_rewardDB()
    {
        _day = 0;
        _t_reward = null;
        _reward = null;
        _up_text = null;
        _down_text = null;
        _small_icon = null;
        _big_icon = null;
        _effect_day = null;
    }
}

/* 类 shopDB的用于存储的Key,Value结构 */
[Serializable]
public class shopDBPair
{
    /// <summary>
    /// Pairs a key with a shopDB row; the row's own identifier is _shopid.
    /// </summary>
    public int Key;
    public shopDB Value;
}

//商城配置
[Serializable]
public class shopDB
{
    public int _shopid; //shopTable的字段_shopid
    public int _type; //shopTable的字段_type
    public int _moneyid; //shopTable的字段_moneyid
    public string _shopname; //shopTable的字段_shopname
    /// <summary>
    /// _isopen is an int rather than a bool, so the type accepts any value, not only 0 and 1; a new
    /// row has it at 0.
    /// </summary>
    public int _isopen; //shopTable的字段_isopen
    public int _helpID; //shopTable的字段_helpID
    public string _buttonEvent; //shopTable的字段_buttonEvent
    public int _redPointID; //shopTable的字段_redPointID
    public int _mallType; //shopTable的字段_mallType
    public int _systemUID; //shopTable的字段_systemUID
	
	/// <summary>
	/// Ten assignments set the nine ints to 0 and _shopname and _buttonEvent to null.
	/// </summary>
	public shopDB()
    {
        _shopid = 0;
        _type = 0;
        _moneyid = 0;
        _shopname = null;
        _isopen = 0;
        _helpID = 0;
        _buttonEvent = null;
        _redPointID = 0;
        _mallType = 0;
        _systemUID = 0;
    }
}

/* 类 shop_itemDB的用于存储的Key,Value结构 */
[Serializable]
public class shop_itemDBPair
{
    /// <summary>
    /// Same pair shape for the item table. Nothing here checks that Key equals the row's _id.
    /// </summary>
    public int Key;
    public shop_itemDB Value;
}

//商城物品表
[Serializable]
public class shop_itemDB
{
    public int _id; //shop_itemTable的字段_id
    /// <summary>
    /// _shopid and _moneyid have the same names and int type as the columns in shopDB, but nothing
    /// in either class links an item row to a shop row. Any such match is made by comparing the
    /// values.
    /// </summary>
    public int _shopid; //shop_itemTable的字段_shopid
    public string _name; //shop_itemTable的字段_name
    public int _itemid; //shop_itemTable的字段_itemid
    /// <summary>
    /// _price and _originalprice are separate ints that the class does not relate to each other, so
    /// a row with both at the default 0 is valid as far as this type goes.
    /// </summary>
    public int _price; //shop_itemTable的字段_price
    public int _originalprice; //shop_itemTable的字段_originalprice
    public int _moneyid; //shop_itemTable的字段_moneyid
    public int _moneyicon; //shop_itemTable的字段_moneyicon
    public int _buytimes_type; //shop_itemTable的字段_buytimes_type
    public int _buytimes; //shop_itemTable的字段_buytimes
    public int _maxbuycount; //shop_itemTable的字段_maxbuycount
    public int _buypile; //shop_itemTable的字段_buypile
    public int _firstappear; //shop_itemTable的字段_firstappear
    public int _vip_limit; //shop_itemTable的字段_vip_limit
	
	/// <summary>
	/// All fourteen fields start at 0 except _name, which starts null.
	/// </summary>
	public shop_itemDB()
    {
        _id = 0;
        _shopid = 0;
        _name = null;
        _itemid = 0;
        _price = 0;
        _originalprice = 0;
        _moneyid = 0;
        _moneyicon = 0;
        _buytimes_type = 0;
        _buytimes = 0;
        _maxbuycount = 0;
        _buypile = 0;
        _firstappear = 0;
        _vip_limit = 0;
    }
}

/* 类 skilldefDB的用于存储的Key,Value结构 */
[Serializable]
public class skilldefDBPair
{
    /// <summary>
    /// Pairs a key with a skilldefDB row, which carries two separate int columns, _id and
    /// _skill_id.
    /// </summary>
    public int Key;
    public skilldefDB Value;
}

//技能配置表
[Serializable]
public class skilldefDB
{
    public int _id; //skilldefTable的字段_id
    /// <summary>
    /// _id and _skill_id are distinct int columns; nothing in this file states which of them the
    /// Pair Key mirrors.
    /// </summary>
    public int _skill_id; //skilldefTable的字段_skill_id
    public string _t_name; //skilldefTable的字段_t_name
    public int _t_pro_type; //skilldefTable的字段_t_pro_type
    public int _t_grade; //skilldefTable的字段_t_grade
    /// <summary>
    /// _t_upgrade_limit is a string, as is _t_change_pos_time below, while timing columns such as
    /// _t_cd and _t_effect_time are ints. Code mixing these needs to convert the string columns.
    /// </summary>
    public string _t_upgrade_limit; //skilldefTable的字段_t_upgrade_limit
    public int _mp_cost; //skilldefTable的字段_mp_cost
    public int _t_trigger_type; //skilldefTable的字段_t_trigger_type
    public int _t_pos_change_type; //skilldefTable的字段_t_pos_change_type
    public int _t_pos_change; //skilldefTable的字段_t_pos_change
    public int _t_cd; //skilldefTable的字段_t_cd
    public int _t_target; //skilldefTable的字段_t_target
    public int _t_range_limit; //skilldefTable的字段_t_range_limit
    public string _t_effect_name; //skilldefTable的字段_t_effect_name
    public int _t_auto_select_target; //skilldefTable的字段_t_auto_select_target
    public string _t_dec; //skilldefTable的字段_t_dec
    public string _t_icon; //skilldefTable的字段_t_icon
    public int _t_effect_time; //skilldefTable的字段_t_effect_time
    public int _skill_attack_type; //skilldefTable的字段_skill_attack_type
    public string _t_change_pos_time; //skilldefTable的字段_t_change_pos_time
    public int _t_effect_move_flag; //skilldefTable的字段_t_effect_move_flag
	
	/// <summary>
	/// Twenty-one assignments, one per field, all to 0 or null. The three text columns _t_name,
	/// _t_dec and _t_icon need a null check on an unfilled row.
	/// </summary>
	public skilldefDB()
    {
        _id = 0;
        _skill_id = 0;
        _t_name = null;
        _t_pro_type = 0;
        _t_grade = 0;
        _t_upgrade_limit = null;
        _mp_cost = 0;
        _t_trigger_type = 0;
        _t_pos_change_type = 0;
        _t_pos_change = 0;
        _t_cd = 0;
        _t_target = 0;
        _t_range_limit = 0;
        _t_effect_name = null;
        _t_auto_select_target = 0;
        _t_dec = null;
        _t_icon = null;
        _t_effect_time = 0;
        _skill_attack_type = 0;
        _t_change_pos_time = null;
        _t_effect_move_flag = 0;
    }
}

/* 类 skilldef_descDB的用于存储的Key,Value结构 */
[Serializable]
public class skilldef_descDBPair
{
    /// <summary>
    /// Pairs a key with a description row whose own key column is _skill_id.
    /// </summary>
    public int Key;
    public skilldef_descDB Value;
}

//技能表描述
[Serializable]
public class skilldef_descDB
{
    /// <summary>
    /// _skill_id here has the same int type as skilldefDB._skill_id, so rows of the two tables can
    /// be matched by comparing those values.
    /// </summary>
    public int _skill_id; //skilldef_descTable的字段_skill_id
    public string _desc; //skilldef_descTable的字段_desc
    public string _increase_desc; //skilldef_descTable的字段_increase_desc
    public string _release_Lock_Desc; //skilldef_descTable的字段_release_Lock_Desc
    public int _can_move; //skilldef_descTable的字段_can_move
	
	/// <summary>
	/// Five assignments: the two ints become 0 and the three description strings become null.
	/// </summary>
	public skilldef_descDB()
    {
        _skill_id = 0;
        _desc = null;
        _increase_desc = null;
        _release_Lock_Desc = null;
        _can_move = 0;
    }
}

/* 类 skill_fly_pictureDB的用于存储的Key,Value结构 */
[Serializable]
public class skill_fly_pictureDBPair
{
    /// <summary>
    /// Pairs a key with a skill_fly_pictureDB row; Key is not checked against the row's _id.
    /// </summary>
    public int Key;
    public skill_fly_pictureDB Value;
}

//技能飞图文
[Serializable]
public class skill_fly_pictureDB
{
    public int _id; //skill_fly_pictureTable的字段_id
    public string _name; //skill_fly_pictureTable的字段_name
    public int _type; //skill_fly_pictureTable的字段_type
    public int _IconId; //skill_fly_pictureTable的字段_IconId
    public string _bgColor; //skill_fly_pictureTable的字段_bgColor
    /// <summary>
    /// _lableColors is an array that the constructor sets to null. A foreach or Length on an
    /// unfilled row throws NullReferenceException, so readers should check for null first.
    /// </summary>
    public string[] _lableColors; //skill_fly_pictureTable的字段_lableColors
    /// <summary>
    /// _iconPos is a DBVector2 and is not assigned in the constructor below, so it keeps its type
    /// default.
    /// </summary>
    public DBVector2 _iconPos; //skill_fly_pictureTable的字段_iconPos
	
	/// <summary>
	/// Sets six of the seven fields and leaves _iconPos unassigned.
	/// </summary>
	public skill_fly_pictureDB()
    {
        _id = 0;
        _name = null;
        _type = 0;
        _IconId = 0;
        _bgColor = null;
        _lableColors = null;
    }
}

/* 类 slave_awakeDB的用于存储的Key,Value结构 */
[Serializable]
public class slave_awakeDBPair
{
    /// <summary>
    /// Pairs a key with a slave_awakeDB row, which has no single id column of its own.
    /// </summary>
    public int Key;
    public slave_awakeDB Value;
}

//神兽觉醒配置
[Serializable]
public class slave_awakeDB
{
    public int _slave_id; //slave_awakeTable的字段_slave_id
    /// <summary>
    /// _level and _next_level are independent ints. The class does not require _next_level to
    /// differ from or exceed _level, and a fresh row has both at 0.
    /// </summary>
    public int _level; //slave_awakeTable的字段_level
    public string _attribute; //slave_awakeTable的字段_attribute
    public string _cost; //slave_awakeTable的字段_cost
    public int _next_level; //slave_awakeTable的字段_next_level
    public int _slave_level; //slave_awakeTable的字段_slave_level
	
	/// <summary>
	/// Six assignments: four ints to 0, and _attribute and _cost to null.
	/// </summary>
	public slave_awakeDB()
    {
        _slave_id = 0;
        _level = 0;
        _attribute = null;
        _cost = null;
        _next_level = 0;
        _slave_level = 0;
    }
}

/* 类 slave_publicDB的用于存储的Key,Value结构 */
[Serializable]
public class slave_publicDBPair
{
    /// <summary>
    /// Key is the only identifier for slave_publicDB rows, since the row type has a single string
    /// field.
    /// </summary>
    public int Key;
    public slave_publicDB Value;
}

//神兽公共表
[Serializable]
public class slave_publicDB
{
    public string _up_level_item_exp; //slave_publicTable的字段_up_level_item_exp
	
	public slave_publicDB()
    {
        // A new row holds null in its only field, so a row that was never filled carries no data
        // at all.
        _up_level_item_exp = null;
    }
}

/* 类 special_noticeDB的用于存储的Key,Value结构 */
[Serializable]
public class special_noticeDBPair
{
    /// <summary>
    /// Pairs a key with a special_noticeDB row, which has no id column.
    /// </summary>
    public int Key;
    public special_noticeDB Value;
}

//特殊处理
[Serializable]
public class special_noticeDB
{
    public string _desp_in; //special_noticeTable的字段_desp_in
    /// <summary>
    /// _open_uid is an int, while the text column _desp_in is a string.
    /// </summary>
    public int _open_uid; //special_noticeTable的字段_open_uid
	
	public special_noticeDB()
    {
        _desp_in = null;
        _open_uid = 0;
    }
}

/* 类 SpiritSymbolDB的用于存储的Key,Value结构 */
[Serializable]
public class SpiritSymbolDBPair
{
    /// <summary>
    /// Pairs a key with a SpiritSymbolDB row.
    /// </summary>
    public int Key;
    public SpiritSymbolDB Value;
}

[Serializable]
public class SpiritSymbolDB
{
    public int _id; //SpiritSymbolTable的字段_id
    public int _type; //SpiritSymbolTable的字段_type
    /// <summary>
    /// Every column after _type is a string, and this class stores them as given without splitting
    /// them into numbers. The cost columns are numbered 1, 3 and 4.
    /// </summary>
    public string _base_attr; //SpiritSymbolTable的字段_base_attr
    public string _append_num; //SpiritSymbolTable的字段_append_num
    public string _divSymbol_rate; //SpiritSymbolTable的字段_divSymbol_rate
    public string _append_attr; //SpiritSymbolTable的字段_append_attr
    public string _soul_chain; //SpiritSymbolTable的字段_soul_chain
    public string _costInfo1; //SpiritSymbolTable的字段_costInfo1
    public string _costInfo3; //SpiritSymbolTable的字段_costInfo3
    public string _costInfo4; //SpiritSymbolTable的字段_costInfo4
    public string _decompose; //SpiritSymbolTable的字段_decompose
	
	/// <summary>
	/// Eleven assignments leave _id and _type at 0 and the nine strings null.
	/// </summary>
	public SpiritSymbolDB()
    {
        _id = 0;
        _type = 0;
        _base_attr = null;
        _append_num = null;
        _divSymbol_rate = null;
        _append_attr = null;
        _soul_chain = null;
        _costInfo1 = null;
        _costInfo3 = null;
        _costInfo4 = null;
        _decompose = null;
    }
}

/* 类 spirit_equip_purify_consumeDB的用于存储的Key,Value结构 */
[Serializable]
public class spirit_equip_purify_consumeDBPair
{
    /// <summary>
    /// Key is the only identifier for these rows, since the row type has just one field.
    /// </summary>
    public int Key;
    public spirit_equip_purify_consumeDB Value;
}

//精灵装备净化表
[Serializable]
public class spirit_equip_purify_consumeDB
{
    /// <summary>
    /// The row has a single string column named like SpiritSymbolDB._decompose; the two classes do
    /// not share the value.
    /// </summary>
    public string _decompose; //spirit_equip_purify_consumeTable的字段_decompose
	
	public spirit_equip_purify_consumeDB()
    {
        _decompose = null;
    }
}

/* 类 spirit_petDB的用于存储的Key,Value结构 */
[Serializable]
public class spirit_petDBPair
{
    /// <summary>
    /// Pairs a key with a spirit_petDB row.
    /// </summary>
    public int Key;
    public spirit_petDB Value;
}

//精灵图鉴表
[Serializable]
public class spirit_petDB
{
    public int _id; //spirit_petTable的字段_id
    public string _name; //spirit_petTable的字段_name
    public int _model_id; //spirit_petTable的字段_model_id
    public int _buff_type_id; //spirit_petTable的字段_buff_type_id
    /// <summary>
    /// _act_card_id is a DBVector2 that the constructor below does not assign, so it keeps its type
    /// default.
    /// </summary>
    public DBVector2 _act_card_id; //spirit_petTable的字段_act_card_id
    /// <summary>
    /// _attribute is an array of DBVectorL2 set to null by the constructor, so code looping over it
    /// has to handle the null case on an unfilled row.
    /// </summary>
    public DBVectorL2[] _attribute; //spirit_petTable的字段_attribute
    public string _get_card_tip; //spirit_petTable的字段_get_card_tip
    public string _icon_id; //spirit_petTable的字段_icon_id
    public int _unlock_id; //spirit_petTable的字段_unlock_id
	
	/// <summary>
	/// Eight of the nine fields are set; _act_card_id is left at its default.
	/// </summary>
	public spirit_petDB()
    {
        _id = 0;
        _name = null;
        _model_id = 0;
        _buff_type_id = 0;
        _attribute = null;
        _get_card_tip = null;
        _icon_id = null;
        _unlock_id = 0;
    }
}

/* 类 StarPulseDB的用于存储的Key,Value结构 */
[Serializable]
public class StarPulseDBPair
{
    /// <summary>
    /// Same pair shape for StarPulseDB; Key and the row's _id are set independently.
    /// </summary>
    public int Key;
    public StarPulseDB Value;
}

//星脉觉醒表
[Serializable]
public class StarPulseDB
{
    public int _id; //StarPulseTable的字段_id
    public string _name; //StarPulseTable的字段_name
    public string _attributecolumn; //StarPulseTable的字段_attributecolumn
    /// <summary>
    /// _maxlevel, _nowlv and _next_id are unrelated ints to this class, and nothing checks that
    /// _nowlv stays at or below _maxlevel. _success_rate and _god_rate are ints whose scale is not
    /// fixed here.
    /// </summary>
    public int _maxlevel; //StarPulseTable的字段_maxlevel
    public int _nowlv; //StarPulseTable的字段_nowlv
    public int _next_id; //StarPulseTable的字段_next_id
    public int _need_level; //StarPulseTable的字段_need_level
    public string _need_item; //StarPulseTable的字段_need_item
    public int _success_rate; //StarPulseTable的字段_success_rate
    public int _can_break; //StarPulseTable的字段_can_break
    public string _chapter_name; //StarPulseTable的字段_chapter_name
    public int _max_hole; //StarPulseTable的字段_max_hole
    public int _need_multiple; //StarPulseTable的字段_need_multiple
    public string _break_item; //StarPulseTable的字段_break_item
    public string _god_item; //StarPulseTable的字段_god_item
    public int _god_rate; //StarPulseTable的字段_god_rate
	
	/// <summary>
	/// Sixteen assignments, one per field, all to 0 or null.
	/// </summary>
	public StarPulseDB()
    {
        _id = 0;
        _name = null;
        _attributecolumn = null;
        _maxlevel = 0;
        _nowlv = 0;
        _next_id = 0;
        _need_level = 0;
        _need_item = null;
        _success_rate = 0;
        _can_break = 0;
        _chapter_name = null;
        _max_hole = 0;
        _need_multiple = 0;
        _break_item = null;
        _god_item = null;
        _god_rate = 0;
    }
}

/* 类 StarPulseAllAchieveDB的用于存储的Key,Value结构 */
[Serializable]
public class StarPulseAllAchieveDBPair
{
    /// <summary>
    /// Pairs a key with a StarPulseAllAchieveDB row, which has no id column of its own.
    /// </summary>
    public int Key;
    public StarPulseAllAchieveDB Value;
}

//星脉配置表_全体星脉达成
[Serializable]
public class StarPulseAllAchieveDB
{
    public string _attributecolumn; //StarPulseAllAchieveTable的字段_attributecolumn
    /// <summary>
    /// _next_id is the only int column; the class does not check it against any Key.
    /// </summary>
    public int _next_id; //StarPulseAllAchieveTable的字段_next_id
	
	public StarPulseAllAchieveDB()
    {
        _attributecolumn = null;
        _next_id = 0;
    }
}

/* 类 storyConfigDB的用于存储的Key,Value结构 */
[Serializable]
public class storyConfigDBPair
{
    /// <summary>
    /// Pairs a key with a storyConfigDB row.
    /// </summary>
    public int Key;
    public storyConfigDB Value;
}

//剧情配置
[Serializable]
public class storyConfigDB
{
    public int _id; //storyConfigTable的字段_id
    public string _storyName; //storyConfigTable的字段_storyName
    public int _storySort; //storyConfigTable的字段_storySort
    /// <summary>
    /// _triggerType and _param are two arrays, both set to null by the constructor. Nothing ties
    /// their lengths together, so code that indexes one by a position found in the other should
    /// check bounds.
    /// </summary>
    public int[] _triggerType; //storyConfigTable的字段_triggerType
    public string[] _param; //storyConfigTable的字段_param
    public string _dupMapID; //storyConfigTable的字段_dupMapID
    public int _canSkip; //storyConfigTable的字段_canSkip
    public string _endPos; //storyConfigTable的字段_endPos
    public string _soundFileName; //storyConfigTable的字段_soundFileName
	
	/// <summary>
	/// Nine assignments: the three ints become 0, the four strings null and the two arrays null.
	/// </summary>
	public storyConfigDB()
    {
        _id = 0;
        _storyName = null;
        _storySort = 0;
        _triggerType = null;
        _param = null;
        _dupMapID = null;
        _canSkip = 0;
        _endPos = null;
        _soundFileName = null;
    }
}

/* 类 storyline_debris_taskDB的用于存储的Key,Value结构 */
[Serializable]
public class storyline_debris_taskDBPair
{
    /// <summary>
    /// Pairs a key with a storyline_debris_taskDB row.
    /// </summary>
    public int Key;
    public storyline_debris_taskDB Value;
}

//主线碎片任务表
[Serializable]
public class storyline_debris_taskDB
{
    public int _id; //storyline_debris_taskTable的字段_id
    public int _system_type; //storyline_debris_taskTable的字段_system_type
    /// <summary>
    /// _need_mainTask_id is a plain int; this class does not check that it refers to a row of any
    /// other table.
    /// </summary>
    public int _need_mainTask_id; //storyline_debris_taskTable的字段_need_mainTask_id
    public string _t_stars; //storyline_debris_taskTable的字段_t_stars
    public int _award_show_id; //storyline_debris_taskTable的字段_award_show_id
	
	/// <summary>
	/// Five assignments give the four ints 0 and _t_stars null.
	/// </summary>
	public storyline_debris_taskDB()
    {
        _id = 0;
        _system_type = 0;
        _need_mainTask_id = 0;
        _t_stars = null;
        _award_show_id = 0;
    }
}

/* 类 story_copy_configDB的用于存储的Key,Value结构 */
[Serializable]
public class story_copy_configDBPair
{
    /// <summary>
    /// Pairs a key with a story_copy_configDB row.
    /// </summary>
    public int Key;
    public story_copy_configDB Value;
}

//功能关卡副本配置表
[Serializable]
public class story_copy_configDB
{
    public int _id; //story_copy_configTable的字段_id
    public string _name; //story_copy_configTable的字段_name
    /// <summary>
    /// _next_id is an int with no constraint against _id, and _difficulty is kept as a string even
    /// though _need_level and _recommend_power beside it are ints.
    /// </summary>
    public int _next_id; //story_copy_configTable的字段_next_id
    public int _need_level; //story_copy_configTable的字段_need_level
    public int _recommend_power; //story_copy_configTable的字段_recommend_power
    public int _front_awards; //story_copy_configTable的字段_front_awards
    public string _pic; //story_copy_configTable的字段_pic
    public string _difficulty; //story_copy_configTable的字段_difficulty
	
	/// <summary>
	/// Eight assignments, one per field, to 0 or null.
	/// </summary>
	public story_copy_configDB()
    {
        _id = 0;
        _name = null;
        _next_id = 0;
        _need_level = 0;
        _recommend_power = 0;
        _front_awards = 0;
        _pic = null;
        _difficulty = null;
    }
}

/* 类 StrongerButtonOrderOfPushDB的用于存储的Key,Value结构 */
[Serializable]
public class StrongerButtonOrderOfPushDBPair
{
    /// <summary>
    /// Pairs a key with a StrongerButtonOrderOfPushDB row.
    /// </summary>
    public int Key;
    public StrongerButtonOrderOfPushDB Value;
}

[Serializable]
public class StrongerButtonOrderOfPushDB
{
    /// <summary>
    /// _order is only stored here; this class sorts nothing, so the order of rows depends on
    /// whatever code compares this value.
    /// </summary>
    public int _order; //StrongerButtonOrderOfPushTable的字段_order
    public int _type; //StrongerButtonOrderOfPushTable的字段_type
    public string _showText; //StrongerButtonOrderOfPushTable的字段_showText
	
	/// <summary>
	/// Three assignments give _order and _type 0 and _showText null.
	/// </summary>
	public StrongerButtonOrderOfPushDB()
    {
        _order = 0;
        _type = 0;
        _showText = null;
    }
}

/* 类 SummonDB的用于存储的Key,Value结构 */
[Serializable]
public class SummonDBPair
{
    /// <summary>
    /// Pairs a key with a SummonDB row, whose id-like column is the int _nItemId.
    /// </summary>
    public int Key;
    public SummonDB Value;
}

//招募表
[Serializable]
public class SummonDB
{
    public int _nItemId; //SummonTable的字段_nItemId
    public string _name; //SummonTable的字段_name
    public int _openLevel; //SummonTable的字段_openLevel
    public int _guildOfficerLimit; //SummonTable的字段_guildOfficerLimit
    public int _officerLimit; //SummonTable的字段_officerLimit
    /// <summary>
    /// _cd_time and _text_length_limit are ints with no units or range checks in this class. A
    /// fresh row has both at 0.
    /// </summary>
    public int _cd_time; //SummonTable的字段_cd_time
    public int _text_length_limit; //SummonTable的字段_text_length_limit
    public string _tips; //SummonTable的字段_tips
	
	/// <summary>
	/// Eight assignments leave the six ints at 0 and _name and _tips null.
	/// </summary>
	public SummonDB()
    {
        _nItemId = 0;
        _name = null;
        _openLevel = 0;
        _guildOfficerLimit = 0;
        _officerLimit = 0;
        _cd_time = 0;
        _text_length_limit = 0;
        _tips = null;
    }
}

/* 类 supreme_bossDB的用于存储的Key,Value结构 */
[Serializable]
public class supreme_bossDBPair
{
    /// <summary>
    /// Pairs a key with a supreme_bossDB row.
    /// </summary>
    public int Key;
    public supreme_bossDB Value;
}

//至尊BOSS表
[Serializable]
public class supreme_bossDB
{
    public int _id; //supreme_bossTable的字段_id
    public int _level; //supreme_bossTable的字段_level
    public string _layerbtn_tip; //supreme_bossTable的字段_layerbtn_tip
    public string _name; //supreme_bossTable的字段_name
    public int _boss_def_id; //supreme_bossTable的字段_boss_def_id
    public int _vip_level; //supreme_bossTable的字段_vip_level
    public int _vip_limit; //supreme_bossTable的字段_vip_limit
    public string _title_id; //supreme_bossTable的字段_title_id
    public string _map_id; //supreme_bossTable的字段_map_id
    public string _boss_pos; //supreme_bossTable的字段_boss_pos
    public int _pk; //supreme_bossTable的字段_pk
    public string _show_drop; //supreme_bossTable的字段_show_drop
    public int _boss_ii; //supreme_bossTable的字段_boss_ii
    public string _relive_item; //supreme_bossTable的字段_relive_item
    /// <summary>
    /// _boss_icon is a string here, while SecretBossDB and SelfCommonBossCfgDB declare a column of
    /// the same name as int, so values cannot be moved between these classes without conversion.
    /// </summary>
    public string _boss_icon; //supreme_bossTable的字段_boss_icon
	
	/// <summary>
	/// Fifteen assignments, one per field, to 0 or null.
	/// </summary>
	public supreme_bossDB()
    {
        _id = 0;
        _level = 0;
        _layerbtn_tip = null;
        _name = null;
        _boss_def_id = 0;
        _vip_level = 0;
        _vip_limit = 0;
        _title_id = null;
        _map_id = null;
        _boss_pos = null;
        _pk = 0;
        _show_drop = null;
        _boss_ii = 0;
        _relive_item = null;
        _boss_icon = null;
    }
}

/* 类 system_openDB的用于存储的Key,Value结构 */
[Serializable]
public class system_openDBPair
{
    /// <summary>
    /// Pairs a key with a system_openDB row, whose own id column is _t_ui_id.
    /// </summary>
    public int Key;
    public system_openDB Value;
}

//系统开放
[Serializable]
public class system_openDB
{
    public int _t_ui_id; //system_openTable的字段_t_ui_id
    public string _t_system_name; //system_openTable的字段_t_system_name
    public int _t_type; //system_openTable的字段_t_type
    public int _t_active_way; //system_openTable的字段_t_active_way
    public int _t_level_active; //system_openTable的字段_t_level_active
    public string _circles; //system_openTable的字段_circles
    /// <summary>
    /// _version is an int column stored as given; this class does not compare it with anything.
    /// </summary>
    public int _version; //system_openTable的字段_version
    public string _effect_t_uiid; //system_openTable的字段_effect_t_uiid
    public string _goto_IconName; //system_openTable的字段_goto_IconName
	
	/// <summary>
	/// Nine assignments leave the five ints at 0 and the four strings null.
	/// </summary>
	public system_openDB()
    {
        _t_ui_id = 0;
        _t_system_name = null;
        _t_type = 0;
        _t_active_way = 0;
        _t_level_active = 0;
        _circles = null;
        _version = 0;
        _effect_t_uiid = null;
        _goto_IconName = null;
    }
}

/* 类 task150defDB的用于存储的Key,Value结构 */
[Serializable]
public class task150defDBPair
{
    /// <summary>
    /// Pairs a key with a task150defDB row.
    /// </summary>
    public int Key;
    public task150defDB Value;
}

//成长引导基础表
[Serializable]
public class task150defDB
{
    public int _t_id; //task150defTable的字段_t_id
    public int _t_status; //task150defTable的字段_t_status
    public string _t_huax; //task150defTable的字段_t_huax
    public int _t_kjia; //task150defTable的字段_t_kjia
    public string _t_name; //task150defTable的字段_t_name
    public int _t_needlevel; //task150defTable的字段_t_needlevel
    public string _t_status_desp; //task150defTable的字段_t_status_desp
    public string _t_target; //task150defTable的字段_t_target
    public int _t_target_num; //task150defTable的字段_t_target_num
    public string _t_award; //task150defTable的字段_t_award
    public string _dynamic_show; //task150defTable的字段_dynamic_show
    public string _t_shortdesp; //task150defTable的字段_t_shortdesp
    public string _t_longdesp; //task150defTable的字段_t_longdesp
    public string _t_word; //task150defTable的字段_t_word
    /// <summary>
    /// _t_chapter is a string and _t_chapter_id an int. The int has the same type as
    /// task150RewardDB._chapter_id, so those two can be compared directly.
    /// </summary>
    public string _t_chapter; //task150defTable的字段_t_chapter
    public string _t_manual_select_award; //task150defTable的字段_t_manual_select_award
    public string _t_flyShoes; //task150defTable的字段_t_flyShoes
    public int _t_chapter_id; //task150defTable的字段_t_chapter_id
	
	/// <summary>
	/// Eighteen assignments, one per field, all to 0 or null.
	/// </summary>
	public task150defDB()
    {
        _t_id = 0;
        _t_status = 0;
        _t_huax = null;
        _t_kjia = 0;
        _t_name = null;
        _t_needlevel = 0;
        _t_status_desp = null;
        _t_target = null;
        _t_target_num = 0;
        _t_award = null;
        _dynamic_show = null;
        _t_shortdesp = null;
        _t_longdesp = null;
        _t_word = null;
        _t_chapter = null;
        _t_manual_select_award = null;
        _t_flyShoes = null;
        _t_chapter_id = 0;
    }
}

/* 类 task150RewardDB的用于存储的Key,Value结构 */
[Serializable]
public class task150RewardDBPair
{
    /// <summary>
    /// Pairs a key with a task150RewardDB row.
    /// </summary>
    public int Key;
    public task150RewardDB Value;
}

//成长引导章节奖励表
[Serializable]
public class task150RewardDB
{
    public int _chapter_id; //task150RewardTable的字段_chapter_id
    /// <summary>
    /// _attribute is an array of DBVectorL2 that the constructor sets to null, so an unfilled row
    /// has no array to iterate.
    /// </summary>
    public DBVectorL2[] _attribute; //task150RewardTable的字段_attribute
    public string _task_desp; //task150RewardTable的字段_task_desp
    public int _total_schedule; //task150RewardTable的字段_total_schedule
	
	public task150RewardDB()
    {
        _chapter_id = 0;
        _attribute = null;
        _task_desp = null;
        _total_schedule = 0;
    }
}

/* 类 taskborderdefDB的用于存储的Key,Value结构 */
[Serializable]
public class taskborderdefDBPair
{
    /// <summary>
    /// Pairs a key with a taskborderdefDB row.
    /// </summary>
    public int Key;
    public taskborderdefDB Value;
}

//挑战Boss任务表
[Serializable]
public class taskborderdefDB
{
    public int _t_id; //taskborderdefTable的字段_t_id
    public string _t_name; //taskborderdefTable的字段_t_name
    public int _t_needlevel; //taskborderdefTable的字段_t_needlevel
    public string _t_status_desp; //taskborderdefTable的字段_t_status_desp
    public string _t_target; //taskborderdefTable的字段_t_target
    /// <summary>
    /// _t_target_num is an int here and _t_award a string. The task classes below do not agree on
    /// these types, so shared code cannot treat the columns the same way across tables.
    /// </summary>
    public int _t_target_num; //taskborderdefTable的字段_t_target_num
    public string _t_award; //taskborderdefTable的字段_t_award
    public string _dynamic_show; //taskborderdefTable的字段_dynamic_show
    public string _t_shortdesp; //taskborderdefTable的字段_t_shortdesp
    public string _t_word; //taskborderdefTable的字段_t_word
	
	/// <summary>
	/// Ten assignments, one per field, to 0 or null.
	/// </summary>
	public taskborderdefDB()
    {
        _t_id = 0;
        _t_name = null;
        _t_needlevel = 0;
        _t_status_desp = null;
        _t_target = null;
        _t_target_num = 0;
        _t_award = null;
        _dynamic_show = null;
        _t_shortdesp = null;
        _t_word = null;
    }
}

/* 类 taskbranchdefDB的用于存储的Key,Value结构 */
[Serializable]
public class taskbranchdefDBPair
{
    /// <summary>
    /// Pairs a key with a taskbranchdefDB row.
    /// </summary>
    public int Key;
    public taskbranchdefDB Value;
}

//支线任务表
[Serializable]
public class taskbranchdefDB
{
    public int _t_id; //taskbranchdefTable的字段_t_id
    public string _t_name; //taskbranchdefTable的字段_t_name
    public int _t_needlevel; //taskbranchdefTable的字段_t_needlevel
    public string _t_status_desp; //taskbranchdefTable的字段_t_status_desp
    public string _t_target; //taskbranchdefTable的字段_t_target
    /// <summary>
    /// _t_target_num is a string in this class, while taskborderdefDB, taskctjqdefDB,
    /// taskenemyCydefDB and taskfhlydefDB declare it as int. Reading it as a number needs a parse,
    /// which fails on null.
    /// </summary>
    public string _t_target_num; //taskbranchdefTable的字段_t_target_num
    public string _t_award; //taskbranchdefTable的字段_t_award
    public string _dynamic_show; //taskbranchdefTable的字段_dynamic_show
    public string _t_shortdesp; //taskbranchdefTable的字段_t_shortdesp
    public string _t_word; //taskbranchdefTable的字段_t_word
    public int _sort; //taskbranchdefTable的字段_sort
    public string _t_flyShoes; //taskbranchdefTable的字段_t_flyShoes
	
	/// <summary>
	/// Twelve assignments; _t_target_num starts as null here rather than 0 because of its string
	/// type.
	/// </summary>
	public taskbranchdefDB()
    {
        _t_id = 0;
        _t_name = null;
        _t_needlevel = 0;
        _t_status_desp = null;
        _t_target = null;
        _t_target_num = null;
        _t_award = null;
        _dynamic_show = null;
        _t_shortdesp = null;
        _t_word = null;
        _sort = 0;
        _t_flyShoes = null;
    }
}

/* 类 taskctjqdefDB的用于存储的Key,Value结构 */
[Serializable]
public class taskctjqdefDBPair
{
    /// <summary>
    /// Pairs a key with a taskctjqdefDB row.
    /// </summary>
    public int Key;
    public taskctjqdefDB Value;
}

[Serializable]
public class taskctjqdefDB
{
    public int _t_id; //taskctjqdefTable的字段_t_id
    public string _t_name; //taskctjqdefTable的字段_t_name
    public int _t_needlevel; //taskctjqdefTable的字段_t_needlevel
    public string _t_status_desp; //taskctjqdefTable的字段_t_status_desp
    public string _t_target; //taskctjqdefTable的字段_t_target
    public int _t_target_num; //taskctjqdefTable的字段_t_target_num
    /// <summary>
    /// _t_award is an int in this class, whereas taskborderdefDB, taskbranchdefDB and
    /// taskDailyDefDB store the same-named column as a string.
    /// </summary>
    public int _t_award; //taskctjqdefTable的字段_t_award
    public string _dynamic_show; //taskctjqdefTable的字段_dynamic_show
    public string _t_shortdesp; //taskctjqdefTable的字段_t_shortdesp
    public string _t_longdesp; //taskctjqdefTable的字段_t_longdesp
    public string _t_word; //taskctjqdefTable的字段_t_word
    public string _t_flyShoes; //taskctjqdefTable的字段_t_flyShoes
	
	/// <summary>
	/// Twelve assignments, one per field, to 0 or null.
	/// </summary>
	public taskctjqdefDB()
    {
        _t_id = 0;
        _t_name = null;
        _t_needlevel = 0;
        _t_status_desp = null;
        _t_target = null;
        _t_target_num = 0;
        _t_award = 0;
        _dynamic_show = null;
        _t_shortdesp = null;
        _t_longdesp = null;
        _t_word = null;
        _t_flyShoes = null;
    }
}

/* 类 taskDailyDefDB的用于存储的Key,Value结构 */
[Serializable]
public class taskDailyDefDBPair
{
    /// <summary>
    /// Pairs a key with a taskDailyDefDB row.
    /// </summary>
    public int Key;
    public taskDailyDefDB Value;
}

//平凡日常配置
[Serializable]
public class taskDailyDefDB
{
    public int _t_id; //taskDailyDefTable的字段_t_id
    /// <summary>
    /// The row carries both _t_id and _task_id as ints, and nothing here says which of them matches
    /// the Pair Key. _t_target_num below is again a string.
    /// </summary>
    public int _task_id; //taskDailyDefTable的字段_task_id
    public int _t_status; //taskDailyDefTable的字段_t_status
    public string _t_name; //taskDailyDefTable的字段_t_name
    public int _t_needlevel; //taskDailyDefTable的字段_t_needlevel
    public string _t_status_desp; //taskDailyDefTable的字段_t_status_desp
    public string _t_target; //taskDailyDefTable的字段_t_target
    public string _t_target_num; //taskDailyDefTable的字段_t_target_num
    public string _t_award; //taskDailyDefTable的字段_t_award
    public string _dynamic_show; //taskDailyDefTable的字段_dynamic_show
    public string _t_shortdesp; //taskDailyDefTable的字段_t_shortdesp
    public string _t_word; //taskDailyDefTable的字段_t_word
    public int _sort; //taskDailyDefTable的字段_sort
    public string _t_flyShoes; //taskDailyDefTable的字段_t_flyShoes
	
	/// <summary>
	/// Fourteen assignments; the five ints start at 0 and the nine strings, including
	/// _t_target_num, start null.
	/// </summary>
	public taskDailyDefDB()
    {
        _t_id = 0;
        _task_id = 0;
        _t_status = 0;
        _t_name = null;
        _t_needlevel = 0;
        _t_status_desp = null;
        _t_target = null;
        _t_target_num = null;
        _t_award = null;
        _dynamic_show = null;
        _t_shortdesp = null;
        _t_word = null;
        _sort = 0;
        _t_flyShoes = null;
    }
}

/* 类 taskdefDB的用于存储的Key,Value结构 */
[Serializable]
public class taskdefDBPair
{
    /// <summary>
    /// Pairs a key with a taskdefDB row, whose own id column is _t_taskid.
    /// </summary>
    public int Key;
    public taskdefDB Value;
}

//任务配置
[Serializable]
public class taskdefDB
{
    public int _t_taskid; //taskdefTable的字段_t_taskid
    /// <summary>
    /// _t_task_type is a string rather than an int, so comparing task types means comparing text,
    /// and the default row holds null.
    /// </summary>
    public string _t_task_type; //taskdefTable的字段_t_task_type
    public string _t_task_name; //taskdefTable的字段_t_task_name
    public int _t_task_star; //taskdefTable的字段_t_task_star
    public int _t_fast_diamon; //taskdefTable的字段_t_fast_diamon
    public string _t_longdesp; //taskdefTable的字段_t_longdesp
    public int _t_auto_accept_flag; //taskdefTable的字段_t_auto_accept_flag
	
	/// <summary>
	/// Seven assignments, one per field, to 0 or null.
	/// </summary>
	public taskdefDB()
    {
        _t_taskid = 0;
        _t_task_type = null;
        _t_task_name = null;
        _t_task_star = 0;
        _t_fast_diamon = 0;
        _t_longdesp = null;
        _t_auto_accept_flag = 0;
    }
}

/* 类 taskenemyCydefDB的用于存储的Key,Value结构 */
[Serializable]
public class taskenemyCydefDBPair
{
    /// <summary>
    /// Pairs a key with a taskenemyCydefDB row.
    /// </summary>
    public int Key;
    public taskenemyCydefDB Value;
}

//寻找仇敌任务表
[Serializable]
public class taskenemyCydefDB
{
    /// <summary>
    /// This class declares the same twelve fields with the same types as taskctjqdefDB, yet the two
    /// are separate types, so an object of one cannot be assigned to a variable of the other.
    /// </summary>
    public int _t_id; //taskenemyCydefTable的字段_t_id
    public string _t_name; //taskenemyCydefTable的字段_t_name
    public int _t_needlevel; //taskenemyCydefTable的字段_t_needlevel
    public string _t_status_desp; //taskenemyCydefTable的字段_t_status_desp
    public string _t_target; //taskenemyCydefTable的字段_t_target
    public int _t_target_num; //taskenemyCydefTable的字段_t_target_num
    public int _t_award; //taskenemyCydefTable的字段_t_award
    public string _dynamic_show; //taskenemyCydefTable的字段_dynamic_show
    public string _t_shortdesp; //taskenemyCydefTable的字段_t_shortdesp
    public string _t_longdesp; //taskenemyCydefTable的字段_t_longdesp
    public string _t_word; //taskenemyCydefTable的字段_t_word
    public string _t_flyShoes; //taskenemyCydefTable的字段_t_flyShoes
	
	/// <summary>
	/// Twelve assignments mirror the taskctjqdefDB constructor line for line.
	/// </summary>
	public taskenemyCydefDB()
    {
        _t_id = 0;
        _t_name = null;
        _t_needlevel = 0;
        _t_status_desp = null;
        _t_target = null;
        _t_target_num = 0;
        _t_award = 0;
        _dynamic_show = null;
        _t_shortdesp = null;
        _t_longdesp = null;
        _t_word = null;
        _t_flyShoes = null;
    }
}

/* 类 taskfhlydefDB的用于存储的Key,Value结构 */
[Serializable]
public class taskfhlydefDBPair
{
    /// <summary>
    /// Pairs a key with a taskfhlydefDB row.
    /// </summary>
    public int Key;
    public taskfhlydefDB Value;
}

//少年遍游大陆任务表
[Serializable]
public class taskfhlydefDB
{
    public int _t_id; //taskfhlydefTable的字段_t_id
    public string _t_name; //taskfhlydefTable的字段_t_name
    public int _t_needlevel; //taskfhlydefTable的字段_t_needlevel
    public string _t_status_desp; //taskfhlydefTable的字段_t_status_desp
    public string _t_target; //taskfhlydefTable的字段_t_target
    public int _t_target_num; //taskfhlydefTable的字段_t_target_num
    public int _t_award; //taskfhlydefTable的字段_t_award
    public string _dynamic_show; //taskfhlydefTable的字段_dynamic_show
    public string _t_shortdesp; //taskfhlydefTable的字段_t_shortdesp
    public string _t_longdesp; //taskfhlydefTable的字段_t_longdesp
    public string _t_word; //taskfhlydefTable的字段_t_word
    public string _t_flyShoes; //taskfhlydefTable的字段_t_flyShoes
    /// <summary>
    /// _t_findpoint is the only field this class adds to the twelve it shares with taskctjqdefDB
    /// and taskenemyCydefDB; it starts null.
    /// </summary>
    public string _t_findpoint; //taskfhlydefTable的字段_t_findpoint
	
	/// <summary>
	/// Thirteen assignments, one per field, to 0 or null.
	/// </summary>
	public taskfhlydefDB()
    {
        _t_id = 0;
        _t_name = null;
        _t_needlevel = 0;
        _t_status_desp = null;
        _t_target = null;
        _t_target_num = 0;
        _t_award = 0;
        _dynamic_show = null;
        _t_shortdesp = null;
        _t_longdesp = null;
        _t_word = null;
        _t_flyShoes = null;
        _t_findpoint = null;
    }
}

/* 类 taskGuarddefDB的用于存储的Key,Value结构 */
[Serializable]
public class taskGuarddefDBPair
{
    /// <summary>
    /// Same Key/Value shape as the pairs above. A new pair reads Key 0 until it is assigned.
    /// </summary>
    public int Key;
    public taskGuarddefDB Value;
}
