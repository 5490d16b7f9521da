/*
 * Deactivates its own object on Start and schedules DelayFunc to activate it again after delayTime
 * seconds.
 */
using UnityEngine;

public class DelaySelf : MonoBehaviour {
    public float delayTime = 1;

    // Use this for initialization
    void Start () {
        this.gameObject.SetActive(false);
        Invoke("DelayFunc", delayTime);
    }

    void DelayFunc()
    {
        this.gameObject.SetActive(true);

    }


}
