/*
 * A serializable record whose day and time fields are Strings rather than numbers, plus a pair
 * binding an Int32 Key to one record.
 */
using System;

[Serializable]
public class private_notificationDB
{
    public Int32 _id;
    public String _name;
    public String _show_day;
    public String _time;
    public String _content;
    public String _real_day;
    public Int32 _default_open;
}

[Serializable]
public class private_notificationDBPair
{
    public Int32 Key;
    public private_notificationDB Value;
}
