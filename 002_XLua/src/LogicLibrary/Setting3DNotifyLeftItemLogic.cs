/*
 * Drives one row of the notification settings list. The constructor subscribes to the row's awake
 * message, and Awake binds the start, destroy and change callbacks onto the row data. Init then
 * fills the labels and restores the on/off state from PlayerPrefs, so it must run after Awake,
 * since it writes through data. The state is held as which of objOff and objOn is active.
 * IsOpening reads objOff, and each toggle saves 1 (objOff active) or 0 under SAVE_KEY plus the
 * entry id.
 */
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    public class Setting3DNotifyLeftItemLogic
    {
        public Setting3DNotifyLeftItemData data;
        private private_notificationDB def;
        public const string SAVE_KEY = "Setting3DNotifyLeftItemLogic";

        public Setting3DNotifyLeftItemLogic()
        {
            MsgDispatch.AddListener("Setting3DNotifyLeftItemData_Awake", new System.Action<object>(Awake));
        }

        private void Awake(object param)
        {
            // Only the first awake payload is kept; later awakes still rebind the callbacks onto
            // the data stored first.
            if (data == null)
            {
                data = (Setting3DNotifyLeftItemData) param;
            }

            data.LogicStart = LogicStart;
            data.LogicOnDestroy = LogicOnDestroy;
            data.LogicOnChange = LogicOnChange;
        }

        private void LogicOnDestroy(object param)
        {
            MsgDispatch.RemoveListener("Setting3DNotifyLeftItemData_Awake", Awake);
        }

        private void LogicStart(object param)
        {
        }

        public void Init(private_notificationDB def)
        {
            this.def = def;
            data.labelTitle.text = def._name;
            data.labelDay.text = def._show_day;
            data.labelTime.text = def._time;
            LoadOpen();
        }

        private void LoadOpen()
        {
            // A row with no saved value defaults to 1, so it starts with objOff active and
            // IsOpening returns true.
            var flag = PlayerPrefs.GetInt(SAVE_KEY + def._id, 1);
            data.objOff.SetActive(flag == 1);
            data.objOn.SetActive(flag == 0);
        }

        public void ToOpen()
        {
            // Toggles only from the 0 state, so repeated calls leave the row at the default 1
            // state and save it.
            if (!IsOpening())
            {
                LogicOnChange(null);
            }
        }

        public private_notificationDB GetDef()
        {
            return def;
        }

        public bool IsOpening()
        {
            return data.objOff.activeSelf;
        }

        public int[] GetWeek()
        {
            var list = new System.Collections.Generic.List<int>();
            // For example, "1;3" yields two entries, each converted by AFToInt in order.
            foreach (var t in StringHelper.SplitString(def._real_day, ';'))
            {
                list.Add(t.AFToInt());
            }

            return list.ToArray();
        }

        private void LogicOnChange(object param)
        {
            try
            {
                // Both objects are flipped rather than set from a value, so this relies on exactly
                // one being active, as LoadOpen leaves them.
                data.objOff.SetActive(!data.objOff.activeSelf);
                data.objOn.SetActive(!data.objOn.activeSelf);

                if (data.objOn.activeSelf)
                {
                    data.labelOn.color = data.selectCol;
                    data.labelOff.color = data.unSelectCol;
                }
                else
                {
                    data.labelOff.color = data.selectCol;
                    data.labelOn.color = data.unSelectCol;
                }

                // Saves the same encoding LoadOpen reads: 1 when objOff ends up active, 0
                // otherwise.
                PlayerPrefs.SetInt(SAVE_KEY + def._id, data.objOff.activeSelf ? 1 : 0);
            }
            catch (System.Exception ex)
            {
                LoggerHelper.Debug("错误 Setting3DNotifyLeftItemLogic::LogicOnChange通过 msg:" + ex.Message);
            }
        }
    }
}
