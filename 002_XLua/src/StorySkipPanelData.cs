/*
 * Skip sub-panel: a background click calls StoryManager._instance.Skip(), and PlaySound plays
 * Global's open/close sound.
 */
using DG.Tweening;
using UnityEngine;


/// <summary>
/// Story跳过的子p层显示控制器
/// </summary>
public class StorySkipPanelData : MonoBehaviour
{

    /// <summary>
    /// 声明空的变量
    /// </summary>
    public UIButton bg_btn;

  
    public void BgClick()
    {
        StoryManager._instance.Skip();
    }


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }






}
