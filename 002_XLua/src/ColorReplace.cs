/*
 * Serializable pair holding an old color string and its replacement.
 */
using UnityEngine;
[System.Serializable]
public class ColorReplace {
    public string oldColor;
    public string targetColor;
}
