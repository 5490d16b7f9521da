/*
 * Shows one unlock-condition line. InitShowInfo reads a string-keyed dictionary, writes its
 * "Content" text into the label with one colour tag swapped for another, and shows the completion
 * icon only when "OverResult" parses as true. Any exception inside is swallowed, which leaves the
 * icon hidden.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using XLua;

[Hotfix]
public class FunPreConDescView : MonoBehaviour
{
    public UILabel openCondition_lbl;
    public UISprite conOverIcon_spr;

    void AddUIListeners()
    {
    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void InitShowInfo(object param = null)
    {
        try
        {
            // 重置为未完成状态
            conOverIcon_spr.gameObject.SetActive(false);

            Dictionary<string, object> data = param as Dictionary<string, object>;
            if (data.ContainsKey("Content"))
            {
                openCondition_lbl.text = data["Content"].ToString().Replace("[A65E2B]", "[FFE7D2]");
            }

            if (data.ContainsKey("OverResult"))
            {
                bool result;
                // The value is parsed from its string form, so a boxed bool gives "True" or
                // "False", which TryParse accepts. Text that fails to parse leaves the icon
                // hidden.
                if(bool.TryParse(data["OverResult"].ToString(), out result))
                {
                    conOverIcon_spr.gameObject.SetActive(result);
                }
            }
        }
        catch
        {
        }
    }

    public void RefreshOpenState()
    {

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
