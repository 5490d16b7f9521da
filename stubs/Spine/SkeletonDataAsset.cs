// Stand-in for Spine's SkeletonDataAsset: a loadable asset that names one skeleton's data; holds nothing else.
using UnityEngine;

public class SkeletonDataAsset : ScriptableObject
{
}
