/*
 * Declares serializable dictionaries keyed by string and nested two deep: the outer maps to item
 * dictionaries, which map to detail dictionaries.
 */
using System;

[Serializable]
public class ItemDBDictSerializableDictionary : SerializableCollections.SerializableDictionary<string, DetailDBDictSerializableDictionary> { }

[Serializable]
public class ClientConfigDBDictSerializableDictionary : SerializableCollections.SerializableDictionary<string, ItemDBDictSerializableDictionary> { }
