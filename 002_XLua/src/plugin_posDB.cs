/*
 * An empty serializable class and a pair that, unlike the other pairs here, uses a String Key.
 */
using System;

[Serializable]
public class plugin_posDB
{
}

[Serializable]
public class plugin_posDBPair
{
    public String Key;
    public plugin_posDB Value;
}
