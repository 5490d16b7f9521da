/*
 * Postpones an object's appearance: the first activation hides it again and shows it after
 * delayTime seconds.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class EffectPlayDelay : MonoBehaviour
{

    public float delayTime = 1.0f;
    private bool hasPlayed = false;

    //Monobehaviour方法
    //在挂载脚本的物体被激活时调用
    void OnEnable()
    {
        if (!hasPlayed)
        {
            // Deactivating here calls OnDisable, which clears hasPlayed; DelayFunc sets it again
            // before re-activating, so the second OnEnable passes straight through.
            gameObject.SetActive(false);
            Invoke("DelayFunc", delayTime);
        }
    }

    //在挂载脚本的物体被隐藏时调用
    void OnDisable()
    {
        hasPlayed = false;
    }

    //延时调用执行的方法
    void DelayFunc()
    {
        hasPlayed = true;
        gameObject.SetActive(true);
    }

}  
