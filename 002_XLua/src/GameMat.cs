using System;
using UnityEngine;

/// <summary>
/// One material entry of MateGetOffset: the material, the name of its texture property and the
/// texture offsets to choose from; SetEffect(index) applies offset[index].
/// </summary>
[Serializable]
public class GameMat
{
    public Material mat;
    public string ShaderName;
    public Vector2[] offset;
}
