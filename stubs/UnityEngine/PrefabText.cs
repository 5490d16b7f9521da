// Stand-in for the engine's prefab asset reader: the engine's binary prefabs cannot be read here, so a prefab
// is read from a text form (JSON), from a text bundle's asset or from a file under the Resources folder.
//
// A node (one GameObject):
//   { "name": "LoginPanel",          optional on the root: defaults to the asset's / file's name
//     "active": true,                optional, default true
//     "tag": "MainCamera", "layer": 5,                         optional
//     "position": [0,0,0], "rotation": [x,y,z] (euler), "scale": [1,1,1]   optional, local
//     "components": [ { "type": "NewLoginData",               full type name (namespace.Class)
//                       "enabled": true,                       optional, default true (Behaviours)
//                       "fields": { "someInt": 3, "someLabel": {"ref": "Bg/Title"} } } ],
//     "children": [ { node }, ... ] }
// Field values are those of a text bundle asset's "fields" (numbers, strings, booleans, arrays / lists as JSON
// arrays, [Serializable] classes and structs, Vector3, Color ... as JSON objects, enums as name or number),
// and for a field of an engine object type (or an array / list of them):
//   {"ref": "Bg/Title"}   a node of the same prefab by its path of child names from the root ("" is the root);
//                         the field's type picks the node's GameObject, its Transform or its component of
//                         that type. Instantiate points these at the copies.
//   {"ref": "Bg", "component": "UILabel"}   that node's component of the named type, for a field of a wider type
//                         (an engine Object, as an NGUI delegate's parameter holds one)
//   {"asset": "a/b"}      Resources.Load("a/b", field type): another prefab (a/b.prefab), another asset
//                         (a/b.asset) or a text file (TextAsset).
// A field the file is silent on keeps its class's initial value, but serialized strings, arrays and lists
// that would be null come out empty and [Serializable] class fields come out as new objects.
//
// Where prefabs live: a text bundle asset {"name": "assets/ab/x.prefab", "type": "UnityEngine.GameObject",
// "prefab": {node}} (AssetBundle.cs), or Resources/<path>.prefab holding one node as plain JSON; other asset
// kinds under Resources are <path>.asset holding {"type": ..., "fields": {...}} (Resources.cs).
//
// A loaded prefab is an asset: its GameObjects are not in the scene (GameObject.Find and FindObjectOfType do
// not see them, activeInHierarchy is false) and its scripts get no Awake, until Instantiate makes a live copy.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine
{
    internal static class PrefabText
    {
        // Reads a prefab from the text of a .prefab file.
        internal static GameObject Read(byte[] json, string name)
        {
            using (JsonDocument doc = JsonDocument.Parse(json, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                return Read(doc.RootElement, name);
        }

        // Reads a prefab node tree; name names the root when the node does not.
        internal static GameObject Read(JsonElement node, string name)
        {
            List<KeyValuePair<Component, JsonElement>> filled = new List<KeyValuePair<Component, JsonElement>>();
            GameObject root = MakeNode(node, name, null, filled);
            // Fields are set once the whole tree stands, so a {"ref"} can point at any node or component.
            foreach (KeyValuePair<Component, JsonElement> pair in filled)
                TextAssetBundle.Fill(pair.Key, pair.Key.GetType(), pair.Value, root);
            return root;
        }

        private static GameObject MakeNode(JsonElement node, string name, Transform parent, List<KeyValuePair<Component, JsonElement>> filled)
        {
            JsonElement value;
            if (node.TryGetProperty("name", out value))
                name = value.GetString();
            GameObject go = GameObject.CreateAsset(name, !node.TryGetProperty("active", out value) || value.GetBoolean());
            if (node.TryGetProperty("tag", out value))
                go.tag = value.GetString();
            if (node.TryGetProperty("layer", out value))
                go.layer = value.GetInt32();
            Transform t = go.transform;
            if (parent != null)
            {
                t.m_Parent = parent;
                parent.m_Children.Add(t);
            }
            if (node.TryGetProperty("position", out value))
                t.localPosition = ReadVector(value);
            if (node.TryGetProperty("rotation", out value))
                t.localEulerAngles = ReadVector(value);
            if (node.TryGetProperty("scale", out value))
                t.localScale = ReadVector(value);

            if (node.TryGetProperty("components", out value))
            {
                foreach (JsonElement c in value.EnumerateArray())
                {
                    string typeName = c.GetProperty("type").GetString();
                    Type type = TextAssetBundle.FindType(typeName);
                    if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
                    {
                        Debug.LogWarning("The referenced script (" + typeName + ") on this Behaviour is missing! (" + go.name + ")");
                        continue;
                    }
                    Component comp = go.AddAssetComponent(type);
                    JsonElement enabled;
                    if (comp is Behaviour b && c.TryGetProperty("enabled", out enabled))
                        b.m_Enabled = enabled.GetBoolean();
                    JsonElement fields;
                    if (!c.TryGetProperty("fields", out fields))
                        fields = default(JsonElement);
                    filled.Add(new KeyValuePair<Component, JsonElement>(comp, fields));
                }
            }
            if (node.TryGetProperty("children", out value))
            {
                foreach (JsonElement child in value.EnumerateArray())
                    MakeNode(child, "GameObject", t, filled);
            }
            return go;
        }

        private static Vector3 ReadVector(JsonElement v)
        {
            if (v.ValueKind == JsonValueKind.Object)
            {
                JsonElement x, y, z;
                return new Vector3(v.TryGetProperty("x", out x) ? x.GetSingle() : 0f, v.TryGetProperty("y", out y) ? y.GetSingle() : 0f, v.TryGetProperty("z", out z) ? z.GetSingle() : 0f);
            }
            float[] f = new float[3];
            int i = 0;
            foreach (JsonElement e in v.EnumerateArray())
            {
                if (i < 3)
                    f[i++] = e.GetSingle();
            }
            return new Vector3(f[0], f[1], f[2]);
        }

        // A {"ref": path} or {"asset": path} value for a field of this engine object type.
        internal static Object ReadReference(JsonElement json, Type type, GameObject root)
        {
            JsonElement value;
            if (json.TryGetProperty("asset", out value))
                return Resources.Load(value.GetString(), type);
            string path = json.GetProperty("ref").GetString();
            if (root == null)
            {
                Debug.LogError("A {\"ref\": \"" + path + "\"} value is only valid inside a prefab.");
                return null;
            }
            Transform t = string.IsNullOrEmpty(path) ? root.transform : root.transform.Find(path);
            if (t == null)
            {
                Debug.LogError("Prefab " + root.name + ": no node '" + path + "' for a {\"ref\"} value.");
                return null;
            }
            if (json.TryGetProperty("component", out value))
                return t.gameObject.GetComponent(TextAssetBundle.FindType(value.GetString()));
            if (type.IsAssignableFrom(typeof(GameObject)))
                return t.gameObject;
            if (typeof(Component).IsAssignableFrom(type))
                return t.gameObject.GetComponent(type);
            return null;
        }
    }
}
