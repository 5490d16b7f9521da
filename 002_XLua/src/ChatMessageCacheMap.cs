/*
 * Plain data holders: a categorized tip message with an id, and a role's message paired with a
 * cached time value.
 */
using System;
using MessageLibrary;
using UnityEngine;
using Object = UnityEngine.Object;
using ObnoRio;

internal class MessageTip
{
    public enum MessageType
    {
        System,
        Get,
        Lose,
    }
    public MessageType mType;
    public string mMessage;
    public int mId;
    public MessageTip()
    {
        // Starts as an empty string, not null.
        mMessage = "";
    }
}

public class ChatMesRepeatCheck
{
    public string roleid;
    public string msg;
    public float cachetime;
}
