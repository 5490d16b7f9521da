/*
 * Holds the widgets of a role info tip, including a second set for the next entry, and binds
 * down_go's click to DownClick, whose body is empty.
 */
using UnityEngine;

public class roleInfoTipView : MonoBehaviour
{

    public GameObject down_go;
    public UILabel num_lbl;
    public UILabel title_lbl;
    public UILabel attriItem_lbl;
    public Transform bg_tf;
    public UIScrollView attri_sv;
    public Transform attri_tf;

    //2：下一个选手
    public GameObject next_go;
    public Transform nextAttri_tf;
    void AddUIListeners()
    {
        // Assigning onClick replaces any handler already on down_go.
        UIEventListener.Get(down_go).onClick = DownClick;
    }

    // 添加事件监听
    void AddListeners()
    {

    }
    // 移除事件监听
    void RemoveListeners()
    {


    }


    public void DownClick(GameObject go)
    {
    }

    /// <summary>
    /// 按钮点击音效 
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
