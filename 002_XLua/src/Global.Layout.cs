using UnityEngine;

public partial class Global
{
    // Layer of the scene container objects; panels that cover the scene take it off the main camera.
    public const string LAYER_SCENE_CONTAINER = "SceneContainer";

    // Folder of the Spine animation resources, with its trailing slash.
    public const string ResSpine = "Spine/";

    // Loads an asset from the resources at once; null when it is not there.
    public static T LoadAsset<T>(string path) where T : UnityEngine.Object
    {
        return Resources.Load<T>(path);
    }
}
