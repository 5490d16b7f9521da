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
        }
    }
}
