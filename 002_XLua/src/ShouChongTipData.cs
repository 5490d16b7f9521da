/*
 * Runs a ten-second countdown that closes its own game object with AFHide when time is up. It also
 * loads a UI effect chosen by the main character's job code. InitObj starts or restarts the
 * coroutine, OnDisable stops it, and CountDown loads the effect before counting down.
 */
using System.Collections;
using UnityEngine;
public class ShouChongTipData : MonoBehaviour
{
    public UnityEngine.Transform EffectParent;
    private GameObject mEffect;
    
    Coroutine cc;
    private int lefttime;
    private float counttime;
    
    /// <summary>
    /// Any running countdown is stopped first, so repeated calls restart from ten instead of
    /// running two coroutines. lefttime must be reset before the coroutine starts, because the
    /// while loop tests it; if it were still 0 from an earlier run, the object would close at once.
    /// </summary>
    public void InitObj()
    {
        if (cc != null)
        {
            StopCoroutine(cc);
            cc = null;
        }
        lefttime = 10;
        cc = this.StartCoroutine(CountDown((int)10));
    }

    void OnDisable()
    {
        if (cc != null)
        {
            StopCoroutine(cc);
            cc = null;
        }
    }

    /// <summary>
    /// Whole seconds elapsed are derived from counttime, which sums frame deltas; for example,
    /// counttime 3.7 gives lefttime 10 - 3 = 7. Once (int)counttime reaches 10, lefttime becomes 0
    /// and the loop ends. The `yield return 1` waits one frame before counting starts.
    /// </summary>
    IEnumerator CountDown(int time)
    {
        LoadEffect();
        counttime = 0f;
        yield return 1;
        while (lefttime > 0)
        {
            counttime += Time.deltaTime;
            if (time >= (int)counttime)
            {
                lefttime = time - (int)counttime;
            }

            yield return null;
        }

        if (lefttime <= 0)
        {
            CloseT();
        }
    }
    
    void CloseT()
    {
        gameObject.AFHide();
    }
    

    /// <summary>
    /// Existing children of EffectParent are destroyed first. Job codes 100 to 103 each pick an
    /// effect name, and the loaded object is stored in mEffect. Any other job loads no effect, but
    /// the sprite, the 0.6 scale and the fixed offset are still applied.
    /// </summary>
    void LoadEffect()
    {
        NGUITools.DestroyChildren(EffectParent);
        var mUIEffectParam = new UIEffectParam();
        int curr_job = Global.mInterClient.mMainCharacter.mJob;
            if (curr_job == 100)
            {
                mUIEffectParam.effectName = "500021002_2";
                mUIEffectParam.parentTf = EffectParent;
                mUIEffectParam.loadDoneAction = (GameObject go) => { mEffect = go; };
                UIEffectManager.Instance.LoadUIEffect(mUIEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
            else if (curr_job == 103)
            {
                mUIEffectParam.effectName = "500021033_2";
                mUIEffectParam.parentTf = EffectParent;
                mUIEffectParam.loadDoneAction = (GameObject go) => { mEffect = go; };
                UIEffectManager.Instance.LoadUIEffect(mUIEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
            else if (curr_job == 102)
            {
                mUIEffectParam.effectName = "500021021_2";
                mUIEffectParam.parentTf = EffectParent;
                mUIEffectParam.loadDoneAction = (GameObject go) => { mEffect = go; };
                UIEffectManager.Instance.LoadUIEffect(mUIEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
            else if (curr_job == 101)
            {
                mUIEffectParam.effectName = "500021012_2";
                mUIEffectParam.parentTf = EffectParent;
                mUIEffectParam.loadDoneAction = (GameObject go) => { mEffect = go; };
                UIEffectManager.Instance.LoadUIEffect(mUIEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
        mUIEffectParam.uiCenterSprite = EffectParent.GetComponent<UISprite>();
        EffectParent.AFSetScaleAll(0.6f);
        EffectParent.localPosition = new Vector3(-28,-26,0);
    }
}
