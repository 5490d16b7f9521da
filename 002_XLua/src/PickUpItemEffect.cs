/*
 * Declares a player reference, move speed, time and an auto-fly flag, but no methods.
 */
using UnityEngine;
using XLua;

public class PickUpItemEffect : MonoBehaviour
{
    Player3D player;
    float moveSpeed = 300;
    float time;
    bool autoFly = false;
}
