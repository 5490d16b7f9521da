/*
 * A serializable record of an Int32 _ID and two Strings, with its Int32-keyed pair.
 */
using System;

[Serializable]
public class pet_raceDB
{
    public Int32 _ID;
    public String _race_name;
    public String _race_spr;
}

[Serializable]
public class pet_raceDBPair
{
    public Int32 Key;
    public pet_raceDB Value;
}
