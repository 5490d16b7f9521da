/*
 * Non-generic, [Serializable] dictionary type mapping string keys to
 * DetailDictSerializableDictionary.
 */
using System;
using SerializableCollections;

[Serializable]
public class ItemDictSerializableDictionary : SerializableDictionary<string, DetailDictSerializableDictionary>
{
}
