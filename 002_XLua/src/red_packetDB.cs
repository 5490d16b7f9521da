/*
 * A serializable record in which even _money is a String, plus its Int32-keyed pair.
 */
using System;

[Serializable]
public class red_packetDB
{
    public Int32 _id;
    public String _money;
    public String _name;
    public String _pic;
    public String _typeneme;
}

[Serializable]
public class red_packetDBPair
{
    public Int32 Key;
    public red_packetDB Value;
}
