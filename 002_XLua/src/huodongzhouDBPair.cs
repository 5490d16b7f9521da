/*
 * Pairs an int Key with a huodongzhouDB Value and is marked for serialization.
 */
using System;

[Serializable]
public class huodongzhouDBPair
{
    public int Key;
    public huodongzhouDB Value;
}
