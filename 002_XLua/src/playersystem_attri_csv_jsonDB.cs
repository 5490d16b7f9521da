/*
 * A serializable record with Int32 _id and _features around a String _attributecolumn, keyed by
 * Int32 through its pair.
 */
using System;

[Serializable]
public class playersystem_attri_csv_jsonDB
{
    public Int32 _id;
    public String _attributecolumn;
    public Int32 _features;
}

[Serializable]
public class playersystem_attri_csv_jsonDBPair
{
    public Int32 Key;
    public playersystem_attri_csv_jsonDB Value;
}
