/*
 * Serializable HelpDB record of an id and two strings, plus its int-keyed Key/Value pair.
 */
using System;

[Serializable]
public class HelpDBPair
{
    public int Key;
    public HelpDB Value;
}

[Serializable]
public class HelpDB
{
    public int _id;

    public string _module;

    public string _content;
}
