/*
 * Shows one privilege line: Init copies the given string into the label, and the listener hooks
 * are empty.
 */
using UnityEngine;
using XLua;


public class TeQuanItemView : MonoBehaviour
{
    [HideInInspector]
    public UILabel tequn_lbl;                         //特权文字描述
    #region  注册，移除监听

    /// <summary>
    /// 添加所有UI组件监听方法
    /// </summary>
    private void AddUIListeners()
    {
    }

    /// <summary>
    /// 添加所有消息监听方法
    /// </summary>
    private void AddListeners()
    {
    }

    //注销界面监听方法
    private void RemoveListeners()
    {
    }
    #endregion

    public void Init(string str)
    {
        // The text is shown as given, without lookup.
        tequn_lbl.text = str;
    }
    //播放声音
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
