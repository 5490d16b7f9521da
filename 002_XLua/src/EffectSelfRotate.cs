/*
 * Spins the object every frame about the rotate axis, scaled by rotateSpeed and by the scaled
 * frame time.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class EffectSelfRotate : MonoBehaviour
{

    public Vector3 rotate;//旋转轴
    public float rotateSpeed = 1;


    private Transform tf;
    private float deltaT = 1;//时间和速度的积

    void Awake()
    {
        tf = transform;
    }
    void Update()
    {
        deltaT = rotateSpeed * Time.deltaTime;
        // Rotate (0,90,0) with speed 1 gives 90 degrees per second about local Y.
        tf.Rotate(new Vector3(rotate.x * deltaT, rotate.y * deltaT, rotate.z * deltaT));
    }
}
