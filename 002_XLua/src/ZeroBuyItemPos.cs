/*
 * Serializable pairing of an activity id with a position.
 */
using System;
using UnityEngine;
using DG.Tweening;

[Serializable]
public class ZeroBuyItemPos
{
    public int actId;

    public Vector3 Pos;
}
