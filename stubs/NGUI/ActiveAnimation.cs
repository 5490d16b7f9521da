// Stand-in for NGUI's ActiveAnimation: plays an animation clip in a direction; only named by the program's script
// bridges.
using UnityEngine;

public class ActiveAnimation : MonoBehaviour
{
}
