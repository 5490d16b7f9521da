/*
 * Builds the notification settings page and stores its choices. On awake it binds the page
 * callbacks and shows a 3D model whose id comes from global config. On start it creates one row
 * per entry in private_notificationDBDict and keeps the row logics in itemLogicList. On destroy it
 * turns every row into daily or weekly notification records and writes both lists as JSON to
 * PlayerPrefs. Reset returns every row to its default open state, and the return-character and
 * switch-account callbacks send navigation messages and clear the auto-login flag.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    public class Setting3DNotifyLogic
    {
        public const string KEY_PRE = "Setting3DNotifyLogic";
        public Setting3DNotifyData data;

        /// <summary>
        /// Filled by Init in dictionary order, and read by Save and LogicOnReset.
        /// </summary>
        List<Setting3DNotifyLeftItemLogic> itemLogicList;

        public Setting3DNotifyLogic()
        {
            itemLogicList = new List<Setting3DNotifyLeftItemLogic>();
            MsgDispatch.AddListener("Setting3DNotifyData_Awake", new System.Action<object>(Awake));
        }

        private void Awake(object param)
        {
            if (data == null)
            {
                data = (Setting3DNotifyData) param;
            }

            data.LogicOnDestroy = LogicOnDestroy;
            data.LogicStart = LogicStart;
            data.LogicOnReturnCharacter = LogicOnReturnCharacter;
            data.LogicOnSwitchAccount = LogicOnSwitchAccount;
            data.LogicOnReset = LogicOnReset;
            // int.Parse throws if the config value is not an integer, and a value of 0 makes
            // ShowMode show no model.
            ShowMode(int.Parse(Global.GetGlobalConfig("SettingPanel_ModelID")));
        }

        private void LogicOnDestroy(object param)
        {
            MsgDispatch.RemoveListener("Setting3DNotifyData_Awake", Awake);
            // Save runs during destroy, so it records each row's state as it stands when the page
            // closes.
            Save();
        }

        private void ShowMode(int avata)
        {
            if (avata == 0)
            {
                return;
            }

            // The model holder is pooled only once and then reused, so later calls just load
            // another model into it.
            if (data.ui3DModel == null)
            {
                data.ui3DModel = UI3DModelMgr.Pool(data.model_spr.gameObject);
                data.ui3DModel.SetRotateStatus(true);
            }

            if (data.ui3DModel != null)
            {
                var sculpt = new PlayerSculptParam();
                sculpt.instanceID = avata;
                sculpt.systemUId = 1155;
                sculpt.centerSprite = data.model_spr;
                data.ui3DModel.SetRotateStatus(true);
                data.ui3DModel.LoadOtherModel(sculpt);
            }
        }

        private void Save()
        {
            var listDaily = new List<NotifyDaily>();
            var listWeekly = new List<NotifyWeekly>();
            foreach (var item in itemLogicList)
            {
                var def = item.GetDef();
                var time = Setting3DNotifyData.GetTime(def);

                // A daily entry becomes one record. Any other entry becomes one record per value
                // from GetWeek: for example, two values give two weekly records, each with an id
                // built from def._id and that value and a day looked up in weekDic.
                if (Setting3DNotifyData.IsDayly(def))
                {
                    var noitifyDaily =
                        new NotifyDaily(def._id, def._name, def._content, time[0], time[1], item.IsOpening());
                    listDaily.Add(noitifyDaily);
                }
                else
                {
                    var weeks = item.GetWeek();
                    foreach (var week in weeks)
                    {
                        var notifyWeek = new NotifyWeekly(def._id + week, def._name, def._content,
                            Setting3DNotifyData.weekDic[week],
                            time[0], time[1], item.IsOpening());
                        listWeekly.Add(notifyWeek);
                    }
                }
            }

            var dailys = listDaily.ToArray();
            var weeklys = listWeekly.ToArray();

            // Both keys are overwritten on every save, even when a list is empty.
            var jsonStr = JsonHelper.ToJson<NotifyDaily>(dailys);
            PlayerPrefs.SetString(NewNotification.NOTIFY_DAILY_KEY, jsonStr);

            var jsonStr2 = JsonHelper.ToJson<NotifyWeekly>(weeklys);
            PlayerPrefs.SetString(NewNotification.NOTIFY_WEEKLY_KEY, jsonStr2);
        }

        private void LogicStart(object param)
        {
            Init();
        }

        private void Init()
        {
            var maxWeight = 0;
            foreach (var item in JsonDB.private_notificationDBDict)
            {
                var leftData = MakeLeftItem();
                var itemLogic = leftData.GetLogic<Setting3DNotifyLeftItemLogic>();
                itemLogicList.Add(itemLogic);
                itemLogic.Init(item.Value);
                // maxWeight counts rows, so the backgrounds alternate: row 0 gets alpha 1, row 1
                // gets 0.05, and row 2 gets 1 again.
                SetBg(maxWeight, leftData);
                maxWeight++;
            }

            // Reposition runs once, after all rows are added, so the grid lays them out together.
            data.leftItemGrid.Reposition();
        }

        private void SetBg(int index, Setting3DNotifyLeftItemData data)
        {
            if (index % 2 == 0)
            {
                data.bg_spr.alpha = 1;
            }
            else
            {
                data.bg_spr.alpha = 0.05f;
            }
        }

        private Setting3DNotifyLeftItemData MakeLeftItem()
        {
            var leftData = Object.Instantiate(data.leftItemPrefab);
            data.leftItemGrid.AddChild(leftData.transform);
            leftData.transform.AFReset();
            return leftData;
        }

        private void LogicOnReturnCharacter(object param)
        {
            MsgDispatch.SendMsg(LocalMsgType.BACKSELECTCHAR);
            DisplayMap.mIsAutoLogin = false;
        }

        private void LogicOnSwitchAccount(object param)
        {
            LoggerHelper.Debug("!!! LogicOnSwitchAccount" + Time.time);
            MsgDispatch.SendMsg(LocalMsgType.BACKLOGIN, true);
            DisplayMap.mIsAutoLogin = false;
            MsgDispatch.SendMsg("Recieve_SwitchAccount", true);
        }

        private void LogicOnReset(object param)
        {
            // ToOpen switches each closed row back to objOff active and saves that through
            // LogicOnChange, while rows that are already open stay as they are.
            foreach (var item in itemLogicList)
            {
                item.ToOpen();
            }
        }
    }
}
