/*
 * Binds an operation panel and flips it between two orientations. Awake binds the first panel and
 * publishes it as OperationPanelData.Instance. Reversal sets the panel and every transform in
 * needToReversal to the same Euler angles, then gives two switch transforms fixed angles for each
 * mode. OnDestroy from the bound panel removes all three listeners.
 */
using System;
using System.Collections.Generic;

namespace LogicLibrary
{
    class OperationPanelLogic
    {
        OperationPanelData operationPanel;
        public OperationPanelLogic()
        {
            AllaNor.MsgDispatch.AddListener("operationPanel_Awake", Awake);
            AllaNor.MsgDispatch.AddListener("operationPanel_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.AddListener("operationPanel_Reversal", Reversal);
        }

        void Awake(System.Object param)
        {
            if (operationPanel == null)
            {
                operationPanel = (OperationPanelData)param;
            }
            // Awake from any other panel returns, so Instance always points to the first bound
            // panel.
            if (operationPanel != (OperationPanelData)param)
            {
                return;
            }
            OperationPanelData.Instance = operationPanel;
        }

        void OnDestroy(System.Object param)
        {
            if (operationPanel != (OperationPanelData)param)
            {
                return;
            }
            AllaNor.MsgDispatch.RemoveListener("operationPanel_Awake", Awake);
            AllaNor.MsgDispatch.RemoveListener("operationPanel_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.RemoveListener("operationPanel_Reversal", Reversal);
        }

        public void Reversal(System.Object param)
        {
            Dictionary<string, System.Object> parameters = (Dictionary<string, System.Object>)param;
            if (operationPanel != (OperationPanelData)parameters["this"])
            {
                return;
            }

            // True selects zero rotation, and false turns everything 180 degrees about Y.
            bool needReversal = (bool)parameters["param"];
            UnityEngine.Vector3 target = UnityEngine.Vector3.zero;
            if (needReversal)
            {
                target = new UnityEngine.Vector3(0, 0, 0);
            }
            else
            {
                target = new UnityEngine.Vector3(0, 180, 0);
            }

            operationPanel.transform.localEulerAngles = target;
            foreach (var item in operationPanel.needToReversal)
            {
                item.localEulerAngles = target;
            }

            // The switches are set after the loop, so their own angles win even if they also
            // appear in needToReversal.
            if (needReversal)
                SpecialReversalToNormal();
            else
                SpecialReversalToEeverse();
        }

        void SpecialReversalToNormal()
        {
            operationPanel.switchMonster.localEulerAngles = new UnityEngine.Vector3(0f, 180f, 334f);
            operationPanel.switchPlayer.localEulerAngles = new UnityEngine.Vector3(0f, 180f, 297f);
        }

        void SpecialReversalToEeverse()
        {
            operationPanel.switchMonster.localEulerAngles = new UnityEngine.Vector3(0f, 0f, 28f);
            operationPanel.switchPlayer.localEulerAngles = new UnityEngine.Vector3(0f, 0f, 66f);
        }
    }
}
