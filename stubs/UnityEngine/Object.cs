// Stand-in for UnityEngine.Object: the base of every engine object; keeps a name and a destroyed flag
// (a destroyed object compares equal to null), and copies GameObjects with Instantiate.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private static int s_NextInstanceId = 1;

        private string m_Name = "";
        private int m_InstanceId;
        internal bool m_Destroyed;

        public Object()
        {
            m_InstanceId = s_NextInstanceId++;
        }

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value ?? ""; }
        }

        public int GetInstanceID()
        {
            return m_InstanceId;
        }

        public override int GetHashCode()
        {
            return m_InstanceId;
        }

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object))
                return false;
            return CompareBaseObjects(this, (Object)other);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        internal static bool IsAlive(Object o)
        {
            return !ReferenceEquals(o, null) && !o.m_Destroyed;
        }

        private static bool CompareBaseObjects(Object a, Object b)
        {
            bool aNull = !IsAlive(a);
            bool bNull = !IsAlive(b);
            if (aNull && bNull)
                return true;
            if (aNull || bNull)
                return false;
            return ReferenceEquals(a, b);
        }

        public static implicit operator bool(Object exists)
        {
            return IsAlive(exists);
        }

        public static bool operator ==(Object x, Object y)
        {
            return CompareBaseObjects(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !CompareBaseObjects(x, y);
        }

        // Destruction of a GameObject or component waits for the end of the current frame, as in a player.
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (!IsAlive(obj))
                return;
            PlayerLoopStandIn.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsAlive(obj))
                return;
            obj.DestroyNow();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component)
                go = ((Component)target).gameObject;
            // A component or child object marks its hierarchy's root here, whereas Unity only logs
            // a warning and does nothing for a GameObject that is not a root.
            if (go != null)
                go.transform.root.gameObject.m_DontDestroyOnLoad = true;
        }

        internal virtual void DestroyNow()
        {
            m_Destroyed = true;
        }

        // ---- Instantiate ----

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)CloneObject(original, null, false, null, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)CloneObject(original, parent, false, null, null);
        }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)CloneObject(original, parent, worldPositionStays, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)CloneObject(original, null, false, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)CloneObject(original, parent, false, position, rotation);
        }

        public static Object Instantiate(Object original)
        {
            return CloneObject(original, null, false, null, null);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return CloneObject(original, parent, false, null, null);
        }

        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            return CloneObject(original, parent, instantiateInWorldSpace, null, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return CloneObject(original, null, false, position, rotation);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            return CloneObject(original, parent, false, position, rotation);
        }

        private static Object CloneObject(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
        {
            if (!IsAlive(original))
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject sourceGo = original as GameObject;
            Component sourceComp = original as Component;
            if (sourceGo == null && sourceComp != null)
                sourceGo = sourceComp.gameObject;
            if (sourceGo == null)
            {
                // Any other Object gets a field-by-field copy, so the fields that hold references
                // stay shared with the original unless the type's AfterShallowCopy replaces them;
                // Unity instead copies the object's serialized data.
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            GameObject clone = InstantiateSupport.CloneHierarchy(sourceGo, parent, worldPositionStays, position, rotation, out Dictionary<Object, Object> map);
            if (sourceComp != null)
                return map[sourceComp];
            return clone;
        }

        internal Object ShallowCopy()
        {
            Object copy = (Object)MemberwiseClone();
            copy.m_InstanceId = s_NextInstanceId++;
            copy.m_Destroyed = false;
            copy.AfterShallowCopy();
            return copy;
        }

        // Called on a field-by-field copy: stand-in types give the copy its own copies of the containers
        // they keep, so the copy and the original do not share state.
        internal virtual void AfterShallowCopy()
        {
        }

        // ---- Finding ----

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in PlayerLoopStandIn.EnumerateSceneObjects(type, false))
                return o;
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> list = new List<T>();
            foreach (Object o in PlayerLoopStandIn.EnumerateSceneObjects(typeof(T), false))
                list.Add((T)o);
            return list.ToArray();
        }
    }
}
