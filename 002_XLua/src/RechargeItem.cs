#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CsFunction;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using UnityEngine;

public class RechargeItem : RewardItem
{
    public UIDragScrollView dragView;
    string numberStr;

    public void Init(string content)
    {
        var temp = content.Split(new char[] { '&' }, System.StringSplitOptions.RemoveEmptyEntries);

        numberStr = temp[1];

        HandleTypeId(temp[0]);
    }

    public void SetDragView(UIScrollView view)
    {
        dragView.scrollView = view;
    }

    void HandleTypeId(string typeIdStr)
    {
        int typeId = typeIdStr.AFToInt();

        AutoSetData(typeId, numberStr);
    }
}
