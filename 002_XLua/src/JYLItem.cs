/*
 * One clickable row of the JYL panel, filled from a '#'-separated content string. Clicking it
 * notifies the owning panel, runs the row's link text with its seed, and closes the panel.
 */
using System;
using UnityEngine;
using XLua;

public class JYLItem : MonoBehaviour
{
    public UISprite spriteHead;
    public UILabel labelName;
    public UILabel labelDesc;

    private JYLPanelData panel;
    private string buttonEvent;
    private int seed;

    //---------------逻辑Lua方法---
    public void Init(JYLPanelData panel, string content, int seed)
    {
        this.panel = panel;
        HandleContent(content);
        this.seed = seed;
    }

    private void HandleContent(string content)
    {
        // Empty fields are dropped before indexing, so a doubled '#' shifts every later field. At
        // least six non-empty fields are needed, or indexing throws.
        string[] ss = content.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);

        spriteHead.spriteName = ss[0];

        labelName.text = ss[1] + Global.GetTip("JYLI_11484", ss[2], ss[3]);

        labelDesc.text = ss[4];
        buttonEvent = ss[5];
    }

    //---------------Unity接口及事件-----------

    public void OnItemClick()
    {
        panel.ClickItem();
        XmlDataParse.mInstance.ParseLinkText(buttonEvent, "", false, seed);
        UIManager.GetInstance().Close("jylpanel");
    }

}
