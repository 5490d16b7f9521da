/*
 * Registers on the "ControllerShowUIFun" message channel for the component's lifetime and sets the
 * active state of inspector-assigned GameObject groups. Each message carries an event type and a
 * bool; the first group with that type is switched, and the All type switches every group.
 */
using System;
using UnityEngine;
using AllaNor;

public class ControllerShowUIFun : MonoBehaviour
{
    public ControllerShowUIInfo[] ControllerShowUIs;

    private void Awake()
    {
        MsgDispatch.AddListener("ControllerShowUIFun", new Action<object>(OnShowFunctin));
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener("ControllerShowUIFun", new Action<object>(OnShowFunctin));
    }

    private void OnShowFunctin(object data)
    {
        // The payload must be a boxed ControllerShowData whose Object is a bool, or these casts
        // throw.
        ControllerShowData showData = (ControllerShowData)data;
        bool show = (bool)showData.Object;

        for (int i = 0, count = ControllerShowUIs.Length; i < count; i++)
        {
            if (ControllerShowUIs[i].Type == showData.Type)
            {
                for (int j = 0; j < ControllerShowUIs[i].NeedControlShowTf.Length; j++)
                {
                    if (ControllerShowUIs[i].NeedControlShowTf[j] != null)
                    {
                        ControllerShowUIs[i].NeedControlShowTf[j].SetActive(show);
                    }
                }
                // Only the first group with a matching type is switched; later groups with the
                // same type are ignored.
                break;
            }
        }

        if (showData.Type != ControllerShowData.EventType.All)
        {
            return;
        }

        for (int i = 0, count = ControllerShowUIs.Length; i < count; i++)
        {
            for (int j = 0; j < ControllerShowUIs[i].NeedControlShowTf.Length; j++)
            {
                if (ControllerShowUIs[i].NeedControlShowTf[j] != null)
                {
                    ControllerShowUIs[i].NeedControlShowTf[j].SetActive(show);
                }
            }
        }
    }
}
