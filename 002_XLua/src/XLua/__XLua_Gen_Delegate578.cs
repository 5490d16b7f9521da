/*
 * Declares a void delegate that takes an item dictionary, a UtilBookType, text objects and two
 * callback objects.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate578(object p0, object itemDic, UtilBookType bookType, object titleName, object DownTip, object btnName, object buyBtnCallBack, object bgBtnCallBack);
}
