/*
 * Non-generic, [Serializable] dictionary type mapping string keys to
 * ItemDictSerializableDictionary.
 */
using System;
using SerializableCollections;

[Serializable]
public class ClientConfigDictSerializableDictionary : SerializableDictionary<string, ItemDictSerializableDictionary>
{
}
