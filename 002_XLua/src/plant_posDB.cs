/*
 * A serializable record whose single field _name is an Int32, with its Int32-keyed pair.
 */
using System;

[Serializable]
public class plant_posDB
{
    public Int32 _name;
}

[Serializable]
public class plant_posDBPair
{
    public Int32 Key;
    public plant_posDB Value;
}
