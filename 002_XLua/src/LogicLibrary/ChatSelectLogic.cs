using System;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of the chat options panel. The view seeds, shows and saves the channel ticks itself
    /// and has no logic hooks, so the logic only takes the view from its Awake message.
    /// </summary>
    internal class ChatSelectLogic
    {
        private ChatSelectData DataClass;

        public ChatSelectLogic()
        {
            MsgDispatch.AddListener("ChatSelectData_Awake", new Action<object>(Awake));
        }

        private void Awake(object param)
        {
            // Only the first Awake binds the view; a later panel gets its own logic object.
            if (!this.DataClass)
            {
                this.DataClass = (ChatSelectData)param;
            }
        }
    }
}
