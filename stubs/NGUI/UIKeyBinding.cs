// Stand-in for NGUI's UIKeyBinding: a key that acts on an object; only its modifier kinds are named by the
// program's script bridges.
using UnityEngine;

public class UIKeyBinding : MonoBehaviour
{
	public enum Modifier
	{
		Any,
		Shift,
		Control,
		Alt,
		None,
	}
}
