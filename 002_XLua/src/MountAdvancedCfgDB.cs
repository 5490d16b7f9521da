using System;

/// <summary>
/// Mount advance grade: exp needed, look, attributes and consumption; _next_id 0 is the top grade.
/// </summary>
[Serializable]
public class MountAdvancedCfgDB
{
    public int _grade;
    public string _name;
    public int _next_id;
    public int _needExp;
    public int _failedExp; // exp gained on a failed try
    public int _starNum;
    public int _facadeId; // model shown
    public int _unlock_id;
    public string _consume; // items consumed, separated by ';'
    public DBVector2[] _attributes; // attribute type (key) and value
}
