/*
 * Builds a selectable list of team types from the group configuration table and picks one of them
 * as the current selection. Handlers are registered by message name in the constructor and are
 * expected in the order Awake, then AFUIInit. Awake stores the menu view and copies the
 * configuration rows. AFUIInit sets the selected type and starts a coroutine that waits for the
 * copied rows before it creates one item widget per row and clicks the matching one. OnDestroy
 * unregisters all three handlers.
 */
using System;
using System.Collections.Generic;
using InterMsg;
using UnityEngine;
using System.Collections;
namespace LogicLibrary
{
    public class TeamTypeMenuLogic
    {
        /// <summary>
        /// The small_type to select; it starts at 1 until AFUIInit or Group_GET_SET_INFO overwrites
        /// it.
        /// </summary>
        int selectType = 1;
        /// <summary>
        /// Set only when CheckJson copies every row without throwing; the coroutine polls this
        /// flag.
        /// </summary>
        bool LoadDown = false;
        List<TeamFunType> jsonDates = new List<TeamFunType>(); 
        TeamTypeMenuData TeamTypeMenu;
        Color selectColor = AFUtil.BuildColor(56, 20, 20, 255);
        Color unSelectColor = AFUtil.BuildColor(175, 110, 67, 255);
        System.Collections.Generic.Dictionary<object, object> teamSet;
        /// <summary>
        /// Widgets are appended on each CreatMenus call and never cleared here.
        /// </summary>
        public List<XuanzItemsView> Items_list = new List<XuanzItemsView>();
        public TeamTypeMenuLogic()
        {
            AllaNor.MsgDispatch.AddListener("TeamTypeMenu_Awake", Awake);
            AllaNor.MsgDispatch.AddListener("TeamTypeMenu_AFUIInit", AFUIInit);
            AllaNor.MsgDispatch.AddListener("TeamTypeMenu_OnDestroy", OnDestroy);
        }

        void Awake(object param)
        {
            TeamTypeMenu = (TeamTypeMenuData)param;
            CheckJson();
        }

        void OnDestroy(object param)
        {
            AllaNor.MsgDispatch.RemoveListener("TeamTypeMenu_Awake", this.Awake);
            AllaNor.MsgDispatch.RemoveListener("TeamTypeMenu_AFUIInit", this.AFUIInit);
            AllaNor.MsgDispatch.RemoveListener("TeamTypeMenu_OnDestroy", this.OnDestroy);
        }

        void AFUIInit(object param)
        {
            // Guards against AFUIInit arriving before Awake has supplied the view.
            if(TeamTypeMenu == null)
            {
                return;
            }
            // A value of 20 keeps the previous selectType, so AFUIInit(20) behaves like
            // AFUIInit(null).
            if(param != null && (int)param != 20)
            {
                selectType = (int)param;
            }
            TeamTypeMenu.selectId = selectType;
            // The coroutine runs on the view's MonoBehaviour, so it stops if that object is
            // destroyed.
            TeamTypeMenu.StartCoroutine(WaitCreatMenus());
        }

        public void Group_GET_SET_INFO(object param)
        {
            teamSet = param as Dictionary<object, object>;
            // Each unboxing cast needs the exact boxed type, for example an int stored under
            // "limitCompat" would throw, since it is read as long.
            var groupId = (int)teamSet["groupId"];
            selectType = (int)teamSet["groupType"];
            var limitLevel = (int)teamSet["limitLevel"];
            var limitCompat = (long)teamSet["limitCompat"];
            TeamTypeMenu.selectId = selectType;
        }
        IEnumerator WaitCreatMenus()
        {
            // Waits one frame first, then polls every 0.1 s while LoadDown is false.
            yield return null;
            // The counter never increases, so only the break ends this loop.
            for (int i = 0; i < 1;)
            {
                if (LoadDown)
                {
                    CreatMenus();
                    break;
                }
                else
                {
                    yield return new WaitForSeconds(0.1f);
                }
            }
        }
        void CreatMenus()
        {
            XuanzItemsView SelectItem = null;
            for (int i = 0; i < jsonDates.Count; i++)
            {
                XuanzItemsView item = Global.AddWidget<XuanzItemsView>(TeamTypeMenu.itemGrid.transform, TeamTypeMenu.XuanzItem);
                item.Init(jsonDates[i], jsonDates[i].name, TeamTypeMenu);
                Items_list.Add(item);
                // If several rows share selectType, the last of them is the one that gets
                // selected.
                if(jsonDates[i].small_type == selectType)
                {
                    SelectItem = item;
                }
            }
            if (SelectItem != null)
            {
                SelectItem.GetComponent<XuanzItemsView>().ClickItem();
                return;
            }
            // Without a match, the first row is clicked instead, for example selectType 7 with
            // rows of types 1 and 2 selects type 1.
            Items_list[0].ClickItem();
        }
        /// <summary>
        /// Counts rows whose big_type matches, for example rows with big types 1, 1 and 2 give 2
        /// for bigtype 1.
        /// </summary>
        int GetSubMenuNum(int bigtype)
        {
            int num = 0;
            foreach (var item in jsonDates)
            {
                if(item.big_type == bigtype)
                {
                    num++;
                }
            }
            return num;
        }

        void CheckJson()
        {
            try
            {
                // Clearing first stops rows from being duplicated when Awake runs again.
                jsonDates.Clear();
                foreach (var _value in JsonDB.Group_configDBDict.Values)
                {
                    TeamFunType aboutType = new TeamFunType();

                    aboutType.small_type = _value._small_type;
                    aboutType.big_type = _value._big_type;
                    aboutType.small_type_index = _value._small_type_index;
                    aboutType.big_type_name = _value._big_type_name;
                    aboutType.name = _value._name;
                    aboutType.min_level = _value._min_level;
                    aboutType.min_compat = _value._min_compat;
                    aboutType.min_member = _value._min_member;
                    aboutType.max_member = _value._max_member;
                    aboutType.fb_index = _value._fb_index;
                    aboutType.isShowSub = false;
                    jsonDates.Add(aboutType);
                }
                LoadDown = true;
            }
            catch (Exception ex)
            {
                // On failure, LoadDown keeps its previous value, so rows copied before the
                // exception remain in jsonDates.
                LoggerHelper.Debug("Group_config.json Error" + ex.Message, null, false);
            }
        }
    }
}
