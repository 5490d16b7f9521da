/*
 * Shows one timed buff icon whose foreground sprite drains over its duration, and asks its
 * BuffWordManagerData to remove it once time runs out. Begin must be called before IsType or
 * Update is used.
 */
using DataLibrary;
using System.Collections.Generic;
using UnityEngine;

public class BuffWord : MonoBehaviour 
{
    public UISprite spriteBg;
    public UISprite spriteFg;

    BuffWordManagerData manager;
    string type;
    int index;

    float allTime;
    float nowTime;

    [Transcode]
    public void Begin(BuffWordManagerData manager, string bgName, string fgName, float time, string type)
    {
        this.manager = manager;
        spriteBg.spriteName = bgName;
        spriteFg.spriteName = fgName;
        allTime = time;
        this.type = type;
    }

    [Transcode]
    public string GetType()
    {
        return type;
    }

    [Transcode]
    public bool IsType(string targetType)
    {
        return type.Equals(targetType);
    }

    [Transcode]
    public void SetIndex(int index)
    {
        this.index = index;
    }

    [Transcode]
    public int GetIndex()
    {
        return index;
    }

    [Transcode]
    void Update()
    {
        nowTime += Time.deltaTime;

        // Fill falls linearly from 1 to 0: with allTime 4 and nowTime 1, fillAmount is 0.75.
        // Remove is called again on every later frame until this component stops updating.
        float process = nowTime / allTime;

        spriteFg.fillAmount = 1 - process;

        if (nowTime >= allTime)
        {
            manager.Remove(this);
        }
    }
}
