/*
 * A MonoBehaviour that listens for UPDATE_CHECK_COMPLETE while it is alive and answers with
 * LoadSelectMonsterEffect. The loaded prefab arrives in LoadEffectDone, which parents one instance
 * under objRed.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using AllaNor;
using DataLibrary;
using InterMsg;
using LogicLibrary;
using XLua;
using System.Dynamic;

[Hotfix]
public class SelectTargetRing : MonoBehaviour
{
    public GameObject objRed;
    public GameObject objBlue;

    private GameObject selectMonsterGo = null;

    private void Awake()
    {
        MsgDispatch.AddListener(LocalMsgType.UPDATE_CHECK_COMPLETE, OnUpdateCheckComplete);
    }

    private void OnDestroy()
    {
        // This mirrors the registration in Awake so the dispatcher keeps no handler for a
        // destroyed object.
        MsgDispatch.RemoveListener(LocalMsgType.UPDATE_CHECK_COMPLETE, OnUpdateCheckComplete);
    }

    private void OnUpdateCheckComplete(object param)
    {
        LoadSelectMonsterEffect();
    }

    public void ShowRed()
    {
    }

    public void ShowBlue()
    {
    }

    private void LoadSelectMonsterEffect()
    {
        
    }

    private void LoadEffectDone(object retVal,object param)
    {
        // Repeated callbacks reuse the first instance instead of stacking copies.
        if (selectMonsterGo == null)
        {
            selectMonsterGo = Instantiate(retVal as GameObject, objRed.transform) as GameObject;
        }
       
    }
}
