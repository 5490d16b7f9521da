using UnityEngine;

/// <summary>
/// Invitation panel view; currently only plays the open/close sound.
/// </summary>
public class InvitorPanelView : MonoBehaviour
{
    /// <summary>
    /// 添加点击事件
    /// </summary>
    void AddUIListeners()
    {
    }

    /// <summary>
    /// 添加监听事件
    /// </summary>
    void AddListeners()
    {
    }

    /// <summary>
    /// 移除监听事件
    /// </summary>
    void RemoveListeners()
    {
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void GuanBiClick()
    {

    }
}
