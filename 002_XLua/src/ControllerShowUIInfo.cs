/*
 * Maps one event type to the GameObjects switched together for it.
 */
using System;
using UnityEngine;

[Serializable]
public class ControllerShowUIInfo
{
    public ControllerShowData.EventType Type;
    public GameObject[] NeedControlShowTf;
}
