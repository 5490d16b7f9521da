/*
 * Serializable helpSystemXSCfgDB record and its int-keyed pair: two string fields,
 * _publish_consumeId and _finish_consumeId, among five ints.
 */
using System;

[Serializable]
public class helpSystemXSCfgDBPair
{
    public int Key;
    public helpSystemXSCfgDB Value;
}

[Serializable]
public class helpSystemXSCfgDB
{
    public int _id;

    public string _publish_consumeId;

    public int _publish_step;

    public int _countdown;

    public int _second;

    public string _finish_consumeId;

    public int _finish_num;
}
