/*
 * Drives the attack-mode selection panel. The constructor subscribes to a named awake message and
 * to the leave-group message. Awake takes the panel's data object, binds its logic callbacks and
 * maps mode numbers 100 to 103 and 105 to their buttons. LogicAFUIInit must then receive the mode
 * index: it sets depth and position, hides buttons for modes missing from the current map's pkMode
 * list, sizes the background and highlights the character's current mode. Clicks change the mode
 * through Global.mInterClient only when modeIndex is zero or less, after unlock, map, team and
 * guild checks. Leaving a group while in team mode 102 falls back to the first allowed mode.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 全体模式按钮
    /// </summary>
    public class LeftTopOtherLogic
    {
        /// <summary>
        /// Panel data object taken from the first Awake payload; later Awake calls keep this object
        /// and only rebind its callbacks.
        /// </summary>
        LeftTopOtherData data;
        /// <summary>
        /// Index passed to LogicAFUIInit: greater than zero means the mode-switch view at depth 92,
        /// otherwise the overall view at depth 40, which is the only view where clicks change the
        /// mode.
        /// </summary>
        private int modeIndex;
        /// <summary>
        /// Button whose label currently has selectColor; SetTip resets that label to unSelectColor
        /// before moving the highlight.
        /// </summary>
        private Transform lastSelectBtn;//上次选中
        private Color selectColor;
        private Color unSelectColor;
        /// <summary>
        /// Maps attack-mode numbers to buttons; its keys decide which modes FilterAttackMode can
        /// show and SetTip can highlight, and mode 104 has no entry.
        /// </summary>
        private Dictionary<int, Transform> buttonTransformDic = new Dictionary<int, Transform>();

        public LeftTopOtherLogic()
        {


            MsgDispatch.AddListener("leftTopOther_Awake", Awake);
            MsgDispatch.AddListener((int)MSGDef.MSG_GROUP_OTHER_LEAVE_GROUP, OnLeaveGroup);
            // RGB 88,62,44 colours the selected label and 194,177,163 the unselected ones.
            selectColor = ColorFormatHelper.CreateColor(88, 62, 44, 255);
            unSelectColor = ColorFormatHelper.CreateColor(194, 177, 163, 255);
        }
        /// <summary>
        /// 踢出小队后如果预选战斗模式是小队则第一个变成预选
        /// </summary>
        /// <param name="param"></param>
        private void OnLeaveGroup(object param)
        {
            // Runs only when the current mode is team mode 102 and the group ID is zero or less;
            // GetFirstAttackMode skips 102 under the same condition, so the fallback is never team
            // mode.
            if (Global.mInterClient.mMainCharacter.mAttackMode == 102 && Global.mInterClient.mMainCharacter.mGroupID <= 0)
            {
                var attackMode = GetFirstAttackMode();
                Global.mInterClient.ChangeAttackMode(attackMode);
            }
        }
        /// <summary>
        /// Picks the first mode the current map allows, checked in the fixed order 101, 102, 105,
        /// 100, 103, 104, skipping team mode 102 without a group; returns 101 if the map allows
        /// none of them.
        /// </summary>
        private int GetFirstAttackMode()
        {
            // Example: with no group and a map pkMode of {100, 103}, 101 and 105 are missing and
            // 102 is skipped, so 100 is returned.
            int[] array = new int[6] { 101, 102, 105, 100, 103, 104 };
            foreach (var item in array)
            {
                if (item == 102 && Global.mInterClient.mMainCharacter.mGroupID <= 0)
                {
                    continue;
                }
                if (Global.mInterClient.mMap.pkMode.Contains(item))
                {
                    return item;
                }
            }
            return 101;
        }
        private void Awake(object param)
        {
            if (data == null)
            {
                data = (LeftTopOtherData)param;
            }
            // Callbacks are rebound on every Awake, so the data object calls into this instance.
            data.LogicOnDestroy = LogicOnDestroy;
            data.LogicAFUIInit = LogicAFUIInit;
            data.LogicButtonClick = LogicButtonClick;
            data.LogicClickSound = LogicClickSound;
            data.LogicClose = LogicClose;
            InitButtonTransformDic();

            
        }
        // 销毁
        private void LogicOnDestroy(object param)
        {
            MsgDispatch.RemoveListener("leftTopOther_Awake", Awake);
        }

        // 初始化
        private void LogicAFUIInit(object param)
        {
            // Must be set before InitPanel and FilterAttackMode, which both branch on it; InitTip
            // only reads the character's current mode.
            modeIndex = (int)param;//切换战斗模式还是全体模式按钮下标
            InitPanel();
            FilterAttackMode();
            InitTip();
        }
        /// <summary>
        /// 展示当前所选的类型
        /// </summary>
        private void InitTip()
        {
            int attackMode = Global.mInterClient.mMainCharacter.mAttackMode;
            SetTip(attackMode);
        }
        /// <summary>
        /// 根据界面显示不同初始化位置，深度
        /// </summary>
        private void InitPanel()
        {

            // Any exception while setting depth, position or scale is swallowed, so initialisation
            // still goes on to FilterAttackMode and InitTip.
            try
            {
                data.GetComponent<UIPanel>().depth = modeIndex > 0 ? 92 : 40;
                // X is 390 on iPhone X layouts and 240 otherwise, used only by the overall view at
                // y -91; the mode-switch view sits at (-370, 230).
                var fly = Global.IsIPhoneX() ? 390f : 240f;
                data.transform.localPosition = modeIndex > 0 ? new Vector3(-370, 230, 0) : new Vector3(fly, -91, 0);
                data.transform.localScale = Vector3.one;
            }
            catch
            {

            }
        }
        /// <summary>
        /// 筛选战斗模式
        /// </summary>
        private void FilterAttackMode()
        {
            var filterAttackModes = Global.mInterClient.mMap.pkMode;
            var no_modeIndex = 0;
            bool has;
            if (modeIndex > 0)
            {
                // Each mapped button is active only if the map's pkMode list contains its mode
                // number, and active buttons are counted for the background height.
                foreach (var item in buttonTransformDic)
                {
                    has = filterAttackModes.Contains(item.Key);
                    item.Value.gameObject.SetActive(has);
                    if (has)
                    {
                        no_modeIndex++;
                    }
                }
                // Example: three allowed modes with a cell height of 40 give a background height
                // of 34 + 120 = 154.
                data.spriteBg.height = 34 + (int)(no_modeIndex * data.itemGrid.cellHeight);
            }
            else
            {
                var index = 0;
                foreach (var item in buttonTransformDic)
                {
                    has = filterAttackModes.Contains(item.Key);
                    item.Value.gameObject.SetActive(has);
                    if (has)
                    {
                        index++;
                    }
                }
                data.spriteBg.height = 34 + (int)(index * data.itemGrid.cellHeight);
            }
            // Lays the grid out again after its children's active state changed.
            data.itemGrid.Reposition();
        }
        /// <summary>
        /// 不同按钮不同处理
        /// </summary>
        /// <param name="param"></param>
        public void LogicButtonClick(object param)
        {
            // The clicked GameObject's name is converted to the mode number through
            // StringExpand.AFToInt.
            int attackModel = StringExpand.AFToInt(((GameObject)param).name, 0);
            // Only the overall view changes the mode; in the mode-switch view a click just closes
            // the panel.
            if (modeIndex <= 0)
            {
                // System 1112 must be unlocked; if it is not, the alert puts its unlock level from
                // GetUIDOPenLevel before the tip text.
                if (SystemOpenUtil.CheckUIDOpen("1112"))
                {
                    if (Global.mInterClient.mMap.pkMode.Contains(attackModel))
                    {
                        // Team mode needs a group and guild mode 103 needs guild membership; each
                        // failure only alerts and leaves the mode unchanged.
                        if (attackModel == 102 && Global.mInterClient.mMainCharacter.mGroupID <= 0)
                        {
                            Global.Alert(Global.GetTip("L_T_O_L_10792"), false);
                        }
                        else if (attackModel == 103 && !GuildUtil.IsInGuild())
                        {
                            Global.Alert(Global.GetTip("P&G_T_P&3"), false);
                        }
                        else
                        {
                            Global.mInterClient.ChangeAttackMode(attackModel);
                            // The highlight is updated right after the change is requested.
                            SetTip(attackModel);
                        }
                    }
                    else
                    {
                        Global.Alert(Global.GetTip("L_T_O_L_10793"), false);
                    }
                }
                else
                {
                    int level = SystemOpenUtil.GetUIDOPenLevel(1112);
                    Global.Alert(level + Global.GetTip("L_T_O_L_10794"), false);
                }
            }
            // Reached on every path, so the panel closes after any click, including rejected ones.
            LogicClose();
        }

        // 界面关闭声音
        public void LogicClickSound(object param)
        {
            Global.OpenCloseSound();
        }

        // 关闭界面
        public void LogicClose(object param = null)
        {
            UIManager.GetInstance().Close("attackmodepanel");
        }

        /// <summary>
        /// 当前选中按钮变色
        /// </summary>
        /// <param name="attackModel"></param>
        private void SetTip(int attackModel)
        {
            // A mode with no mapped button, such as 104, leaves the current highlight untouched.
            if (!buttonTransformDic.ContainsKey(attackModel))
            {
                return;
            }
            if (lastSelectBtn != null)
            {
                var label = lastSelectBtn.GetComponentInChildren<UILabel>();
                if (label != null)
                {
                    label.color = unSelectColor;
                }
            }
            lastSelectBtn = buttonTransformDic[attackModel];
            var selectLabel = lastSelectBtn.GetComponentInChildren<UILabel>();
            if (selectLabel != null)
            {
                selectLabel.color = selectColor;
            }
            // The select_tf marker is reparented under the chosen button and centred on it.
            data.select_tf.transform.parent = lastSelectBtn;
            data.select_tf.transform.localPosition = Vector3.zero;
        }
        /// <summary>
        /// 初始化字典以此操作
        /// </summary>
        private void InitButtonTransformDic()
        {
            // Dictionary.Add throws on a duplicate key, so this must fill an empty dictionary.
            buttonTransformDic.Add(100, data.AllButton);
            buttonTransformDic.Add(101, data.PeaceButton);
            buttonTransformDic.Add(102, data.TeamButton);
            buttonTransformDic.Add(103, data.Guildutton);
            buttonTransformDic.Add(105, data.CampButton);

        }

    }



}
