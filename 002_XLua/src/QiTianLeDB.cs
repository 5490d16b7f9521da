/*
 * A serializable record of public fields plus a pair binding an Int32 Key to one record; nothing
 * validates them, so unset numbers stay zero and unset strings or arrays null.
 */
using System;

[Serializable]
public class QiTianLeDB
{
    public Int32 _id;
    public Int32 _day;
    public Int32 _type;
    public Int32 _label;
    public String _labelName;
    public Int32 _param1;
    public Int32 _param2;
    public Int32 _param3;
    public String _extraParam;
    public Int32 _getProgress;
    public DBVector3[] _awawrds;
    public String _desc;
    public String _panel_id;
    public Int32 _needShowProgress;
}

[Serializable]
public class QiTianLeDBPair
{
    public Int32 Key;
    public QiTianLeDB Value;
}
