// Stand-in for NGUI's UIFont: a font asset holding its dynamic font and material; glyphs are not drawn.
using UnityEngine;

public class UIFont : MonoBehaviour
{
	public Font dynamicFont;

	public Material material;
}
