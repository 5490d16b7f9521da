/*
 * ScriptableObject asset that holds a three-level, string-keyed configuration dictionary.
 */
using UnityEngine;

public class ClientConfigData : ScriptableObject
{

    public ClientConfigDictSerializableDictionary data;

}
