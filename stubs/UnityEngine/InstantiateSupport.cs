// Stand-in for the engine's object copier behind Object.Instantiate: copies a GameObject with its
// components (field by field) and children; references into the copied tree are pointed at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class InstantiateSupport
    {
        internal static GameObject CloneHierarchy(GameObject source, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation, out Dictionary<Object, Object> map)
        {
            map = new Dictionary<Object, Object>(ReferenceComparer.Instance);
            List<Component> copies = new List<Component>();
            GameObject clone = CopyTree(source, map, copies);
            clone.name = source.name + "(Clone)";

            foreach (Component copy in copies)
                RemapFields(copy, map);

            Transform t = clone.transform;
            if (parent != null)
            {
                if (position.HasValue)
                {
                    t.SetParent(parent, false);
                    t.position = position.Value;
                    t.rotation = rotation.Value;
                }
                else if (worldPositionStays)
                {
                    Vector3 p = source.transform.position;
                    Quaternion r = source.transform.rotation;
                    t.SetParent(parent, false);
                    t.position = p;
                    t.rotation = r;
                }
                else
                {
                    t.SetParent(parent, false);
                }
            }
            else if (position.HasValue)
            {
                t.position = position.Value;
                t.rotation = rotation.Value;
            }
            else
            {
                // A root copy keeps the world position and rotation of the original (and its local scale).
                t.position = source.transform.position;
                t.rotation = source.transform.rotation;
            }

            // The copy wakes up like a newly loaded object.
            if (clone.activeInHierarchy)
                clone.ActivateTree();
            return clone;
        }

        private static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, List<Component> copies)
        {
            Transform sourceTransform = source.transform;
            Transform transformCopy = (Transform)sourceTransform.ShallowCopyComponent();
            transformCopy.m_Children.Clear();
            transformCopy.m_Parent = null;
            GameObject go = new GameObject(source.name, source.activeSelf, transformCopy);
            go.layer = source.layer;
            go.tag = source.tag;
            map[source] = go;
            map[sourceTransform] = transformCopy;

            foreach (Component c in source.ComponentsSnapshot())
            {
                if (c is Transform || !Object.IsAlive(c))
                    continue;
                Component copy = CopyComponent(c, go);
                go.AddCopiedComponent(copy);
                map[c] = copy;
                copies.Add(copy);
            }

            foreach (Transform child in sourceTransform.ChildrenSnapshot())
            {
                GameObject childCopy = CopyTree(child.gameObject, map, copies);
                childCopy.transform.m_Parent = transformCopy;
                transformCopy.m_Children.Add(childCopy.transform);
            }
            return go;
        }

        // The engine's own components are copied whole. A script is made new (its constructor and field
        // initialisers run, as in the engine) and then gets the serialized fields of the original: public
        // fields and [SerializeField] ones, not [NonSerialized] ones; lists, arrays and [Serializable] objects in
        // them are copied, not shared. Fields that stand-ins of other products declare are copied as they are.
        private static Component CopyComponent(Component source, GameObject owner)
        {
            Type type = source.GetType();
            if (type.Assembly == typeof(Object).Assembly)
                return source.ShallowCopyComponent();
            Component copy = owner.CreateComponent(type);
            if (source is Behaviour sb)
                ((Behaviour)copy).m_Enabled = sb.m_Enabled;
            for (Type t = type; t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
            {
                bool program = t.Assembly.GetName().Name == "Assembly-CSharp";
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral)
                        continue;
                    if (!program)
                        f.SetValue(copy, f.GetValue(source));
                    else if (IsSerialized(f))
                        f.SetValue(copy, CopyValue(f.GetValue(source), f.FieldType, 0));
                }
            }
            return copy;
        }

        // A field the engine stores with the object: public or [SerializeField], not [NonSerialized], of a
        // type the engine can store.
        private static bool IsSerialized(FieldInfo f)
        {
            if (f.IsNotSerialized || f.IsStatic)
                return false;
            if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
                return false;
            return CanStore(f.FieldType);
        }

        internal static bool CanStore(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || typeof(Object).IsAssignableFrom(t))
                return true;
            if (t.IsArray)
                return t.GetArrayRank() == 1 && CanStore(t.GetElementType());
            // Nested collections such as a list of lists or an array of arrays pass this check,
            // because only the element type is tested. Unity's serializer does not store them, so
            // in Unity the clone's field keeps what its field initialiser gives.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                return CanStore(t.GetGenericArguments()[0]);
            if (t.Assembly == typeof(Object).Assembly)
                return t.IsValueType;
            if (t.Assembly == typeof(object).Assembly || typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsGenericType)
                return false;
            return t.IsSerializable;
        }

        // A copy of a stored value: engine objects and plain values as they are; lists, arrays and
        // [Serializable] objects copied (down to a depth the engine also stops at).
        private static object CopyValue(object value, Type declared, int depth)
        {
            // A null [Serializable] object stays null in the copy. Unity's serializer has no null
            // for such custom classes and gives the clone a new default instance instead.
            if (value == null || depth > 7)
                return value;
            // The copy takes the value's runtime type, so a subclass held in a base-class field
            // stays a subclass. Unity serializes such a field by its declared type, unless the
            // field uses [SerializeReference], and keeps only the base class's fields.
            Type t = value.GetType();
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || value is Object || t.IsValueType && t.Assembly == typeof(Object).Assembly)
                return value;
            if (t.IsArray)
            {
                Array src = (Array)value;
                Array dst = Array.CreateInstance(t.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; i++)
                    dst.SetValue(CopyValue(src.GetValue(i), t.GetElementType(), depth + 1), i);
                return dst;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList src = (IList)value;
                IList dst = (IList)Activator.CreateInstance(t);
                foreach (object item in src)
                    dst.Add(CopyValue(item, t.GetGenericArguments()[0], depth + 1));
                return dst;
            }
            if (!CanStore(t))
                return value;
            object copy = t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true)
                : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
            for (Type bt = t; bt != null && bt != typeof(object) && bt != typeof(ValueType); bt = bt.BaseType)
            {
                foreach (FieldInfo f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsInitOnly && IsSerialized(f))
                        f.SetValue(copy, CopyValue(f.GetValue(value), f.FieldType, depth + 1));
                }
            }
            return copy;
        }

        // Points fields (and arrays / lists of engine objects) that refer into the original tree at the copies;
        // lists and arrays of engine objects are copied so the clone does not share them. The [Serializable]
        // objects copied with a component (and lists / arrays of them) are pointed at the copies too.
        private static void RemapFields(object target, Dictionary<Object, Object> map, int depth = 0)
        {
            for (Type t = target.GetType(); t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly && f.FieldType.IsValueType)
                        continue;
                    Type ft = f.FieldType;
                    object value = f.GetValue(target);
                    if (value == null)
                        continue;
                    if (typeof(Object).IsAssignableFrom(ft) || ft == typeof(object))
                    {
                        if (value is Object o && map.TryGetValue(o, out Object copy))
                            f.SetValue(target, copy);
                    }
                    else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()))
                    {
                        Array src = (Array)value;
                        Array dst = (Array)src.Clone();
                        for (int i = 0; i < dst.Length; i++)
                        {
                            if (dst.GetValue(i) is Object o && map.TryGetValue(o, out Object copy))
                                dst.SetValue(copy, i);
                        }
                        f.SetValue(target, dst);
                    }
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && typeof(Object).IsAssignableFrom(ft.GetGenericArguments()[0]))
                    {
                        IList src = (IList)value;
                        IList dst = (IList)Activator.CreateInstance(ft);
                        foreach (object item in src)
                            dst.Add(item is Object o && map.TryGetValue(o, out Object copy) ? copy : item);
                        f.SetValue(target, dst);
                    }
                    else if (depth < 7 && ft.IsClass && ft != typeof(string) && IsSerialized(f))
                    {
                        foreach (object item in value is IList items ? items : new[] { value })
                        {
                            if (item != null && item.GetType().IsClass && !(item is Object) && !(item is string) && CanStore(item.GetType()))
                                RemapFields(item, map, depth + 1);
                        }
                    }
                }
            }
        }

        private sealed class ReferenceComparer : IEqualityComparer<Object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public bool Equals(Object a, Object b)
            {
                return ReferenceEquals(a, b);
            }

            public int GetHashCode(Object o)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
            }
        }
    }
}
