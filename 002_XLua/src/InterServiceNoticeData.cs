/*
 * Shows the text of special notice 3 in a label when the object starts, and closes the notice
 * window with a sound.
 */
using System;
using UnityEngine;
using ProtoBuf;
using Random = System.Random;

public class InterServiceNoticeData : MonoBehaviour
{
    public UILabel content_lbl;
    public UISprite close_spr;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Start()
    {
        var config = JsonDB.Get_special_noticeDB(3);
        // Without a config the label keeps its preset text.
        if (config != null)
        {
            content_lbl.text = config._desp_in;
        }
    }

    public void Close()
    {
        PlaySound();
        UIManager.GetInstance().Close("interservicenotice");
    }
}
