using UnityEngine;
using UnityEngine.U2D;
using AllaNor;

/// <summary>
/// Holds no fields or methods.
/// </summary>
public class DianFengTimeData : MonoBehaviour
{

}
