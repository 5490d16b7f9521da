using System;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of one seven-day goal button. Every button's logic hears every button's
    /// "SDTButtonData_" messages, so each handler acts only for the button this logic was bound to.
    /// </summary>
    internal class SDTButtonLogic
    {
        private SDTButtonData DataClass;

        public SDTButtonLogic()
        {
            MsgDispatch.AddListener("SDTButtonData_Init", new Action<object>(Init));
            MsgDispatch.AddListener("SDTButtonData_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("SDTButtonData_Button_Click", new Action<object>(Button_Click));
            MsgDispatch.AddListener("SDTButtonData_ButtonSound", new Action<object>(ButtonSound));
        }

        /// <summary>
        /// A button starts unlit; the panel lights it when it is chosen.
        /// </summary>
        private void Init(object param)
        {
            if (this.DataClass == null)
            {
                this.DataClass = (SDTButtonData)param;
                this.DataClass.mBoxLight.gameObject.AFHide();
            }
        }

        private void OnDestroy(object param)
        {
            if (this.DataClass != (SDTButtonData)param)
            {
                return;
            }
            MsgDispatch.RemoveListener("SDTButtonData_Init", new Action<object>(Init));
            MsgDispatch.RemoveListener("SDTButtonData_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("SDTButtonData_Button_Click", new Action<object>(Button_Click));
            MsgDispatch.RemoveListener("SDTButtonData_ButtonSound", new Action<object>(ButtonSound));
        }

        /// <summary>
        /// Reports the click to the panel the button sits in: buttons placed in the panel's left
        /// column are day buttons, the others its top tabs.
        /// </summary>
        private void Button_Click(object param)
        {
            if (this.DataClass != (SDTButtonData)param)
            {
                return;
            }
            SevenDayTargetData panel = this.DataClass.GetComponentInParent<SevenDayTargetData>();
            if (this.DataClass.transform.parent == panel.mLButtonTran)
            {
                panel.Click_LButton(this.DataClass);
            }
            else
            {
                panel.Click_TButton(this.DataClass);
            }
        }

        private void ButtonSound(object param)
        {
            if (this.DataClass != (SDTButtonData)param)
            {
                return;
            }
            Global.OpenCloseSound();
        }
    }
}
