/*
 * A serializable record holding a single DBVector2 in _break_consume rather than an array, plus
 * its Int32-keyed pair.
 */
using System;

[Serializable]
public class pet_levelDB
{
    public Int32 _level;
    public Int32 _exp;
    public Int32 _need_break;
    public DBVector2 _break_consume;
    public Int32 _next_id;
}

[Serializable]
public class pet_levelDBPair
{
    public Int32 Key;
    public pet_levelDB Value;
}
