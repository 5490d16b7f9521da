/*
 * Builds a dialog button from a DialogButtonDetail: a text image, a background sprite and a label,
 * each with its atlas chosen by name. On click it may trigger a fly effect through the
 * XmlDataParse found on the "Game" object, then passes the event link to the DialogEventHandler.
 * init must run first, since it sets the handler, the link and that XmlDataParse reference.
 */
using System;


using UnityEngine;
using DG.Tweening;
public class NewDialogButton : MonoBehaviour
{
    [XLua.BlackList]
    public DialogEventHandler handler;

    [XLua.BlackList]
    public UILabel mlabel;

    [XLua.BlackList]
    public UISprite mTextImg;
    public UISprite mBg;

    private string event_link;
    private string spname;
    private string text;
    private int width;
    private int height;
    private string alname;
    private string bgname;
    private int fontsize;

    private float bgSpriteOffsetX;
    private float bgSpriteOffsetY;

    public UIAtlas GameUI;
    public UIAtlas GameUI2;
    public UIAtlas GameUI3;
    public UIAtlas GameUI4;
    private string bgAtlas;

    bool HasGuide = false;
    private XmlDataParse _xmlDataParse;

    [XLua.BlackList]
    public void init(DialogEventHandler handler, DialogButtonDetail detail,string guide="")
    {
        this.handler = handler;
        this.event_link = detail.buttonevent;
        this.spname = detail.spname;
        this.text = detail.text;
        this.width = detail.w;
        this.height = detail.h;
        this.alname = detail.alname;
        this.bgname = detail.bgname;
        this.fontsize = detail.fontsize;

        this.bgSpriteOffsetX = detail.bgSpriteOffsetX;
        this.bgSpriteOffsetY = detail.bgSpriteOffsetY;

        this.bgAtlas = detail.bgAtlas;

        this.ButtonInit();

        // Only the exact string "true" sets the guide flag, and the default empty string leaves it
        // false. ButtonInit has already run above, so it cannot rely on HasGuide or _xmlDataParse.
        HasGuide = guide == "true";
        _xmlDataParse = GameObject.Find("Game").GetComponent<XmlDataParse>();
    }

    private void SetSpritAtlas(UISprite sprite, string atlasName)
    {
        // Names other than the four listed leave the sprite's atlas as it was.
        switch (atlasName)
        {
            case "GameUI":
                sprite.atlas = GameUI;
                break;
            case "GameUI2":
                sprite.atlas = GameUI2;
                break;
            case "GameUI3":
                sprite.atlas = GameUI3;
                break;
            case "GameUI4":
                sprite.atlas = GameUI4;
                break;
        }
    }

    void ButtonInit()
    {
        SetSpritAtlas(mTextImg, alname);
        SetSpritAtlas(mBg, bgAtlas);

        if (!string.IsNullOrEmpty(this.spname))
        {
            mTextImg.spriteName = spname;
            mTextImg.MakePixelPerfect();
            GameObjectExpand.AFShow(mTextImg.gameObject);
        }

        if (!string.IsNullOrEmpty(this.bgname))
        {
            mBg.spriteName = bgname;
        }

        if (!string.IsNullOrEmpty(this.text))
        {
            mlabel.text = text;
            mlabel.fontSize = fontsize;
            GameObjectExpand.AFShow(mlabel.gameObject);
        }

        // A size of 100 by 100 is read as native size for the background. Any other pair,
        // including 0 by 0, is applied directly.
        if (width == 100 && height == 100)
        {
            mBg.MakePixelPerfect();
        }
        else
        {
            mBg.width = width;
            mBg.height = height;
        }

        // A zero offset on both axes leaves the background's position untouched.
        if(bgSpriteOffsetX != 0 || bgSpriteOffsetY !=0)
        {
            mBg.transform.localPosition = new Vector3(bgSpriteOffsetX,bgSpriteOffsetY,0);
        }
    }

    public void receiveEvent(string event_link){
        this.event_link = event_link;
    }

    public void OnClick()
    {
        // PlayFlyEffect runs first because it may shorten the event_link field, and the handler
        // then receives the shortened link.
        PlayFlyEffect(event_link);
        handler.handle(event_link, this);
    }

    private void PlayFlyEffect(string event_link)
    {
        // This matches the first "_FlyEffect" anywhere in the link and drops it and everything
        // after it. For example, "open_FlyEffect" plays the effect and becomes "open". The field
        // keeps the trimmed value, so later clicks do not replay the effect unless receiveEvent
        // sets a suffixed link again.
        int len = event_link.IndexOf("_FlyEffect");

        if (len >= 0)
        {
            _xmlDataParse.PlayFlyEffect();
            this.event_link = event_link.Substring(0, len);
            
        }
    }
}
