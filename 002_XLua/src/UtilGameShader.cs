/*
 * Holds inspector-set name and shader pairs that UtilGameShaderManager.Init registers by name.
 */
using UnityEngine;

/// <summary>
/// 类的描述：Shader管理
/// </summary>

[System.Serializable]
public class GameShader
{
    public string name;
    public Shader shader;
}
public class UtilGameShader : MonoBehaviour
{
    public GameShader[] GameShader;
}
