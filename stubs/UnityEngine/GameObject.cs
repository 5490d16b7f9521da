// Stand-in for UnityEngine.GameObject: a named node that holds components and a Transform, with
// active state, layer and tag; activation runs the MonoBehaviour callbacks as a player does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public sealed class GameObject : Object
    {
        internal List<Component> m_Components = new List<Component>();
        private bool m_ActiveSelf = true;
        private Transform m_Transform;
        private string m_Tag = "Untagged";
        internal bool m_DontDestroyOnLoad;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, null)
        {
        }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            m_Transform = (Transform)CreateComponent(typeof(Transform));
            m_Components.Add(m_Transform);
            PlayerLoopStandIn.RegisterGameObject(this);
            if (components != null)
            {
                foreach (Type t in components)
                    AddComponent(t);
            }
        }

        // Used by Instantiate: a GameObject without the scene callbacks; the copier adds the parts.
        internal GameObject(string name, bool activeSelf, Transform transformCopy)
        {
            this.name = name;
            m_ActiveSelf = activeSelf;
            m_Transform = transformCopy;
            transformCopy.m_GameObject = this;
            m_Components.Add(m_Transform);
            PlayerLoopStandIn.RegisterGameObject(this);
        }

        // A GameObject of a loaded prefab asset (PrefabText.cs): not in the scene, never active in the
        // hierarchy, its scripts not woken, until Instantiate copies it.
        internal bool m_IsAsset;

        private GameObject(string name, bool activeSelf, bool asset)
        {
            this.name = name;
            m_ActiveSelf = activeSelf;
            m_IsAsset = asset;
            m_Transform = (Transform)CreateComponent(typeof(Transform));
            m_Components.Add(m_Transform);
        }

        internal static GameObject CreateAsset(string name, bool activeSelf)
        {
            return new GameObject(name, activeSelf, true);
        }

        // A component of a prefab asset, with the components it requires; it is not run.
        internal Component AddAssetComponent(Type componentType)
        {
            if (componentType == typeof(Transform))
                return m_Transform;
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (req.m_Type0 != null && GetComponent(req.m_Type0) == null)
                    AddAssetComponent(req.m_Type0);
            }
            Component comp = CreateComponent(componentType);
            m_Components.Add(comp);
            return comp;
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// Any integer is stored here, while Unity accepts only layers 0 to 31 and logs an error
        /// for any other value instead of setting it.
        /// </summary>
        public int layer { get; set; }

        public string tag
        {
            get { return m_Tag; }
            // Any string is stored here, while Unity throws a UnityException when the tag is not
            // defined in the project's tag list.
            set { m_Tag = value; }
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed || !m_ActiveSelf || m_IsAsset)
                    return false;
                Transform p = m_Transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        [Obsolete("use activeSelf / activeInHierarchy")]
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (m_Destroyed || m_ActiveSelf == value)
                return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            bool now = activeInHierarchy;
            if (!was && now)
                ActivateTree();
            else if (was && !now)
                DeactivateTree();
        }

        // Called for a subtree that has just become active in the hierarchy.
        internal void ActivateTree()
        {
            foreach (Component c in m_Components.ToArray())
            {
                if (c is MonoBehaviour mb && Object.IsAlive(mb) && activeInHierarchy)
                    mb.OnBecameActive();
            }
            foreach (Transform child in m_Transform.ChildrenSnapshot())
            {
                if (child.gameObject.m_ActiveSelf && child.gameObject.activeInHierarchy)
                    child.gameObject.ActivateTree();
            }
        }

        // Called for a subtree that has just left the active hierarchy.
        internal void DeactivateTree()
        {
            foreach (Component c in m_Components.ToArray())
            {
                if (c is MonoBehaviour mb && Object.IsAlive(mb))
                    mb.OnBecameInactive();
            }
            foreach (Transform child in m_Transform.ChildrenSnapshot())
            {
                if (child.gameObject.m_ActiveSelf)
                    child.gameObject.DeactivateTree();
            }
        }

        // ---- components ----

        [ThreadStatic] internal static GameObject s_ConstructingFor;

        internal Component CreateComponent(Type type)
        {
            GameObject previous = s_ConstructingFor;
            s_ConstructingFor = this;
            try
            {
                return (Component)Activator.CreateInstance(type, true);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException ?? e;
            }
            finally
            {
                s_ConstructingFor = previous;
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type componentType)
        {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                Debug.LogError("AddComponent: '" + componentType + "' is not a component type that can be added");
                return null;
            }
            if (componentType == typeof(Transform))
                return m_Transform;
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (req.m_Type0 != null && GetComponent(req.m_Type0) == null)
                    AddComponent(req.m_Type0);
            }
            Component comp = CreateComponent(componentType);
            m_Components.Add(comp);
            if (comp is MonoBehaviour mb)
            {
                PlayerLoopStandIn.RegisterBehaviour(mb);
                if (activeInHierarchy)
                    mb.OnBecameActive();
            }
            return comp;
        }

        internal void AddCopiedComponent(Component comp)
        {
            comp.m_GameObject = this;
            m_Components.Add(comp);
            if (comp is MonoBehaviour mb)
                PlayerLoopStandIn.RegisterBehaviour(mb);
        }

        internal void RemoveComponent(Component comp)
        {
            m_Components.Remove(comp);
        }

        internal IEnumerable<Component> ComponentsSnapshot()
        {
            return m_Components.ToArray();
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        internal Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (Object.IsAlive(c) && type.IsInstanceOfType(c))
                    return c;
            }
            return null;
        }

        internal void CollectComponents<T>(Type type, List<T> list, bool recurse, bool onlyActive, bool includeSelf)
        {
            if (includeSelf && (!onlyActive || activeInHierarchy))
            {
                foreach (Component c in m_Components)
                {
                    if (Object.IsAlive(c) && type.IsInstanceOfType(c))
                        list.Add((T)(object)c);
                }
            }
            if (recurse)
            {
                foreach (Transform child in m_Transform.m_Children)
                    child.gameObject.CollectComponents(type, list, true, onlyActive, true);
            }
        }

        public T GetComponentInChildren<T>()
        {
            return (T)(object)GetComponentInChildren(typeof(T), false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        internal Component GetComponentInChildren(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectComponents(type, list, true, !includeInactive, true);
            return list.Count > 0 ? list[0] : null;
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            CollectComponents(typeof(T), list, true, !includeInactive, true);
            return list.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            return (T)(object)GetComponentInParent(typeof(T));
        }

        internal Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                if (!t.gameObject.activeInHierarchy)
                    continue;
                Component c = t.gameObject.GetComponent(type);
                if (c != null)
                    return c;
            }
            return null;
        }

        // ---- messages ----

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = DeliverMessage(methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // Calls every method of that name (no parameter, or one that takes the value) on this object's
        // MonoBehaviours; disabled scripts receive it too, but an inactive object receives nothing.
        internal bool DeliverMessage(string methodName, object value)
        {
            bool received = false;
            if (!activeInHierarchy)
                return false;
            foreach (Component c in m_Components.ToArray())
            {
                if (!(c is MonoBehaviour) || !Object.IsAlive(c))
                    continue;
                MethodInfo m = ScriptMethods.FindMessageTarget(c.GetType(), methodName, value);
                if (m == null)
                    continue;
                received = true;
                object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
                PlayerLoopStandIn.InvokeScriptMethod(c, m, args);
            }
            return received;
        }

        // ---- finding ----

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            if (name.IndexOf('/') >= 0)
            {
                bool rootOnly = name.StartsWith("/");
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                string rest = slash < 0 ? null : path.Substring(slash + 1);
                foreach (GameObject go in PlayerLoopStandIn.AllGameObjects())
                {
                    if (!go.activeInHierarchy || go.name != first)
                        continue;
                    if (rootOnly && go.transform.parent != null)
                        continue;
                    if (rest == null)
                        return go;
                    Transform t = go.transform.Find(rest);
                    if (t != null && t.gameObject.activeInHierarchy)
                        return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in PlayerLoopStandIn.AllGameObjects())
            {
                if (go.name == name && go.activeInHierarchy)
                    return go;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectWithTag(tag);
        }

        /// <summary>
        /// In this stub a tag that no object carries just finds nothing and gives null, while Unity
        /// throws a UnityException when the tag is not defined in the project.
        /// </summary>
        private static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in PlayerLoopStandIn.AllGameObjects())
            {
                if (go.m_Tag == tag && go.activeInHierarchy)
                    return go;
            }
            return null;
        }

        // ---- destruction ----

        internal override void DestroyNow()
        {
            if (m_Destroyed)
                return;
            if (activeInHierarchy)
                DeactivateTree();
            // As in the engine, every OnDestroy of the tree runs before any of its objects counts as destroyed,
            // so a parent's OnDestroy still reaches its children.
            RunTreeOnDestroy();
            DestroyTreeParts();
            if (m_Transform.m_Parent != null)
                m_Transform.m_Parent.m_Children.Remove(m_Transform);
            m_Transform.m_Parent = null;
        }

        private void RunTreeOnDestroy()
        {
            foreach (Transform child in m_Transform.ChildrenSnapshot())
                child.gameObject.RunTreeOnDestroy();
            foreach (Component c in m_Components.ToArray())
            {
                if (c is MonoBehaviour mb)
                    mb.RunOnDestroy();
            }
        }

        private void DestroyTreeParts()
        {
            foreach (Transform child in m_Transform.ChildrenSnapshot())
                child.gameObject.DestroyTreeParts();
            Component[] parts = m_Components.ToArray();
            foreach (Component c in parts)
                c.m_Destroyed = true;
            m_Destroyed = true;
            PlayerLoopStandIn.UnregisterGameObject(this);
        }
    }
}
