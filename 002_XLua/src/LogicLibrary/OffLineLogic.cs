using System;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of the offline reward panel: the left side offers the single reward, the right side
    /// the double one. The view sends "OffLine_" messages with itself as the payload; its destroy
    /// message is spelt "OffLine.OnDestroy".
    /// </summary>
    internal class OffLineLogic
    {
        private OfflineData DataClass;

        public OffLineLogic()
        {
            MsgDispatch.AddListener("OffLine_Awake", new Action<object>(Awake));
            MsgDispatch.AddListener("OffLine.OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("OffLine_OnSingleExpClick", new Action<object>(TakeReward));
            MsgDispatch.AddListener("OffLine_OnDoubleExpClick", new Action<object>(TakeReward));
        }

        private void Awake(object param)
        {
            if (this.DataClass == null)
            {
                this.DataClass = (OfflineData)param;
            }
        }

        private void OnDestroy(object param)
        {
            if (this.DataClass != (OfflineData)param)
            {
                return;
            }
            MsgDispatch.RemoveListener("OffLine_Awake", new Action<object>(Awake));
            MsgDispatch.RemoveListener("OffLine.OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("OffLine_OnSingleExpClick", new Action<object>(TakeReward));
            MsgDispatch.RemoveListener("OffLine_OnDoubleExpClick", new Action<object>(TakeReward));
        }

        /// <summary>
        /// Both buttons take the offline reward, which is taken once, single or double: both
        /// buttons grey out and lose their glow.
        /// </summary>
        private void TakeReward(object param)
        {
            if (this.DataClass != (OfflineData)param)
            {
                return;
            }
            Global.OpenCloseSound();
            Global.SetGrey(this.DataClass.buttonSingle, true);
            Global.SetGrey(this.DataClass.buttonDouble, true);
            this.DataClass.mEffect1.gameObject.AFHide();
            this.DataClass.mEffect2.gameObject.AFHide();
        }
    }
}
