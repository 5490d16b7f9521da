/*
 * Moves one named child of this object's parent under another named child of the same parent, then
 * pins the moved object to its new parent every frame. SetParent has to be called from outside. If
 * either object is missing, a coroutine keeps looking for the follow target, and LateUpdate does
 * nothing until both references are set.
 */
using UnityEngine;
using System.Collections;

//控制父motion role02相对于parent的位移和旋转

[ExecuteInEditMode]
public class AttachTransform : MonoBehaviour {

    [SerializeField]
    public string selfName; //控制父motion role02
    private Transform self;

    [SerializeField]
    public string followTargetName; //控制父motion role02
    private Transform followTarget;

    [SerializeField]
    private Vector3 rotateOffset = new Vector3(0f, 0f, 0f);
    
    private void OnEnable()
    {
    }

    //用作外部调用为parent的motion role02的父物体设置父子关系，以控制特效，例如控制高度和朝向
    public void SetParent()
    {
        if (transform.parent != null)
        {
            self = transform.parent.Find(selfName);
            followTarget = transform.parent.Find(followTargetName);

            if (self != null && followTarget != null)
            {
                // Passing false keeps the local values, so the attached object takes on the follow
                // target's world placement instead of keeping its own.
                self.SetParent(followTarget, false);
            }
            else
            {
                StartCoroutine(DelayFindFollowTarget());
            }
        }
    }

    private IEnumerator DelayFindFollowTarget()
    {
        yield return null;
        followTarget = transform.parent.Find(followTargetName);

        // Allows up to ten more lookups, each after the cached WaitForSeconds_03 delay. Self is
        // not searched for again, so if self is missing the object is never reparented.
        int num = 10;
        while (followTarget == null && num > 0)
        {
            yield return WaitForSecondsCache.WaitForSeconds_03;
            followTarget = transform.parent.Find(followTargetName);
            num--;
        }

        if (self != null && followTarget != null)
        {
            self.SetParent(followTarget, false);
        }
    }

    void LateUpdate()
    {
        if (self != null && followTarget != null)
        {
            // Because of ExecuteInEditMode this also runs in the editor. Resetting the local
            // values each frame holds self at the follow target's origin, with only rotateOffset
            // applied.
            self.transform.localPosition = Vector3.zero;
            self.transform.localRotation = Quaternion.identity * Quaternion.Euler(rotateOffset);
            self.transform.localScale = Vector3.one;
        }
    }
}
