// Stand-in for Spine's SkeletonAnimation component: keeps its data asset, animation name, skeleton and
// animation state; draws nothing.
using UnityEngine;

public class SkeletonAnimation : MonoBehaviour
{
    public SkeletonDataAsset SkeletonDataAsset;
    public string AnimationName;
    public Spine.Skeleton Skeleton;
    public Spine.AnimationState AnimationState;

    // Builds the skeleton and its animation state from SkeletonDataAsset; with overwrite false an
    // existing pair is kept.
    public void Initialize(bool overwrite)
    {
        if (!overwrite && Skeleton != null && AnimationState != null)
            return;
        Skeleton = new Spine.Skeleton();
        AnimationState = new Spine.AnimationState();
    }
}
