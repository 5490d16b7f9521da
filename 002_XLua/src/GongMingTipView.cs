/*
 * Shows a help entry in a tip panel, with the module name as the title and the content as the
 * body, and hides the panel when the close object is clicked. Start registers that click handler
 * once.
 */
using UnityEngine;
using DG.Tweening;

public class GongMingTipView : MonoBehaviour {

    //标题
    public UILabel title_lbl;

    //内容界面
    public UILabel content_lbl;

    //关闭按钮
    public GameObject close_go;

    #region Component

    void AddUIListeners() {

        // Assigning with "=" replaces any onClick handler already on the close object instead of
        // adding to it.
        UIEventListener.Get(close_go).onClick = CloseClick;

    }

    void AddListeners() {
    }

    void RemoveListeners() {
    }

    #endregion

    void Start() {
        AddUIListeners();
    }

    //设置标题详情
    public void InitShowInfo(HelpDB helpDB = null)
    {
        title_lbl.text = helpDB != null ? helpDB._module : "";
        // Each "#" becomes a line break, so "a#b" shows on two lines; a null entry blanks both
        // labels.
        string content = helpDB != null ? helpDB._content.Replace("#", "\n") : "";
        content_lbl.text = content;


    }

   //关闭界面
    public void CloseClick(GameObject go) {
        PlaySound();
        // The panel is only deactivated, not destroyed, so it can be shown again.
        gameObject.SetActive(false);
        LoggerHelper.Debug("关闭页面");
    }
    public void CloseObj() {
    }

    public void PlaySound() {
        Global.OpenCloseSound();
    }

}
