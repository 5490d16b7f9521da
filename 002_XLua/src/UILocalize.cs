/*
 * Looks up a localized string for a key and pushes it into the widget on the same object: label
 * text, an input's default text, or a sprite name plus a button's normal sprite. Start marks the
 * component started and localizes, and later OnEnable calls localize again only after Start has
 * run. Each method first checks its static delegate and, when one is set, calls it and skips the
 * rest of its body.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(UIWidget))]
[AddComponentMenu("NGUI/UI/Localize")]
public class UILocalize : MonoBehaviour
{
    public UILocalize()
    {
        var __hotfix = _c__Hotfix0_ctor;
        if (__hotfix != null)
        {
            __hotfix(this);
            return;
        }
    }
    public string key;

    public string value
    {
        set
        {
            var __hotfix = __Hotfix0_set_value;
            if (__hotfix != null)
            {
                __hotfix(this, value);
                return;
            }

            // Null or empty values are ignored, so the widget keeps its current text or sprite.
            if (!string.IsNullOrEmpty(value))
            {
                UIWidget wid = GetComponent<UIWidget>();
                UILabel lbl = wid as UILabel;
                UISprite sprite = wid as UISprite;

                if (lbl != null)
                {
                    // Guess by checking if there is a UIInput on this object. Without it there is no real way
                    // to differentiate between a button that has a label and a label that's part of a button.
                    UIInput input = NGUITools.FindInParents<UIInput>(lbl.gameObject);

                    // Only the label that the input uses as its own gets the default text; any
                    // other label under an input gets plain text.
                    if (input != null && input.label == lbl)
                    {
                        input.defaultText = value;
                    }
                    else
                    {
                        lbl.text = value;
                    }
                }
                else if (sprite != null)
                {
                    UIButton btn = NGUITools.FindInParents<UIButton>(sprite.gameObject);

                    // The button's normal sprite changes only when the button tweens this sprite's
                    // object, so its idle state shows the new sprite too.
                    if (btn != null && btn.tweenTarget == sprite.gameObject)
                    {
                        btn.normalSprite = value;
                    }

                    sprite.spriteName = value;
                    // Resizes the sprite to the native pixel size of the newly assigned sprite.
                    sprite.MakePixelPerfect();
                }
            }
        }
    }
    private void OnEnable()
    {
        var __hotfix = __Hotfix0_OnEnable;
        if (__hotfix != null)
        {
            __hotfix(this);
            return;
        }
        // Before Start runs this does nothing, because Start performs the first localize pass
        // itself.
        if (mStarted) OnLocalize();
    }

    void Start()
    {
        var __hotfix = __Hotfix0_Start;
        if (__hotfix != null)
        {
            __hotfix(this);
            return;
        }
        mStarted = true;
        OnLocalize();
    }

    private void OnLocalize()
    {
        var __hotfix = __Hotfix0_OnLocalize;
        if (__hotfix != null)
        {
            __hotfix(this);
            return;
        }
        // With no key set, the label's current text becomes the key and stays stored, so later
        // passes reuse it.
        if (string.IsNullOrEmpty(key))
        {
            UILabel lbl = GetComponent<UILabel>();

            if (lbl != null)
            {
                key = lbl.text;
            }
        }
        if (!string.IsNullOrEmpty(key)) value = Localization.Get(key, true);
    }
    /// <summary>
    /// False until Start runs, and read by OnEnable.
    /// </summary>
    bool mStarted = false;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_value;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnEnable;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Start;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnLocalize;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}
