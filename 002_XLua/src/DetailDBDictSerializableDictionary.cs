/*
 * Non-generic, [Serializable] dictionary type mapping int keys to string values.
 */
using System;
using SerializableCollections;

[Serializable]
public class DetailDBDictSerializableDictionary : SerializableDictionary<int, string>
{
}
