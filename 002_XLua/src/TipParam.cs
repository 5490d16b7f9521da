using UnityEngine;

//提示框参数类
public class TipParam
{
    //各提示框属性默认值
    /// <summary>
    /// 确认双按钮框的默认宽
    /// </summary>
    public const int defaultConfirmWidth = 642;
    /// <summary>
    /// 确认双按钮框的默认高
    /// </summary>
    public const int defaultConfirmHeight = 360;
    /// <summary>
    /// 按钮距离底部的默认值
    /// </summary>
    public const int defaultButtonBottomOffsetY = 87;
    /// <summary>
    /// 消息框据顶部的默认偏移
    /// </summary>
    public const int defaultLabelTopOffsetY = 20;
    /// <summary>
    /// 消息框宽的默认增量
    /// </summary>
    public const int defaultLabelWidthAdd = -40;
    /// <summary>
    /// 背景框的默认偏移
    /// </summary>
    public const int defaultBgSprOffsetY = 83;
    /// <summary>
    /// 背景的宽默认增量
    /// </summary>
    public const int defaultBgSprWidthAdd = -139;
    /// <summary>
    /// 背景的高的默认增量
    /// </summary>
    public const int defaultBgSprHeightAdd = -204;
    /// <summary>
    /// 带选择项的默认选择项偏移
    /// </summary>
    public const int defaultSelectOffsetY = 40;
    /// <summary>
    /// 带提示框的宽
    /// </summary>
    public int Width;
    /// <summary>
    /// 带提示框的高
    /// </summary>
    public int Height;

    /// <summary>
    /// 内容标题
    /// </summary>
    public string Title;
    /// <summary>
    /// 提示语
    /// </summary>
    public string Text;

    /// <summary>
    /// 文本框的UIWidget.Pivot对齐方式
    /// </summary>
    public UIWidget.Pivot TextPivot;

    /// <summary>
    /// 文本框的溢出方式
    /// </summary>
    public UILabel.Overflow TextOverFlow;

    /// <summary>
    /// 文本的CTAlignment对齐方式
    /// </summary>
    public NGUIText.Alignment TextAlignment;

    /// <summary>
    /// 各个嵌字本
    /// </summary>
	public string GouFont = "";
	public string LButtonFont = "";
    /// <summary>
    /// 左边按钮的背景图标类型。-1不显示(主界面查看装备，人物界面，商城物品，记者模式回放，镶嵌界面);0圆形叉(商城物品界面+,记者模式回放-);1圆形勾(商城物品界面-,记者模式回放+);2圆形灰色育(转移界面）3 迷宫入口个数购买（迷宫入口）
    /// </summary>
    public int LBtnIconType;
	public string RButtonFont = "";
	public string MButtonFont = "";

	/// <summary>
	/// 是否为fdj
	/// </summary>
	public bool isFDJ;

    /// <summary>
    /// 是否只显示一个按钮
    /// </summary>
    public bool isOneButton;

    /// <summary>
    /// 勾选后回调给策划的数据
    /// </summary>
    public string mCallBackData;

    /// <summary>
    /// 其他的提示语  隔开
    /// </summary>
    public string otherTip;
    /// <summary>
    /// 其他消耗资源图标
    /// </summary>
    public string otherIconName;
    /// <summary>
    /// 其他消耗资源数量
    /// </summary>
	public int otherNum;

    /// <summary>
    /// 文本框的字体大小
    /// </summary>
    public int TextFontSize = 18;

    /// <summary>
    /// 弹出框是否自带物品， 1圆形叉(开宝箱)  2圆形灰色育(夺宝道具)   3迷宫入口个数    4兑换码界面
    /// </summary>
    public int itemType;

    /// <summary>
    /// 弹出框内容区域是否可以拖动 （兑换码内容区域可以拖动）
    /// </summary>
    public bool isShowDrag = false;

    /// <summary>
    /// 倒计时时间
    /// </summary>
    public int nCountDown = 0;
    /// <summary>
    /// 倒计时回调默认为右边按钮
    /// </summary>
    public string countDownButton = "Right";

    /// <summary>
    /// 三个按钮之间的间距
    /// </summary>
    public int btnOffset = 0;

    #region NEW TIP
    public bool mIsNoButton = false;
    #endregion

    /// <summary>
    /// 自动关闭(默认可以自动关闭，有时需要手动调用)
    /// </summary>
    public bool isAutoClose;
    /// <summary>
    /// 显示转圈提示
    /// </summary>
    public bool mShowLoading;
	/// <summary>
	/// Callbacks default to null, so a button or check box without a handler does nothing of its
	/// own.
	/// </summary>
	public CommTipData.GouClick GCallBack;
	public CommTipData.ButtonClick LCallBack;
	public CommTipData.ButtonClick RCallBack;
    public CommTipData.ButtonClick MCallBack;
    public CommTipData.ButtonClick XXCallBack;
    /// <summary>
    /// 是否是系统提示（在打断式引导中弹出通用提示窗口显示GM报错信息）
    /// </summary>
    public bool isSystemTip = false;

    /// <summary>
    /// Caller-set fields such as nCountDown, isOneButton and itemType keep their zero or false
    /// defaults unless assigned.
    /// </summary>
    public TipParam()
	{
		// Start from the default confirm box size of 642 by 360; callers resize by overwriting
		// Width and Height after construction.
		Width = defaultConfirmWidth;
		Height = defaultConfirmHeight;
		Title = "";
		Text = "";
		TextPivot = UIWidget.Pivot.Center;
		TextOverFlow = UILabel.Overflow.ResizeHeight;
		TextAlignment = NGUIText.Alignment.Center;

		// Title is set to "" just above, then replaced from preloaded configuration. This requires
		// AssetsManager._instance to exist before any TipParam is built; otherwise the constructor
		// throws.
		Title = AssetsManager._instance.GetPreLoadConfigConfig("Title_Tip");
		// Default labels for the check box and the left, right and middle buttons all come from
		// preloaded configuration keys, so each new instance picks up the current text.
		GouFont = AssetsManager._instance.GetPreLoadConfigConfig("CommonTips_C_no_tip_today");
		LButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Cancel");
		RButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Sure");
		MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("CommonTips_C_T_D_11302");

        mCallBackData = "";
        otherTip = "";
        otherIconName = "";
        // Repeats the field initializers for font size and countdown button so the constructor
        // alone shows every default.
        TextFontSize = 18;
        countDownButton = "Right";
        // Dialogs close themselves unless a caller clears this after construction.
        isAutoClose = true;
    }
}
