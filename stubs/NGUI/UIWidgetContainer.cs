// Stand-in for NGUI's UIWidgetContainer: the common base of interactive NGUI components.
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
}
