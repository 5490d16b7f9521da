using System;
using System.Collections.Generic;
using UnityEngine;

namespace SerializableCollections
{
    /// <summary>
    /// A dictionary that can be stored in an asset (the client config tables): before storing, its
    /// pairs are copied into two parallel lists, and after loading the dictionary is rebuilt from
    /// them. Read like any Dictionary.
    /// </summary>
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializationCallbackReceiver
    {
        public List<TKey> keys = new List<TKey>();

        public List<TValue> values = new List<TValue>();

        public void OnBeforeSerialize()
        {
            keys.Clear();
            values.Clear();
            foreach (KeyValuePair<TKey, TValue> pair in this)
            {
                keys.Add(pair.Key);
                values.Add(pair.Value);
            }
        }

        /// <summary>
        /// Pairs past the shorter list are dropped; a repeated key keeps its last value.
        /// </summary>
        public void OnAfterDeserialize()
        {
            Clear();
            int count = Math.Min(keys.Count, values.Count);
            for (int i = 0; i < count; i++)
            {
                this[keys[i]] = values[i];
            }
        }
    }
}
