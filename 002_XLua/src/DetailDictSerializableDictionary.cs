/*
 * Non-generic, [Serializable] dictionary type mapping string keys to string values.
 */
using System;
using SerializableCollections;

[Serializable]
public class DetailDictSerializableDictionary : SerializableDictionary<string, string>
{
}
