/*
 * Returns this GameObject to a named pool after a delay, using Unity's Invoke. SetAutoRecycle arms
 * the timer and OnDisable cancels it.
 */
using UnityEngine;
using XLua;

//用于UI特效的自动回收

[Hotfix]
public class AutoRecyclePool : MonoBehaviour
{
    public float _delayRecycleTime = 1f;
    public string _poolName;
    public System.Action _recyComepleCallback;
    public void SetAutoRecycle(string poolName, float delayRecycleTime = 1f, System.Action recyComeple = null)
    {
        this._poolName = poolName;
        this._delayRecycleTime = delayRecycleTime;
        this._recyComepleCallback = recyComeple;
       
        // Cancelling first means a repeat call restarts the delay rather than queuing a second
        // recycle.
        if (IsInvoking("Recycle"))
            CancelInvoke("Recycle");

        Invoke("Recycle", _delayRecycleTime);
    }

    void Recycle()
    {
        // An empty pool name skips pooling but still runs the callback.
        if (!string.IsNullOrEmpty(_poolName))
        {
            PoolManager.Instance().Recycle(_poolName, this.gameObject);
        }

        if (_recyComepleCallback != null)
        {
            _recyComepleCallback();
        }
       
    }

    void OnDisable()
    {
        if (IsInvoking("Recycle"))
            CancelInvoke("Recycle");
    }
}
