/*
 * Shows one help entry in a closable tip. InitShowInfo fills in the title and the content, and the
 * close button, wired in Start, plays the close sound and deactivates the object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;

public class TalismanTipView : MonoBehaviour
{
	public UILabel title_lbl;

	public UILabel content_lbl;

	public GameObject close_go;

	[XLua.DoNotGen]
    private void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    [XLua.DoNotGen]
    private void AddListeners()
    {
    }

    [XLua.DoNotGen]
    private void RemoveListeners()
    {
    }

    [XLua.DoNotGen]
    private void Start()
    {
        AddUIListeners();
    }

    [XLua.DoNotGen]
    public void InitShowInfo(HelpDB helpDB = null)
    {
        title_lbl.text = helpDB._module;
        // Each '#' in the stored content becomes a line break.
        string text = helpDB._content.Replace("#", "\n");
        content_lbl.text = text;
    }

    [XLua.DoNotGen]
    public void CloseClick(GameObject go)
    {
        PlaySound();
        // The object is deactivated, not destroyed, so the same view can be filled and shown
        // again.
        base.gameObject.SetActive(false);
        LoggerHelper.Debug("关闭页面", null, false);
    }

    [XLua.DoNotGen]
    public void CloseObj()
    {
    }

    [XLua.DoNotGen]
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
