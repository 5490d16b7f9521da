/*
 * Keeps a separate target object, moved under a panel, following this object's world position and
 * optionally its local angles. The target is shown, hidden and destroyed together with this
 * component.
 */
using UnityEngine;

public class TransformConnect : MonoBehaviour
{
    public GameObject target;
    public UIPanel toPanel;
    public bool copyAngles = false;

    void Awake()
    {
        target.transform.parent = toPanel.transform;
        var tr = target.GetComponent<TweenRotation>();
        // Removes any rotation tween so it no longer also drives the target's rotation.
        if (tr != null) Destroy(tr);
    }

    void Update()
    {
        // The hasChanged flag is not reset here, so once set, the copy repeats every frame.
        if (transform.hasChanged)
        {
            target.transform.position = transform.position;
            if (copyAngles)
                target.transform.localEulerAngles = transform.localEulerAngles;
        }

    }

    void OnEnable()
    {
        GameObjectExpand.AFShow(target);
    }

    void OnDisable()
    {
        GameObjectExpand.AFHide(target);
    }

    void OnDestroy()
    {
        Destroy(target);
    }
}
