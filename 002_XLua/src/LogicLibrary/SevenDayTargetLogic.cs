using System;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of the seven-day goal panel: a column of day buttons (left) and a row of tab buttons
    /// (top), each an SDTButtonData. A click lights the clicked button's box, puts out the others
    /// of its group and shows the button's name as the panel title.
    /// </summary>
    internal class SevenDayTargetLogic
    {
        private SevenDayTargetData DataClass;

        public SevenDayTargetLogic()
        {
            MsgDispatch.AddListener("SevenDayTarget_Awake", new Action<object>(Awake));
            MsgDispatch.AddListener("SevenDayTarget_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("SevenDayTarget_Click_LButton", new Action<object>(Click_LButton));
            MsgDispatch.AddListener("SevenDayTarget_Click_TButton", new Action<object>(Click_TButton));
        }

        private void Awake(object param)
        {
            if (this.DataClass == null)
            {
                this.DataClass = (SevenDayTargetData)param;
            }
        }

        /// <summary>
        /// The destroy message carries no panel, so every logic object still listening stops.
        /// </summary>
        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("SevenDayTarget_Awake", new Action<object>(Awake));
            MsgDispatch.RemoveListener("SevenDayTarget_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("SevenDayTarget_Click_LButton", new Action<object>(Click_LButton));
            MsgDispatch.RemoveListener("SevenDayTarget_Click_TButton", new Action<object>(Click_TButton));
        }

        private void Click_LButton(object param)
        {
            this.SelectButton(this.DataClass.mLButtonTran, (SDTButtonData)param);
        }

        private void Click_TButton(object param)
        {
            this.SelectButton(this.DataClass.mTButtonTran, (SDTButtonData)param);
        }

        /// <summary>
        /// A locked button (its lock shown) is not selected.
        /// </summary>
        private void SelectButton(Transform group, SDTButtonData button)
        {
            if (button.mLock.activeSelf)
            {
                return;
            }
            foreach (Transform child in group)
            {
                SDTButtonData other = child.GetComponent<SDTButtonData>();
                if (other != null)
                {
                    other.mBoxLight.gameObject.SetActive(other == button);
                }
            }
            this.DataClass.mTitleLabel.text = button.mLabel.text;
        }
    }
}
