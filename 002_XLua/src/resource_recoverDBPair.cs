/*
 * A serializable pair binding an Int32 Key to one resource_recoverDB value.
 */
using System;

[Serializable]
public class resource_recoverDBPair
{
    public Int32 Key;
    public resource_recoverDB Value;
}
