/*
 * A serializable record of six String fields, the exp values among them, plus a pair binding an
 * Int32 Key to one record.
 */
using System;

[Serializable]
public class refineSpirit_publicDB
{
    public String _gossipArray_attr;
    public String _soul_chain_attr;
    public String _sun_exp;
    public String _shade_exp;
    public String _guaItemId;
    public String _fuTypeName;
}

[Serializable]
public class refineSpirit_publicDBPair
{
    public Int32 Key;
    public refineSpirit_publicDB Value;
}
