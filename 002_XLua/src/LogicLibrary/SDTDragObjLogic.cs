using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of one seven-day goal entry in the panel's list. Every entry's logic hears every
    /// entry's "SDTDragObjData_" messages, so each handler acts only for the entry this logic was
    /// bound to.
    /// </summary>
    internal class SDTDragObjLogic
    {
        private SDTDragObjData DataClass;

        public SDTDragObjLogic()
        {
            MsgDispatch.AddListener("SDTDragObjData_Init", new Action<object>(Init));
            MsgDispatch.AddListener("SDTDragObjData_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("SDTDragObjData_Selected_Click", new Action<object>(Selected_Click));
            MsgDispatch.AddListener("SDTDragObjData_ButtonSound", new Action<object>(ButtonSound));
        }

        /// <summary>
        /// An entry starts unselected.
        /// </summary>
        private void Init(object param)
        {
            if (this.DataClass == null)
            {
                this.DataClass = (SDTDragObjData)param;
                this.DataClass.SelectedEffect.gameObject.AFHide();
            }
        }

        private void OnDestroy(object param)
        {
            if (this.DataClass != (SDTDragObjData)param)
            {
                return;
            }
            MsgDispatch.RemoveListener("SDTDragObjData_Init", new Action<object>(Init));
            MsgDispatch.RemoveListener("SDTDragObjData_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("SDTDragObjData_Selected_Click", new Action<object>(Selected_Click));
            MsgDispatch.RemoveListener("SDTDragObjData_ButtonSound", new Action<object>(ButtonSound));
        }

        /// <summary>
        /// Marks this entry selected and clears the mark of the other entries of the same list.
        /// </summary>
        private void Selected_Click(object param)
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            if (this.DataClass != (SDTDragObjData)dic["data"])
            {
                return;
            }
            foreach (Transform child in this.DataClass.transform.parent)
            {
                SDTDragObjData other = child.GetComponent<SDTDragObjData>();
                if (other != null)
                {
                    other.SelectedEffect.gameObject.SetActive(other == this.DataClass);
                }
            }
        }

        private void ButtonSound(object param)
        {
            if (this.DataClass != (SDTDragObjData)param)
            {
                return;
            }
            Global.OpenCloseSound();
        }
    }
}
