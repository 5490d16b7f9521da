// Stand-in for NGUI's UIKeyNavigation: keyboard and controller navigation between widgets; only named by the
// program's script bridges.
using UnityEngine;

public class UIKeyNavigation : MonoBehaviour
{
}
