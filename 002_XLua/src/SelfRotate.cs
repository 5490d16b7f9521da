/*
 * Spins this object each frame by x, y and z degrees per second.
 */
using UnityEngine;

public class SelfRotate : MonoBehaviour
{
    public float x;
    public float y;
    public float z;
    void Start()
    {
        
    }

    void Update()
    {
        gameObject.transform.Rotate(new Vector3(x * Time.deltaTime, y * Time.deltaTime, z * Time.deltaTime));
    }
}
