/*
 * Hides the target (this object if unset) on enable and shows it after delayTime seconds;
 * disabling hides it and rearms the delay for the next enable.
 */
using UnityEngine;

public class DelayPlayEffect : MonoBehaviour {
    public GameObject obj;
    public float delayTime = 1f;

    private bool hasPlayed = false;
    void Awake(){
        if (obj == null) {
            obj = gameObject;
        }
    }

    void OnEnable () {
        if (!hasPlayed) {
            obj.AFHide ();
            Invoke ("DelayFunc", delayTime);
        }
    }

    void OnDisable(){
        hasPlayed = false;
        obj.AFHide ();
    }

    void DelayFunc(){
        hasPlayed = true;
        obj.AFShow ();
    }
}
