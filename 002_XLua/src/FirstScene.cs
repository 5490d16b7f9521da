using UnityEngine;

/// <summary>
/// The first scene: creates the start-up root (ProjectRoot, with its prefab fields) from the program's
/// Resources; ProjectRoot's Start then starts the game.
/// </summary>
public class FirstScene : MonoBehaviour
{
    void Awake()
    {
        GameObject root = Resources.Load<GameObject>("ProjectRoot");
        Instantiate(root).name = root.name;
    }
}
