/*
 * Turns the object to face a target every frame, in edit mode too, and falls back to the main
 * camera when no target is set.
 */
using UnityEngine;
using XLua;

[Hotfix]

[ExecuteInEditMode]

[AddComponentMenu("Base/LookAt")]
public class LookAt : MonoBehaviour
{
    public Transform target;

    public bool lockY = false;

    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        Transform camTransform = CameraManager.MainCamera.transform;

        if (target == null)
        {
            // The camera is stored into target, so it stays the target after this.
            target = camTransform;
        }

        if(lockY)
        {
            Vector3 dir = target.position-transform.position;
            // Zeroing the height keeps only rotation about the vertical axis.
            dir.y = 0;
            transform.rotation = Quaternion.LookRotation(dir);
        }
        else
        {
            transform.LookAt(target);
        }


    }
}
