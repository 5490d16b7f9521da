/*
 * A serializable record with _rank_pages as one String, plus its Int32-keyed pair.
 */
using System;

[Serializable]
public class ranking_baseDB
{
    public Int32 _id;
    public String _name;
    public String _rank_pages;
}

[Serializable]
public class ranking_baseDBPair
{
    public Int32 Key;
    public ranking_baseDB Value;
}
