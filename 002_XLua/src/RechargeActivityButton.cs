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
using System.Collections;

public class RechargeActivityButton : MonoBehaviour
{
    public UISprite spriteBg;
    public UILabel labelName;
    public UIPanel panel;

    int btnId;
    bool isLight;
    RechargeActivityData activityPanel;
    
    public void newInit(string content, RechargeActivityData activityPanel)
    {
        var temp = content.Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries);
        Init(temp[0], temp[1].AFToInt());
        this.activityPanel = activityPanel;
    }

    public int GetId()
    {
        return btnId;
    }

    void Init(string name, int btnId)
    {
        labelName.text = name.Trim();
        this.btnId = btnId;

        AdjustLabel();
    }

    void AdjustLabel()
    {
        if (labelName.text.Length < 8)
        {
            return;
        }

        labelName.pivot = UIWidget.Pivot.Left;

        Vector3 temp = labelName.transform.localPosition;
        temp.x = -100;
        labelName.transform.localPosition = temp;

        StartCoroutine(DelayToMove());
    }

    IEnumerator DelayToMove()
    {
        yield return new WaitForSeconds(1f);

        while (true)
        {
            yield return new WaitForSeconds(0.016666668f);

            Vector3 temp = labelName.transform.localPosition;

            if (labelName.width + temp.x > panel.baseClipRegion.z * 0.5f + panel.baseClipRegion.x)
            {
                temp.x--;
                labelName.transform.localPosition = temp;
            }
            else
            {
                yield return new WaitForSeconds(1f);
                temp.x = -100;
                labelName.transform.localPosition = temp;

                yield return new WaitForSeconds(1f);
            }
        }
    }

    public void SetScrollView(UIScrollView view)
    {
        spriteBg.GetComponent<UIDragScrollView>().scrollView = view;
    }

    public void SetButtonLight(bool isLight)
    {
        this.isLight = isLight;
        spriteBg.spriteName = isLight ? "zianniu" : "zuoan_hei";
    }

    public void OnClick()
    {
        if (isLight)
        {
            return;
        }

        activityPanel.OnButtonClick(btnId);
    }
}
