/*
 * Pairs an int key with one ModulesNameConfigDB record for serialization.
 */
using System;
using UnityEngine;

[Serializable]
public class ModulesNameConfigDBPair
{
    public int Key;
    public ModulesNameConfigDB Value;
}
