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

public class RechargeRow : MonoBehaviour
{
    public UILabel labelText;
    public Transform itemPanel;

    public RechargeItem itemResource;

    public void Init(string content, UIScrollView view)
    {
        var temp = content.Split(new char[] { '*' }, System.StringSplitOptions.RemoveEmptyEntries);

        labelText.text = temp[0];

        HandleItemContent(temp[1], view);
    }

    void HandleItemContent(string content, UIScrollView view)
    {
        var temp = content.Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < temp.Length; i++)
        {
            RechargeItem item = (RechargeItem)GameObject.Instantiate(itemResource);
            item.transform.parent = itemPanel;
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = new Vector3(-252 + i * 110, 44, 0);

            item.Init(temp[i]);
            item.SetDragView(view);
        }
    }
}
