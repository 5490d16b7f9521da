/*
 * Hides the object with AFHide on enable and shows it with AFShow after delayTime seconds.
 * Clearing hasPlayed on disable gives each enable one delayed reveal.
 */
using UnityEngine;

public class Delay : MonoBehaviour {

    public float delayTime =1;

    private bool hasPlayed=false;

    private void OnEnable()
    {
        if(this.hasPlayed == false)
        {
            GameObjectExpand.AFHide(this.gameObject);
            Invoke("DelayFunc", delayTime);
        }
            
    }
    private void OnDisable()
    {
        this.hasPlayed = false;
    }

    void DelayFunc()
    {
        this.hasPlayed = true;
        GameObjectExpand.AFShow(this.gameObject);
    }
}
