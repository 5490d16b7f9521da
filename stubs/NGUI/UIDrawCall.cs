// Stand-in for NGUI's UIDrawCall: only the clipping kinds and the render callback type; nothing is drawn.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
	public enum Clipping
	{
		None = 0,
		TextureMask = 1,
		SoftClip = 3,
		ConstrainButDontClip = 4,
	}

	public delegate void OnRenderCallback(Material mat);

	/// <summary>The render queue the draw call's material is drawn in.</summary>
	public int renderQueue = 3000;
}
