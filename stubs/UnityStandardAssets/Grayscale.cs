// Stand-in for the Standard Assets Grayscale camera effect: a component on the camera that is
// switched on and off; it draws nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class Grayscale : MonoBehaviour
    {
    }
}
