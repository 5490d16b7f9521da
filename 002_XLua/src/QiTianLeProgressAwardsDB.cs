/*
 * A serializable record and its Int32-keyed pair; _awards is a UnityEngine Vector3 struct, so when
 * unset it is all zero, never null.
 */
using System;

using UnityEngine;

[Serializable]
public class QiTianLeProgressAwardsDB
{
    public Int32 _progress;
    public Vector3 _awards;
}

[Serializable]
public class QiTianLeProgressAwardsDBPair
{
    public Int32 Key;
    public QiTianLeProgressAwardsDB Value;
}
