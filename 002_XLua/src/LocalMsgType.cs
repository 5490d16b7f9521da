/// <summary>
/// Defines integer ids for messages raised and handled inside the client, plus one string key. The
/// int values start at 100000 and mostly rise by one in declaration order, with a few gaps; within
/// this class each number is used once. Code that keys on these numbers cannot tell two equal
/// constants apart, so a new entry should take a number that is still free. Because these are
/// public const fields, the values are compiled into any code that uses them, so renumbering one
/// means rebuilding that code as well.
/// </summary>
public class LocalMsgType 
{
	
	/// <summary>
	/// There are four entry-related ids: 100000 here, ENTERGAME at 100001, UIENTERGAME at 100130
	/// and ENTER_GAME_OVER at 100173. Each is a separate number, so handling one does not catch the
	/// others.
	/// </summary>
	public const int USERENTERGAME = 100000;
	//游戏开始
	public const int ENTERGAME=100001;
	//资源加载完毕
	public const int VDMLOADOK = 100002;
	public const int KILLING_SOUND = 100003; // 连杀喇叭
	/// <summary>
	/// The values 100005 and 100006 are not assigned; numbering resumes at 100007 with
	/// STARTTIMECOUNTDOWN.
	/// </summary>
	public const int DIE = 100004;

	//开始正确的倒计时
	public const int STARTTIMECOUNTDOWN = 100007;
	//发送行走 
	public const int WALK = 100008;
	//发送施展魔法消息
	public const int PLAY_EFFECT = 100009;
	//刷新倒计时
	public const int FRESHTIMECOUNTDOWN = 100010;
	//隐藏血条
	public const int HIDELIFTTOP = 100011;
	//显示血条
	public const int UNHIDELIFTTOP = 100012;

	public const int CHANGE_UI_SIZE = 100013;

	public const int SETLEFTACTIVITYLIST=100014; //设置人物左侧div上的活动列表.此处广播的警告
	/// <summary>
	/// Although it shares a prefix with SETLEFTACTIVITYLIST, this is its own value, 100015 against
	/// 100014.
	/// </summary>
	public const int SETLEFTACTIVITYLIST_Ac=100015;

	public const int UPDATE_SHORTCUTBAR = 100016;

	public const int BUILDPUBLICITEM = 100017;

	public const int LEVELUP  = 100018;

	public const int INVITEJOINTEAM = 100019; // 邀请其他玩家加入队伍

	public const int REQJOINTEAM = 100020;  // 向目标玩家发送入队请求

	public const int AGREEJOINTEAM = 100021; //同意

	public const int REFUSEJOININ = 100022; //拒绝加入队伍

	public const int ADDFRIEND = 100023; //同意添加好友

	//装备界面
	public const int EQUIPPANEL=100024;

	public const int FLYSHOESTATE = 100025;  //飞鞋

	public const int SKILLPANEL = 100026;
	public const int BUYVIPPANEL = 100027;

	public const int UPDATE_FB_TIME = 100028;
	public const int UPDATE_PROGRESS_TEXT = 100029;

	public const int QUITCHATPANEL = 100030;
	public const int SHOWALERT = 100031;
	public const int UPDATE_PROGRESS = 100032;
	//成功登录 重置游戏数据通知
	public const int ResetGameData=100033;
	public const int RIGHTROTARY_ADD=100034;  //添加那个右侧的活动图标

	public const int SPIRITTIPREFRESH=100035;

	public const int OPEN_OTHER_PANEL = 100036;//打开其他界面

	public const int FRESHSHENQISTATE = 100037;
	public const int HOTKEYSTATE = 100038;

	public const int LOCALQUICKBUY = 100039;
	public const int FLY_PROGRESS_BEGIN = 100040;

	//副本ui
	public const int FBCOUNTSTOP  = 100041;
	//PK
	public const int PKCOUNTSTART = 100042;
	/// <summary>
	/// PKCOUNTSTART and PKCOUNTSTOP are consecutive, 100042 and 100043, while FBCOUNTSTOP at 100041
	/// has no matching start constant in this class.
	/// </summary>
	public const int PKCOUNTSTOP = 100043;



	//提示
	public const int ADDACTIVATETIPS = 100044;
	/// <summary>
	/// Tip ids from 100044 to 100055 come in add/close pairs, with the close id one higher than the
	/// add id, for example ADDEQUIPTIPS 100050 and CLOSEEQUIPTIPS 100051. ADDHDTSTIPS at 100056 has
	/// no close partner.
	/// </summary>
	public const int CLOSEACTIVATETIPS = 100045;
	
	public const int ADDACTIVITYTIPS = 100046;
	public const int CLOSEACTIVITYTIPS = 100047;
	
	public const int ADDCHANGITEMTIPS = 100048;
	public const int CLOSECHANGITEMTIPS = 100049;
	public const int ADDEQUIPTIPS = 100050;
	public const int CLOSEEQUIPTIPS = 100051;
	
	public const int ADDTASKTIPS = 100052;
	public const int CLOSETASKTIPS = 100053;
	
	public const int ADDVIPALERTTIPS = 100054;
	public const int CLOSEVIPALERTTIPS = 100055;
	
	public const int ADDHDTSTIPS = 100056;

	//流程
	public const int LOGINPANEL = 100057;

	/// <summary>
	/// Panel ids from 100057 to 100073 mostly pair an open value with a quit or close value one
	/// higher. For example, SELECTSERVERPANEL is 100063 and QUITSELECTSERVERPANEL is 100064, and
	/// AIFENGCENTER 100072 pairs with CLOSEAFCENTER 100073. BGPANEL at 100069 stands alone.
	/// </summary>
	public const int QUITLOGINPANEL = 100058;

	public const int SELECTCHARACTERPANEL = 100059;
	public const int QUITSELECTCHARACTERPANEL = 100060;

	public const int CREATECHARACTERPANEL = 100061;
	public const int QUITCREATECHARACTERPANEL = 100062;

	public const int SELECTSERVERPANEL = 100063;
	public const int QUITSELECTSERVERPANEL = 100064;

	public const int LOADINGPANEL = 100065;
	public const int QUITLOADINGPANEL = 100066;

	/// <summary>
	/// OPENMAPLOADING is 100067 and is a different id from OPEN_MAP_LOADING, which is declared much
	/// later at 100254.
	/// </summary>
	public const int OPENMAPLOADING  = 100067;
	public const int QUITMAPLOADING = 100068;

	public const int BGPANEL = 100069;

	public const int AIFENGLOGIN = 100070;
	public const int CLOSEAIFENGLOGIN = 100071;

	public const int AIFENGCENTER = 100072;
	public const int CLOSEAFCENTER = 100073;

	// 返回登录界面
	public const int BACKLOGIN = 100074;

	// 返回选择角色界面
	public const int BACKSELECTCHAR = 100075;

	public const int ChANGEMAP = 100076;

	public const int DEBUGLOG=100077;

	//小地图 初始化箭头  
	public const int INITMAPARROW =100078;

	//刷新奴仆数
	public const int FRESHSLAVE = 100079;
	//任务
	public const int QUITTASKPANEL = 100080;//关闭
	public const int UPDATETASKDATA = 100081;
	public const int UPDATETASKUI = 100082;
	//对话
	public const int SHOWDIALOGPANEL = 100083;
	/// <summary>
	/// The dialog group runs show, quit, update as 100083, 100084 and 100085. The task group above
	/// puts quit first at 100080.
	/// </summary>
	public const int QUITDIALOGPANEL = 100084;
	public const int UPDATEDIALOGUI = 100085;
	//复活界面
	public const int SHOWRELIVEPANEL = 100086;
	public const int QUITRELIVEPANEL = 100087;
	//无网络提示
	public const int SHOWNONETWORKTIPS = 100088;
	public const int QUITNONETWORKTIPS = 100089;
	public const int SHOWCONNECTAGAINTIPS = 100090;
	public const int QUITCONNECTAGAINTIPS = 100091;
	/// <summary>
	/// This third connect-again id, 100092, sits beside SHOWCONNECTAGAINTIPS 100090 and
	/// QUITCONNECTAGAINTIPS 100091. All three differ from CONNECT_AGAIN at 100232 and
	/// DISCONNECT_AND_RECONNECT at 100306.
	/// </summary>
	public const int CONNECTAGAINTIPS = 100092;
	//光效跟踪角色
	public const int FOLLOWTARGETMOVE=100093;
	//退出新手提示
	public const int QUITNEWPLAYERTIPS = 100094;

	//通用确认窗口
	public const int PUBCONFIRMWINDOWS = 100095;
	/// <summary>
	/// This pairs with PUBCONFIRMWINDOWS, which is one lower at 100095.
	/// </summary>
	public const int CLOSE_PUBCONFIRMWINDOWS = 100096;

	public const int AFMENU_CLOSE = 100097;

	//浮动提示
	public const int SHOW_ATTRIBUTE_CHANGE = 100098;

	//显示福利界面
	public const int SHOW_FULI_PANEL = 100099;

	public const int SHOW_CHAO_ZHI_PANEL = 100100;

	//显示npc对话
    public const int ON_NPC_TALK_SHOW = 100101;

	// 图标开启动效
	public const int ICON_OPEN_EFFECT = 100102;

	// 坐骑图标
	public const int MOUNT_ICONLOAD = 100103;

	public const int SHOW_CZJL = 100104;

	//点击头像
	public const int TAB_TARGET = 100105;

	//新功能开放时候通知
	public const int SHOW_NEWFUNCTION_SPECIAL = 100106;
	//请求商城数据
	public const int REQUEST_MALL = 100107;

	public const int SHOW_DUNGEONS_PANEL = 100108; //炼狱副本

	public const int PRE_LOAD_ON_LOADING = 100109;
	//点击鼠标
	public const int Mouse_Click = 100110;

	public const int MAIN_CHARACTER_HP_CHANGE = 100111;

	//直接到头
	public const int GOTOEND = 100112;

	//世界等级
	public const int WORLD_LEVEL_EFF_EXP = 100113;

	public const int NUM_KEY_BOARD = 100114;

	public const int CHAT_SHOW_ITEM_TIP = 100115;
	public const int CHAT_SHOW_NAME = 100116;
	// 炼器重置星级
	public const int EQUIP_RESET_POWER_TITLE = 100117;

	public const int PORTABLE_INIT_BUT = 100118;
	// 聊天信息的刷新
	public const int CHAT_GET_MSG_FROM_SERVER = 100119;
	// 进入装备精炼界面
	public const int EQUIP_ENTER_EQUIP_SELECT = 100120;
	//刷新红点
	public const int FRESH_RED_POINT = 100121;
	//刷新转生
	public const int ZHUANSHENG_UPDATE_SHOW = 100122;
	//抽称号
	public const int BAOZANG_PickOutItem = 100123;
	//刷新幸运值
	public const int HECHENG_UpdateLuckNum = 100124;
	/// <summary>
	/// This shares the refresh comment with HECHENG_UpdateLuckNum at 100124 but has its own value.
	/// BOLI_UpdateLuckNum at 100138 is a third, separate luck refresh id.
	/// </summary>
	public const int QIANGHUA_UpdateLuckNum = 100125;
	//商城礼物余额刷新
	public const int MALL_RecieveCommmessage = 100126;
	//黑白怀旧效果
	public const int Old_Film_Effect = 100127;

	//链接服务器
	public const int CONNECTSERVER = 100128;
	//---------------错误提示------------
	public const int DISCONNECT = 100129;
	//进入游戏UI流程
	public const int UIENTERGAME = 100130;
	//打开主播公告
	public const int OPENMAINBULLENTIN = 100131;
	//关闭主播公告
	public const int CLOSEMAINBULLENTIN = 100132;
	//切换服务器
	public const int CHAGESERVER = 100133;

	public const int UNUSUALTIPS  = 100134;

	/// <summary>
	/// SHOWBG 100135 and HIDEBG 100136 form a pair, and both are distinct from BGPANEL 100069 and
	/// SHOW_PUBBGPREFAB 100202.
	/// </summary>
	public const int SHOWBG=100135;

	public const int HIDEBG=100136;

	public const int BUYSELLITEM=100137;  //手持物品  购买回复  刷新坐骑装备

	public const int BOLI_UpdateLuckNum = 100138;//刷新玻璃成功率

	//清理网络
	public const int CLEARSOCKET = 100139;
	//连接服务器
	public const int CONNECTCALLBACK = 100140;

	public const int NPCTALK_SLIDE_OUT=100141;
	public const int NPCTALK_SLIDE_IN=100142;
	//虚拟键盘添加快捷信息
	public const int VMHotkey_Click=100143;

	//VIP4 技能cd缩减
	public const int SKILL_ENTER_CD=100144;

	public const int LOAD_HOT_OVER = 100145;

	public const int PREVIEWSLAVE = 100146;
	//主界面左下角小聊天框、
	public const int LITTLECHATSIZECHANGE = 100147;

	//设置玩家的活跃状态
	public const int SETTING_PLAYER_ACTIVE = 100148;
	//设置怪物的活跃状态
	public const int SETTING_MONSTER_ACTIVE = 100149;
	//屏幕顶部的提示信息
	public const int TOPTIPS_SHOW = 100150;

	public const int BAGSLOTCHANGE = 100151;

	public const int PLAYSKILLSOUND = 100152;
	//设置宠物的活跃状态
	public const int SETTING_PET_ACTIVE = 100153;
	//设置称号特效的活跃状态
	public const int SETTING_TITLE_ACTIVE = 100154;
	//隐藏场景摄像机
	public const int GAME_CAMERA_SHOW = 100155;
	//打开角色选择界面
	public const int OPEN_SELECT_CHARACTER = 100156;

	//设置玩家名字的活跃状态
	public const int SETTING_OTHER_NAME_ACTIVE = 100157;

	public const int SETTING_OTHER_SKILL_ACTIVE = 100158;
	//设置玩家身体上所有部件的活跃状态
	public const int SETTING_OTHER_BODY_ACTIVE = 100159;

	//设置玩家身上所有特效的活跃状态
	public const int SETTING_EFFECTS_ACTIVE = 100160;

	// 检查是否应飞入
	public const int FLY_BEFORE_CHECK_RESULT = 100161;

	//  检查是否应飞出
	public const int FLY_AFTER_CHECK_RESULT = 100162;

    //过场动画播放完毕
    public const int PLAY_MOVIE_OVER = 100163;

    //播放BUFF动画
    public const int PLAY_BUFF_WORD = 100164;

    //播放2D音效
    public const int PLAY_SOUND_EFFECT = 100165;

	//停止地图背景音乐
	public const int STOP_MAP_MUSIC = 100166;
    //停止2D音效
	public const int STOP_SOUND_EFFECT = 100167;

    /// <summary>
    /// PLAY_GAME_MOVIE is 100168, a different number from PLAY_MOVIE_OVER at 100163.
    /// </summary>
    public const int PLAY_GAME_MOVIE = 100168;

	//风炎刃镜头震动
	public const int SKILL_CAMERA_SHAKE = 100169;
	//关闭本地武功进度条
	public const int HIDE_PROGRESS = 100170;

	public const int FRESH_SUB_ICON = 100171;

	//刷新隐藏小地图设置
	public const int REFRESH_LITTLE_MAP_UI_SETTING = 100172;
	//进入游戏彻底完成
	public const int ENTER_GAME_OVER = 100173;
	//修改角色名字
	public const int CHANGE_NAME = 100174;
	//播放指引的音
	public const int PLAY_ZHIYIN_SOUND = 100175;
	//设置任务图标的激活状态
	public const int SET_TASK_ACTIVE = 100176;
	//设置功能预览图标的激活状态
	public const int SET_FUNCTION_PREVIEW_ACTIVE = 100177;
	//设置挂机按钮图标的激活状态
	public const int SET_HOOK_BUTTON_ACTIVE = 100178;
	//设置变强按钮图标的激活状态
	public const int SET_BECOME_STRONG_BUTTON_ACTIVE = 100179;
	//显示答题圈
	public const int SHOW_DATI_QUAN = 100180;
	//连斩播放
	public const int ADD_CONTINUOUS_KILL = 100181;
	//定时刷新主界面
	public const int REFRESH_GAME_FRAME = 100182;
	//刷新功能预览图标的激活状态
	public const int CHANGE_FUNCTION_PREVIEW_ACTIVE= 100183;
	//场景加载完成
	public const int END_MAP_LOADING = 100184;
	//联盟战怪物名字
	public const int GUILD_WAR_MOSTER_NAME = 100185;
	public const int GUILD_WAR_ROLE_CAMP = 100186;

	public const int LOAD_MODE_UI = 100187;
	public const int DESTROY_MODE_UI = 100188;
	/// <summary>
	/// SHOW_MODE_UI takes 100190 while ROTA_MODE_UI on the next line takes 100189, so the MODE_UI
	/// ids from 100187 to 100191 are not in declaration order. Check the values, not their
	/// positions, when choosing a new number.
	/// </summary>
	public const int SHOW_MODE_UI = 100190;
	public const int ROTA_MODE_UI = 100189;
	public const int HIDE_MODE_UI = 100191;
	public const int DESTROY_TARGET_MODE = 100192;
	public const int RESET_TARGET_MODE = 100193;
	//修改摄像机黑白
	public const int CHANGE_MODECAMERA_DEPTH = 100194;
	//变身动画
	public const int MODETRAN_ANIM= 100195;
	//变身特效
	public const int MODETRAN_EFFECT = 100196;
	//修改摄像机视野
	public const int CHANGE_MODECAMERA_SIZE = 100197;
	//显示行为图标的激活状态
	public const int SHOW_SKILL_BUTTON = 100198;
	//隐藏行为图标的激活状态
	public const int HIDE_SKILL_BUTTON = 100199;
	public const int MISSION_ACHIEVE_CHANGE = 100200;
	//开关右下角的按钮
	public const int SWITCH_RIGHT_DOWN = 100201;
	public const int SHOW_PUBBGPREFAB = 100202;

	//聊天剪贴板通过item
	public const int CLIENT_GET_ITEM_CHATMESSAGE = 100203;
	//刷新结婚界面通知
	public const int UPDATE_MARRY_PROPOSE_NOTIFY = 100204;

	public const int SHOW_PUBYYBGPREFAB = 100205;
	// 播放声音
	public const int PLAY_SOUND = 100206;
	/// <summary>
	/// STOP_SOUND 100207 is distinct from STOP_SOUND_EFFECT 100167 and STOP_NPC_SOUND 100257.
	/// PLAY_SOUND, PLAY_SOUND_EFFECT and PLAY_NPC_SOUND are likewise three separate ids.
	/// </summary>
	public const int STOP_SOUND = 100207;
	// 播放背景音乐
	public const int PLAY_BACKGROUND_SOUND = 100208;
	/// <summary>
	/// Background sound play and stop are consecutive, 100208 and 100209. STOP_MAP_MUSIC at 100166
	/// is another id.
	/// </summary>
	public const int STOP_BACKGROUND_SOUND = 100209;
	// 设置声音大小
	public const int SET_SOUND_VOLUME = 100210;
	// 播放登录界面声音
	public const int PLAY_LOGIN_SOUND = 100211;

	public const int UPDATE_SCENE_PLAYER_HEAD_INFO = 100212;
	// 删除场景玩家头顶信息
	public const int DESTROY_SCENE_PLAYER_HEAD_INFO = 100213;

	// 更新场景中玩家血条
	public const int UPDATE_SCENE_OBJECT_HP_BY_ATTACK = 100214;

	// 更新玩家血条颜色
	public const int UPDATE_SCENE_OBJECT_HP_COLOR = 100215;

	// 停止主角移动
	public const int STOP_MAIN_PLAYER_ACTION 	= 100216;

	// 改变玩家挂机状态
	public const int CHANGE_PLAYER_HOOK_STATUS = 100217;

	//	周边NPC状态，是否该关闭，还是打开
	public const int NOTIFY_NEARBY_NPC_STATUS = 100218;

	/// <summary>
	/// This is the only string constant in the class, so it cannot collide with or be compared to
	/// the int ids. Its value is exactly its own name.
	/// </summary>
	public const string NOTIFY_NEARBY_NPC_STATUS_CLOSE = "NOTIFY_NEARBY_NPC_STATUS_CLOSE";

	public const int UPDATE_MAIN_PLAYER_MOUNT_STATUS = 100219;

	// 描边动画
	public const int PLAY_POWER_UP_ANIMATION = 100220;

	// 显示头顶玩家信息
	public const int	SHOW_SCENE_PLAYER_HEAD_INFO = 100221;

	public const int NOTIFY_NEARBY_PLANT_STATUS	= 100222;

	public const int NOTIFY_SYSTEM_VERSION 		= 100223;

	public const int PRIVATEMESSAGE 		= 100224;
	//跨服提示
	public const int INTERSERVERTIP 		= 100225;
	//玩法 活跃状态
	public const int PLAYERSYSTEM_CHANGE 		= 100226;
	//降低界面分辨率
	public const int MAKE_UI_SIZE 		= 100227;
	//刷新任务邮件
	public const int UPDATE_EMAIL_NUM 		= 100228;
	//刷新收戏1号位
	public const int UPDATE_SHOUXI_POS 		= 100229;

	// 刷新好友提示
    public const int UPDATE_FRIEND_TIP		= 100230;
	// 删除好友
    public const int DELETE_FRIEND			= 100231;
	// 重连
    public const int CONNECT_AGAIN			= 100232;
	// 刷新回归界面
    public const int ZHAOHUI_REPOSITION		= 100233;
	//lua打补丁
	public const int LUA_PATCH_DONE = 100234;
    //更新阵营参战
	public const int ZHENYING_SHOW		= 100235;
	//关闭大新闻轮播
	public const int CLOSE_BIGNEW		= 100236;

	//发送"道"取消技能
	public const int SEND_CANCEL_SAUAN = 100237;

	//刷新Loading文案
    public const int UPDATE_LOADING_TIP = 100238;
	//更新检测完成
	public const int UPDATE_CHECK_COMPLETE = 100239;
    //更新资源载入依赖文件完成
	public const int UPDATE_LOAD_DEP_COMPLETE = 100240;
	// obb检查完成
	public const int OBB_CHECK_COMPLETE = 100241;
	//更新大新闻
	public const int UPDATABIGNEW = 100242;

	//活动红点刷新
	public const int HUODONG_RED_POINT = 100243;

	public const int OPEN_FAILED_UI = 100244;//打开异常的显示界面

	//是否显示15天开放统计
	public const int IF_SHOW_FIFTEENDAYNOTIC_BTN = 100245;

    public const int LGFIN_POINT_STATE_SPRITE = 100246; //设置仙玉充值状态标签

	public const int IF_SHOW_FAIRYLAND_BTN = 100247;  //是否显示仙境广告

	public const int SHOW_SINGLE_BTN = 100248;  //显示单按钮抽屉

	public const int CONTINUOU_SKILL_PANEL 	= 100249;
	public const int SOUL_DISCOUNT       =100250;//放灵之印折扣

	public const int BARRAGE_TIP         =100251;     // 弹幕提示
	//关闭大新闻轮播
	public const int CLOSEBIGNEW		= 100252;

	//刷新大新闻轮播小按钮
	public const int UPDATEBIGNEWSMLLLICON		= 100253;
	
	/// <summary>
	/// This is separate from OPENMAPLOADING at 100067. In the same way, CLOSEBIGNEW at 100252 just
	/// above is separate from CLOSE_BIGNEW at 100236, even though both carry the same comment.
	/// </summary>
	public const int OPEN_MAP_LOADING = 100254;
	
	public const int DOWNCONTROLLERBTNLOADFINISH = 100255;
	// 播放NPC声音
	public const int PLAY_NPC_SOUND = 100256;

	public const int STOP_NPC_SOUND = 100257;

	/// <summary>
	/// Numbering jumps here from 100257 to 100300, leaving 100258 through 100299 unassigned.
	/// </summary>
	public const int RECV_YM_MESSAGE=100300;
	public const int PLAY_MP3_FINISH=100301;

	/// <summary>
	/// The value 100302 is skipped between PLAY_MP3_FINISH and this id.
	/// </summary>
	public const int SEND_VOIDE_MAG_TO_SERVER=100303;

	public const int DOWN_VOIDE_FINIDH=100304;

	/// <summary>
	/// The value 100305 is skipped. At 100306 this is the highest id in the class, so a number
	/// above it is free.
	/// </summary>
	public const int DISCONNECT_AND_RECONNECT = 100306;

}
